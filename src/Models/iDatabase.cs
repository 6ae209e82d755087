/*
 * Contract for signing up, signing in and updating a Person and checking a user name, plus five
 * getters that each return a SystemObject bundle.
 */
using System.Web;

namespace TopOfTable.Models
{
    public interface iDatabase
    {
        void SignUp(Person p);
        bool SignIn(Person p);
        void Update(Person p);
        bool UserNameExists(string userName);
        SystemObject getHomeData();
        SystemObject getLoginData();
        SystemObject getNewData();
        SystemObject getPersonalData();
        SystemObject getTablesData();
    }
}
