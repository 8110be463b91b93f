using System.Web;
using System.Web.Mvc;
using MyProjectv2.Models;
using MyProjectv2.Models.RepositaryClasses;
using MyProjectv2.Models.Interfaces;

namespace MyProjectv2.Controllers
{
    public class AdminSideController : Controller
    {
        IsongInterface obj;
        ImoviesInterface objm;
        public AdminSideController(IsongInterface obj1,ImoviesInterface objm1) 
        {
            obj = obj1;
            objm = objm1;
        }
        public ActionResult MainView()
        {
            return View();
        }
        [HttpPost]
        public ActionResult AdminView() 
        {
            return View();
        }
        [HttpPost]

        public ActionResult AddSongs() 
        {
            HttpPostedFileBase fileUpload = Request.Files[0];
            string fileName = System.IO.Path.GetFileName(fileUpload.FileName);
            fileUpload.SaveAs(Server.MapPath("~/Files/" + fileName));
            string sourceId = Request["source"];
            Song objsong = new Song();
            objsong.Name = fileName;
            objsong.Link = "~/Files/"+objsong.Name;
            objsong.SourceId = 1;
            obj.Add(objsong);
            return View();
        }
        public ActionResult DeleteSongs()
        {
            return View();
        }
        public ActionResult UpdateSongs()
        {
            return View();
        }
        public ActionResult AddMovies()
        {
            return View();
        }
        public ActionResult DeleteMovies()
        {

            return View();
        }
        public ActionResult UpdateMovies()
        {
            return View();
        }
        public ActionResult ViewDashBoard()
        {
            return View();
        }
        public ActionResult RestoreDashBoard()
        {
            return View();
        }
        public ActionResult EnhanceDashBoard()
        {
            return View();
        }
        public ActionResult Add()
        {
            return View();
        }
        public ActionResult Delete()
        {
            return View();
        }
        public ActionResult Update()
        {
            return View();
        }
    }
}
