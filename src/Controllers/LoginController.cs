/*
 * Handles the login page: it shows login data, registers and signs in people through the injected
 * iDatabase, and checks whether a user name is free.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TopOfTable.Models;

namespace TopOfTable.Controllers
{
    public class LoginController : Controller
    {
        private iDatabase idb;
        public LoginController(iDatabase odb)
        {
            idb = odb;
        }

        public ActionResult Index()
        {
            SystemObject o = idb.getLoginData();
            return View(o);


        }


        public ActionResult SignUp(Person p) 
        {
            idb.SignUp(p);




            return  RedirectToAction("Index");
                
        }


        public ActionResult SignIn(Person p)
        {
            if (idb.SignIn(p))
            {
                // Both outcomes redirect; on success the relative "../Home" target leads the
                // browser to the home pages.
                return RedirectToAction("../Home");
            }
            else
            {
                return RedirectToAction("Index");
            }
        }


        public JsonResult CheckUserName()
        {
            string username = this.Request["UserName"];

            // Returns true when the name is not taken, so a client can treat true as available;
            // AllowGet permits GET requests.
            return Json(!idb.UserNameExists(username), JsonRequestBehavior.AllowGet);


        }

         


    }
}
