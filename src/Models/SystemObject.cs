/*
 * Bundles one Person with lists of classes, tables and rows; every field starts as a new, empty,
 * non-null object.
 */
using System.Collections.Generic;
using System.Web;

namespace TopOfTable.Models
{
    public class SystemObject
    {
        public Person person = new Person();
        public List<Class> classList = new List<Class>();
        public List<Table> tableList = new List<Table>();
        public List<Row> RowList = new List<Row>();
    }
}
