/*
 * Holds one Rows row; TableId is null when the column is NULL.
 */
using System.Web;

namespace TopOfTable.Models
{
    public class Row
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int? TableId { get; set; }
    }
}
