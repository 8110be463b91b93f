/*
 * Serves the Lollywood pages and searches movie sources in the Lollywood genre by the first
 * character of their name, for both the admin and the client views.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MyProjectv2.Models;
using MyProjectv2.Models.Interfaces;


namespace MyProjectv2.Controllers
{
    public class LollywoodController : Controller
    {
        ImoviesInterface obj;
        public LollywoodController(ImoviesInterface obj1)
        {
            obj = obj1;
        }
        public ActionResult LollywoodPage()
        {
            return View();
        }
        public ActionResult LollywoodPageClient()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Search()
        {
            char c = '\0';
            string keyword = Request["keyword"];

            // c finishes as the keyword's last character, so 'Lahore' yields 'e'. An empty keyword
            // keeps c as '\0'.
            foreach (char x in keyword)
            {
                c = x;
            }
            List<Source> list = obj.Search(c,"Lollywood","Movie");

            return View(list);
        }
        [HttpPost]
        public ActionResult SearchClient()
        {
            char c = '\0';
            string keyword = Request["keyword"];

            foreach (char x in keyword)
            {
                c = x;
            }
            // The repository pads an empty name to a single space, so such a row matches only when
            // c is a space.
            List<Source> list = obj.Search(c, "Lollywood","Movie");

            return View(list);
        }
    }
}
