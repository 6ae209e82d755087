/*
 * Renders the tables page, using the data object from the injected iDatabase as its view model.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TopOfTable.Models;
namespace TopOfTable.Controllers
{
    public class TablesController : Controller
    {
        
        private iDatabase idb; 
        public TablesController(iDatabase odb)
        {
            idb = odb;
        }

        
        public ActionResult Index()
        {
            // Ninject supplies idb, which is a DbQueries.
            SystemObject o = idb.getTablesData();
      
            return View(o);

          
            
        }
    }
}
