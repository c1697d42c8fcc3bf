using System;
using System.Data;

namespace JalveVan
{
    // The logged-in user's ID and the permission levels of the user's role, as Authenticate reads them.
    public class UserPermissions
    {
        public string UserID { get; set; }

        public int Release { get; private set; }
        public int Environ { get; private set; }
        public int Plan { get; private set; }
        public int User { get; private set; }
        public int Role { get; private set; }

        // Reads the permission columns of the first row of the Authenticate query.
        public void ParsePermissions(DataTable userTable)
        {
            DataRow row = userTable.Rows[0];
            Release = Convert.ToInt32(row["ReleasePermissions"]);
            Environ = Convert.ToInt32(row["EnvironPermissions"]);
            Plan = Convert.ToInt32(row["PlanPermissions"]);
            User = Convert.ToInt32(row["UserPermissions"]);
            Role = Convert.ToInt32(row["RolePermissions"]);
        }
    }
}
