/*
 * Renders the home, about and contact pages, and echoes one posted form value back into a view.
 */
using System.Web;
using System.Web.Mvc;
using MyProjectv2.Models;
using MyProjectv2.Models.Interfaces;
using MyProjectv2.Models.RepositaryClasses;

namespace MyProjectv2.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult HomePage()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Submit() 
        {
            // The 's1' form field reaches the view through ViewBag.x. A missing field gives null.
            string name = Request["s1"];
            ViewBag.x = name;
            return View();
        }
        public ActionResult AboutUsPage()
        {
            return View();
        }
        public ActionResult ContactUsPage()
        {
            return View();
        }
    }
}
