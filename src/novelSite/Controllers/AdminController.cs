/*
 * Lets an admin add, delete and edit novel records through the injected InterfaceForNovelSite
 * store. Form actions read fields straight from Request, save the two uploaded files under
 * ~/images and ~/files under their client file names, pass the novel to the store and redirect to
 * adminPannel. Editing takes two requests: getData looks a novel up by name and copies its fields
 * into Session, then uNovel writes the edited form over the record with the given id.
 */
using novelSiteLayout.Models;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace novelSite.Controllers
{
    public class AdminController : Controller
    {
        InterfaceForNovelSite intr;
        public AdminController(InterfaceForNovelSite o)
        {
            intr = o;
        }
        public ActionResult addNovels()
        {
            return View();
        }

        public RedirectToRouteResult saveNovel()
        {
            novel nvl = new novel();
            nvl.novelName = Request["novelName"];
            nvl.authorName = Request["authorName"];
            nvl.link = Request["link"];
            // Files[0] is taken as the cover image and Files[1] as the novel file, so the form
            // must post both, in that order.
            HttpPostedFileBase file = Request.Files[0];
            // The stored value is a site URL, while SaveAs gets the mapped disk path, so uploads
            // that share a file name land on the same file.
            nvl.image = "/images/"+Path.GetFileName(file.FileName);
            file.SaveAs(Server.MapPath("~/images/"+Path.GetFileName(file.FileName)));
            HttpPostedFileBase file1 = Request.Files[1];
            nvl.novelFile = "/files/"+Path.GetFileName(file1.FileName);
            file1.SaveAs(Server.MapPath("~/files/"+Path.GetFileName(file1.FileName)));
            nvl.category = Request["category"];
            nvl.description = Request["textArea"];
            intr.saveNovel(nvl);
            return RedirectToAction("../Admin/adminPannel");
        }

        public ActionResult adminPannel()
        {
            return View();
        }

        public ActionResult removeNovel()
        {
            return View();
        }

        public RedirectToRouteResult deleteNovel()
        {
            String nvlName = Request["novelName"];
            // Novels are removed by name here, not by id.
            intr.deleteNovel(nvlName);
            return RedirectToAction("../Admin/adminPannel");
        }

        public ActionResult idUpdatNovel()
        {
            return View();
        }

        public RedirectToRouteResult getData()
        {
            String nvlName = Request["novelName"];
            novel ne= intr.getNovelData(nvlName);
            // These values stay in Session so the following updateNovel request can prefill its
            // form.
            Session["nId"] = ne.Id;
            Session["nName"] = ne.novelName;
            Session["aName"] = ne.authorName;
            Session["pri"] = ne.Price;
            Session["link"] = ne.link;
            Session["des"] = ne.description;
            return RedirectToAction("../Admin/updateNovel");
        }
        public ActionResult updateNovel()
        {
            return View();
        }

        public RedirectToRouteResult uNovel(int id)
        {
            // The stored record is loaded first so that fields the form does not set, such as Id
            // and Price, keep their saved values.
            novel nvl = intr.getNovelDataThroughID(id);
            nvl.novelName = Request["novelName"];
            nvl.authorName = Request["authorName"];
            nvl.link = Request["link"];
            HttpPostedFileBase file = Request.Files[0];
            nvl.image = "/images/" + Path.GetFileName(file.FileName);
            file.SaveAs(Server.MapPath("~/images/" + Path.GetFileName(file.FileName)));
            HttpPostedFileBase file1 = Request.Files[1];
            nvl.novelFile = "/files/" + Path.GetFileName(file1.FileName);
            file1.SaveAs(Server.MapPath("~/files/" + Path.GetFileName(file1.FileName)));
            nvl.category = Request["category"];
            nvl.description = Request["textArea"];
            intr.updateNovel(nvl);
            return RedirectToAction("../Admin/adminPannel");
        }
    }
}
