/*
 * Shows the personal page from iDatabase data and saves changes to a person.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TopOfTable.Models;

namespace TopOfTable.Controllers
{
    public class PersonalController : Controller
    {
        private iDatabase idb;
        public PersonalController(iDatabase odb)
        {
            idb = odb;
        }
        // GET: Personal
        public ActionResult Index()
        {
            SystemObject o = idb.getPersonalData();


            return View(o);

        }

        /// <summary>
        /// The token check runs before the save, and the redirect to Index means a browser refresh
        /// does not post the form again.
        /// </summary>
        [ValidateAntiForgeryToken]
        public ActionResult Update(Person p)
        {
            idb.Update(p);


            return RedirectToAction("Index");
        }




    }
}
