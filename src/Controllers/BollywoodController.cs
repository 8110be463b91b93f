/*
 * Serves the Bollywood pages and searches sources of type 'Movie' in the 'Bollywood' genre by the
 * first letter of their name, for both the admin and the client views.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MyProjectv2.Models;
using MyProjectv2.Models.Interfaces;

namespace MyProjectv2.Controllers
{
    public class BollywoodController : Controller
    {
        ImoviesInterface obj;
        public BollywoodController(ImoviesInterface obj1)
        {
            obj = obj1;
        }
        public ActionResult BollywoodPage()
        {
            return View();
        }
        public ActionResult BollywoodPageClient()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Search()
        {
            char c = '\0';
            string keyword = Request["keyword"];

            // After the loop, c is the last character typed: 'Dil' gives 'l'. An empty keyword
            // leaves c as '\0'.
            foreach (char x in keyword)
            {
                c = x;
            }
            // The repository takes genre first and type second, so "Bollywood" is the genre and
            // "Movie" is the type.
            List<Source> list = obj.Search(c, "Bollywood","Movie");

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
            List<Source> list = obj.Search(c, "Bollywood","Movie");

            return View(list);
        }
    }
}
