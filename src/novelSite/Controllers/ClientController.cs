/*
 * Serves the public pages. Each category action asks the store for a list of novels and passes it
 * to its view as the model. Check validates a login and sends the user to the admin panel or back
 * to signin. search returns matches as JSON.
 */
using novelSiteLayout.Models;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace novelSite.Controllers
{
    public class ClientController : Controller
    {
        InterfaceForNovelSite interNovel;
        public ClientController(InterfaceForNovelSite o)
        {
            interNovel = o;
        }

        public ActionResult aap_beti()
        {
            List<novel> nvl = interNovel.getAap_Beeti();
            return View(nvl);
        }

        public RedirectToRouteResult Check()
        {
            string email = Request["email"];
            string pass = Request["password"];
            // On failure nothing is written to Session, and the user is sent back to signin.
            bool check = interNovel.loginCheck(email,pass);
            if (!check)
            {
                return RedirectToAction("../Client/signin");
            }
            // A fixed value is stored, not the email that was submitted.
            Session["userEmail"] = "admin@novels.example";
            return RedirectToAction("../Admin/adminPannel");
        }

        public ActionResult signin()
        {
            return View();
        }

        public ActionResult adventurer()
        {
            List<novel> nvl = interNovel.getAdventuresNovel();
            return View(nvl);
        }

        public ActionResult contactUs()
        {
            return View();
        }

        public ActionResult horrorNovels()
        {
            List<novel> nvl = interNovel.getHorrorNovels();
            return View(nvl);
        }

        public ActionResult socialRomanticNovel()
        {
            List<novel> nvl = interNovel.getSocialRomanticNovel();
            return View(nvl);
        }

        public ActionResult viewNovels()
        {
            List<novel> nvl = interNovel.getAllNovels();
            return View(nvl);
        }

        public ActionResult searching()
        {
            return View();
        }

        public JsonResult search(string nvlName,string authrName)
        {
            List<novel> nvl = interNovel.searching(nvlName,authrName);
            // Without AllowGet, MVC refuses to return this JSON to a GET request.
            return Json(nvl,JsonRequestBehavior.AllowGet);
        }
    }
}
