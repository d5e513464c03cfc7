/*
 * Shows a novel's description page with its comments, and accepts new comments that may carry a
 * picture.
 */
using novelSiteLayout.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace novelSiteLayout.Controllers
{
    public class DescriptionController : Controller
    {
        InterfaceForNovelSite nvlInterface;
        public DescriptionController(InterfaceForNovelSite o)
        {
            nvlInterface = o;
        }

        public ActionResult descriptnPage(int id)
        {
            novel nvl = nvlInterface.getDescription(id);
            List<user> u = nvlInterface.getComments(id);
            // Comments travel in ViewBag, while the novel itself is the view model.
            ViewBag.Comment = u;
            return View(nvl);
        }

        public RedirectToRouteResult commenting(int id)
        {
            user u = new user();
            u.name = Request["nameDes"];
            u.email = Request["emailDes"];
            u.comment = Request["comentArea"];
            u.novelId = id;
            HttpPostedFileBase file = Request.Files.Count > 0 ? Request.Files[0] : null;
            // A missing file gives a null name, which becomes an empty extension and so fails the
            // check; for example "Cover.JPG" becomes ".jpg" and is accepted.
            string ext = (Path.GetExtension(file?.FileName) ?? "").ToLowerInvariant();
            if (new[] { ".png", ".jpg", ".jpeg", ".gif" }.Contains(ext))
            {
                // The GUID in "N" form is 32 hex digits, so the saved name never depends on the
                // client's file name.
                string name = Guid.NewGuid().ToString("N") + ext;
                u.image = "/images/" + name;
                file.SaveAs(Server.MapPath("~/images/" + name));
            }
            // When no accepted picture is posted, u.image is left unset.
            nvlInterface.commenting(u);
            return RedirectToAction("../Home/Index");
        }
    }
}
