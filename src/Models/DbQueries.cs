/*
 * Reads and writes people, classes, tables and rows in SQLite for the site's pages, with every
 * statement going through the private generic Query helper. Query opens a new connection per call,
 * binds a Person's fields as parameters, and copies each result column onto the same-named
 * property of the result type. SignIn stores the matched Id in the session; Update and
 * getPersonalData read it back, so they act on whoever signed in last in that session.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using Mono.Data.Sqlite;

namespace TopOfTable.Models
{
    // The SQLite database of the connection string named Database; the signed-in person's Id is in the session.
    public class DbQueries : iDatabase
    {
        public void SignUp(Person p)
        {
            Query<Person>("INSERT INTO People (UserName, Password) VALUES (@UserName, @Password)", p);
        }

        public bool SignIn(Person p)
        {
            // Only Id is selected, so found[0] carries just the Id; if several rows match, the
            // first one returned wins.
            var found = Query<Person>("SELECT Id FROM People WHERE UserName = @UserName AND Password = @Password", p);
            if (found.Count == 0)
            {
                return false;
            }
            HttpContext.Current.Session["Id"] = found[0].Id;
            return true;
        }

        public void Update(Person p)
        {
            // Without a session Id the person gets 0, so the UPDATE touches only a row whose Id is
            // 0, if one exists.
            p.Id = (int)(HttpContext.Current.Session["Id"] ?? 0);
            Query<Person>("UPDATE People SET UserName = @UserName, Password = @Password WHERE Id = @Id", p);
        }

        public bool UserNameExists(string userName)
        {
            // Query binds all three fields, so this Person also sends Id 0 and a null Password,
            // which this SQL does not use.
            return Query<Person>("SELECT Id FROM People WHERE UserName = @UserName", new Person { UserName = userName }).Count > 0;
        }

        public SystemObject getHomeData()
        {
            var o = new SystemObject();
            o.classList = Query<Class>("SELECT * FROM Classes");
            o.tableList = Query<Table>("SELECT * FROM Tables ORDER BY Votes DESC");
            return o;
        }

        public SystemObject getLoginData()
        {
            return getPersonalData();
        }

        public SystemObject getNewData()
        {
            var o = new SystemObject();
            o.tableList = Query<Table>("SELECT * FROM Tables ORDER BY Id DESC");
            return o;
        }

        public SystemObject getPersonalData()
        {
            var o = new SystemObject();
            var id = HttpContext.Current.Session["Id"];
            if (id != null)
            {
                // Indexing [0] throws ArgumentOutOfRangeException when no People row has the
                // session's Id.
                o.person = Query<Person>("SELECT * FROM People WHERE Id = @Id", new Person { Id = (int)id })[0];
            }
            return o;
        }

        public SystemObject getTablesData()
        {
            var o = new SystemObject();
            o.tableList = Query<Table>("SELECT * FROM Tables");
            // Tables and rows come back unjoined; Row.TableId is what links a row to its table.
            o.RowList = Query<Row>("SELECT * FROM Rows");
            return o;
        }

        // Runs the SQL with the person's fields as parameters; each column fills the property of its name.
        private List<T> Query<T>(string sql, Person p = null) where T : new()
        {
            var list = new List<T>();
            using (var c = new SqliteConnection(ConfigurationManager.ConnectionStrings["Database"].ConnectionString))
            using (var cmd = new SqliteCommand(sql, c))
            {
                c.Open();
                // Any call that passes a Person binds all three fields, whatever names the SQL
                // uses.
                if (p != null)
                {
                    cmd.Parameters.AddWithValue("@Id", p.Id);
                    cmd.Parameters.AddWithValue("@UserName", p.UserName);
                    cmd.Parameters.AddWithValue("@Password", p.Password);
                }
                // INSERT and UPDATE go through the reader too; they yield no rows, so the list
                // comes back empty.
                var r = cmd.ExecuteReader();
                while (r.Read())
                {
                    var item = new T();
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        // Each column name must match a public property of T exactly, case
                        // included; otherwise property is null and the lines below throw.
                        var property = typeof(T).GetProperty(r.GetName(i));
                        // NULL columns are skipped, leaving the default, so a NULL TableId stays
                        // null and a NULL Id stays 0.
                        if (!r.IsDBNull(i))
                        {
                            // ChangeType cannot target Nullable<T>, so the underlying type is
                            // used: an integer 5 read for TableId becomes int 5, then is stored
                            // into the int? property.
                            property.SetValue(item, Convert.ChangeType(r[i], Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                        }
                    }
                    list.Add(item);
                }
            }
            return list;
        }
    }
}
