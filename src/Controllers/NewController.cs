/*
 * Renders the "new" page with the data object that the injected iDatabase fetches.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TopOfTable.Models;
namespace TopOfTable.Controllers
{
    public class NewController : Controller
    {
        
        private iDatabase idb;

        /// <summary>
        /// Ninject supplies this iDatabase, which NinjectWebCommon binds to DbQueries.
        /// </summary>
        public NewController(iDatabase odb) 
        {
            idb = odb;
        }

        
        public ActionResult Index()
        {
            SystemObject o = idb.getNewData();

            return View(o);



            
        }
    }
}
