/*
 * Shows the album pages and searches album sources by a single character, rendering the results in
 * either the admin-side or the client-side view.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using MyProjectv2.Models.Interfaces;
using MyProjectv2.Models;

namespace MyProjectv2.Controllers
{
    public class AlbumsController : Controller
    {
        ImoviesInterface obj;
        public AlbumsController(ImoviesInterface obj1) 
        {
            obj = obj1;
        }
        public ActionResult AlbumsPage()
        {
            return View();
        }
        public ActionResult AlbumsPageClient()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Search() 
        {
            char c = '\0';
            string keyword = Request["keyword"];

            // Each pass overwrites c, so c ends as the keyword's last character: 'Ab' gives 'b'.
            // An empty keyword leaves c as '\0'.
            foreach(char x in keyword) 
            {
                c = x;
            }
            // Genre and type are both 'Album'. The repository keeps the rows whose name starts
            // with c.
            List<Source> list = obj.Search(c, "Album","Album");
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
            List<Source> list = obj.Search(c, "Album","Album");
            return View(list);
        }
    }
}
