/*
 * Holds one People row; DbQueries also uses it to carry query parameters.
 */
using System.Web;

namespace TopOfTable.Models
{
    public class Person
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
