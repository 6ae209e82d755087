/*
 * Entity Framework context that connects through the connection string named Database and exposes
 * sets of Class, Person, Row and Table entities.
 */
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace TopOfTable.Models
{
    public class Database: DbContext
    {
        public Database()
            : base("name=Database")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code-first model building is refused, so the model must come from a mapping supplied
            // with that connection string.
            throw new UnintentionalCodeFirstException();
        }

       
        public DbSet<Class> Classes { get; set; }
        public DbSet<Person> People { get; set; }
        public DbSet<Row> Rows { get; set; }
        public DbSet<Table> Tables { get; set; }


    }
}
