/*
 * Serves the home pages, passing request data straight to the injected iDatabase and rendering the
 * view of the same name.
 */
using System;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using TopOfTable.Models;


namespace TopOfTable.Controllers
{
    public class HomeController : Controller
    {
        private iDatabase idb;
        public HomeController(iDatabase odb)
        {
            idb = odb;
        }
        public ActionResult Index()
        {
           SystemObject o= idb.getHomeData();
        
            

            return View(o);
        }
        /// <summary>
        /// Unlike LoginController.SignUp, this renders a view instead of redirecting.
        /// </summary>
        public ActionResult signUp(Person p)
        {
            idb.SignUp(p);
            return View();
        }
        public ActionResult signIn(Person p)
        {
            

            // Whatever SignIn returns becomes the view model.
            return View(idb.SignIn(p));
        }


        /// <summary>
        /// Requests without a valid anti-forgery token are rejected before Update runs.
        /// </summary>
        [ValidateAntiForgeryToken]
        public ActionResult update(Person p)
        {
            idb.Update(p);


            return View();
        }


        public ActionResult productdetail()
        {
            return View();
        }



    }


  
}
