/*
 * Renders the default Index view with no model and no injected dependencies.
 */
using novelSiteLayout.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace novelSite.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
