/*
 * Handles admin registration. save binds the posted form to an Admin, stores it and redirects
 * home. CheckUserName answers with a JSON bool from the store for a firstName value.
 */
using novelSiteLayout.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace novelSite.Controllers
{
    public class SignupController : Controller
    {
        InterfaceForNovelSite interNvl;
        public SignupController(InterfaceForNovelSite o)
        {
            interNvl = o;
        }
        public ActionResult signup()
        {
            return View();
        }

        /// <summary>
        /// Only POST requests reach save, while the signup view is served by a plain GET.
        /// </summary>
        [HttpPost]
        public RedirectToRouteResult save(Admin admin)
        {
           interNvl.saveAdmin(admin);
           return RedirectToAction("../Home/Index");
        }

        public JsonResult CheckUserName()
        {
            String username = Request["firstName"];
            bool result = interNvl.checkUser(username);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
