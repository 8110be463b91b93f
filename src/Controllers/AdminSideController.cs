/*
 * Handles admin requests that add, update and delete songs and sources through the injected song
 * and source repositories. Each action reads form fields straight from Request, parses numeric
 * ones with int.Parse, copies them into a new Song or Source and passes it to the repository.
 * Every action except a rejected upload then renders its own view.
 */
using System.Linq;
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
            // Only the first uploaded file is used. GetFileName drops any client directory part,
            // so 'C:\music\a.mp3' becomes 'a.mp3'.
            HttpPostedFileBase fileUpload = Request.Files[0];
            string fileName = System.IO.Path.GetFileName(fileUpload.FileName);
            // The extension check ignores case: 'Song.MP3' lowers to '.mp3' and passes. 'clip.mp4'
            // is rejected with status 415 and a plain-text message before anything is saved.
            if (!new[] { ".mp3", ".wav", ".ogg", ".m4a", ".aac", ".flac", ".wma" }.Contains(System.IO.Path.GetExtension(fileName).ToLowerInvariant()))
            {
                Response.StatusCode = (int)System.Net.HttpStatusCode.UnsupportedMediaType;
                return Content("Only audio files can be added as songs.");
            }
            fileUpload.SaveAs(Server.MapPath("~/Files/" + fileName));
            string sourceId = Request["source"];
            Song objsong = new Song();
            objsong.Name = fileName;
            // Link holds the app-relative path under ~/Files/ where the file was just saved.
            objsong.Link = "~/Files/"+objsong.Name;
            // SourceId ties the song to a Source row. int.Parse throws if the 'source' field is
            // missing or not numeric.
            objsong.SourceId = int.Parse(sourceId);
            obj.Add(objsong);
            return View();
        }
        [HttpPost]
        public ActionResult DeleteSongs()
        {
            Song objsong = new Song();
            objsong.Id = int.Parse(Request["id"]);
            obj.Delete(objsong);
            return View();
        }
        [HttpPost]
        public ActionResult UpdateSongs()
        {
            // Only Id, Name and SourceId are set. The repository's Update copies Name and SourceId
            // onto the stored row, so the song's Link stays unchanged.
            Song objsong = new Song();
            objsong.Id = int.Parse(Request["id"]);
            objsong.Name = Request["name"];
            objsong.SourceId = int.Parse(Request["source"]);
            obj.Update(objsong);
            return View();
        }
        [HttpPost]
        public ActionResult AddMovies()
        {
            Source objsource = new Source();
            objsource.Name = Request["name"];
            objsource.Type = Request["type"];
            objsource.Genre = Request["genre"];
            objm.Add(objsource);
            return View();
        }
        [HttpPost]
        public ActionResult DeleteMovies()
        {
            // Looks the source up by its exact name. The repository returns null when no row has
            // that name.
            Source objsource = objm.Search(Request["name"]);
            objm.Delete(objsource);
            return View();
        }
        [HttpPost]
        public ActionResult UpdateMovies()
        {
            // Update finds the stored row by Id and overwrites its Name, Type and Genre with these
            // form values.
            Source objsource = new Source();
            objsource.Id = int.Parse(Request["id"]);
            objsource.Name = Request["name"];
            objsource.Type = Request["type"];
            objsource.Genre = Request["genre"];
            objm.Update(objsource);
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
