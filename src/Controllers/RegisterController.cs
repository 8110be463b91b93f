/*
 * Handles sign-up and sign-in by passing the posted user to the injected user repository's
 * SearchUp and SearchIn checks. Sign-up adds the user depending on that check.
 */
using System.Web;
using System.Web.Mvc;
using MyProjectv2.Models;
using MyProjectv2.Models.Interfaces;

namespace MyProjectv2.Controllers
{
    public class RegisterController : Controller
    {
        IuserInterface iobj;
        public RegisterController(IuserInterface obj1)
        {
            iobj = obj1;
        }
        public ActionResult RegisterPage()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Signup(User obj)
        {
            // When SearchUp returns true, the user is not added and the view gets a null model.
            // Otherwise the user is added and passed back to the view.
            bool flag = iobj.SearchUp(obj);
            if (flag == true) 
            {
                obj = null;
            }
            if (obj != null) 
            {
                iobj.Add(obj);
            }
            
            return View(obj);
        }
        [HttpPost]
        public ActionResult Signin(User obj)
        {
            bool flag = iobj.SearchIn(obj);

            // The view's model is the boolean result of SearchIn.
            return View(flag);
        }


    }
}
