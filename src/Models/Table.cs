/*
 * Table entity with an id, a name, and vote, follower and row counts that may be null.
 */
using System.Web;

namespace TopOfTable.Models
{
    public class Table
    {
        public int Id { get; set; }
        public string Name { get; set;}

        public int? Votes { get; set; }
        public int? Followers { get; set; }
        public int? Rows { get; set; }
    }
}
