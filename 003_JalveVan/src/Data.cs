/*
 * Wraps one SQLite connection and offers create, read, update and delete calls for attachments,
 * environments, releases, roles, users, server options, plans and the CaseSuites tree. Each call
 * builds a SQL string by concatenation, putting values through SingleQuote and DataTable column
 * names through Bracket. It then hands the string to one of four executors: GetData for row sets,
 * PutData for statements without results, InsertData for inserts that return the new row id, and
 * GetSingleValue for scalars. All four use the conn field and run nothing until Connect has
 * succeeded on the same instance, so Connect must come first. Database errors inside the executors
 * are caught and come back as an empty table, false, -1 or null. Authenticate writes the matching
 * user's permissions and id into the shared object exposed through User.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;

namespace JalveVan
{
    // Our public "Enum" data type for referencing the state of the connection to
    // the datasource.
    public enum ConnectionState
    {
        Connected,
        Disconnected
    }

    public enum EditMode
    {
        CreateMode,
        EditMode
    }

    public enum ExpandAction
    {
        Remove,
        Add
    }

    /// <summary>
    /// Stored in CaseSuites.NodeType as its implicit integer value. GetSuiteByID filters on 1
    /// (SuiteNode), GetCasesByParentPath on 2 (CaseNode), and GetCaseSuiteByID on the cast value,
    /// so reordering these members changes what those queries find.
    /// </summary>
    public enum NodeType
    {
        PlanNode,
        SuiteNode,
        CaseNode,
        Undefined
    }

    public class Data
    {
        // Our private "Enum" data type for referencing the type of sql query to be executed.
        private enum QueryType
        {
            Select,
            Update,
            Insert,
            Delete
        }

        #region Private Members

        // Private variables for our sql connection and connection string.
        private SQLiteConnection conn;
        /// <summary>
        /// Stays empty until the constructor or the ConnectionString property sets it, and Connect
        /// returns false while it is empty.
        /// </summary>
        private string connectionString = string.Empty;

        // Initial value for our connection state is assumed to be 'disconnected'
        private ConnectionState state = ConnectionState.Disconnected;

        // Container for our user permissions
        private UserPermissions userPermissions = new UserPermissions();

        #endregion

        #region Constructors

        // Default constructor is empty because the calling application can
        // set the connection via a property.
        public Data()
        {
        }

        // Constructor with connection string check to override default, and initialize.
        public Data(string connectionString)
        {
            // A null or empty argument leaves the field at string.Empty, so the instance behaves
            // like one made with the default constructor until ConnectionString is set.
            if (!string.IsNullOrEmpty(connectionString))
            {
                this.connectionString = connectionString;
            }
        }

        #endregion

        #region Public Methods

        // Public readonly property for client application to view permissions.
        public UserPermissions User
        {
            // Returns the same instance that Authenticate writes into, so a reference taken
            // earlier also sees the UserID set by a later successful Authenticate.
            get { return userPermissions; }
        }


        // Public property for allowing the calling application to set the connection string.
        public string ConnectionString
        {
            get { return connectionString; }
            // The string is only read when Connect creates a new connection, so changing it
            // afterwards has no effect on a connection that is already open.
            set { connectionString = value; }
        }

        // Public property for accessing (read-only) the current connection state.
        public ConnectionState State
        {
            get { return state; }
        }

        // Explicit method for connecting to our datasource.
        public bool Connect()
        {
            // If the connection string hasn't been set yet, just return
            // with a false to indicate failure.
            if (string.IsNullOrEmpty(connectionString))
            {
                return false;
            }

            // state becomes Connected only after Open returns, so a failed open keeps every
            // executor disabled.
            try
            {
                conn = new SQLiteConnection(connectionString);
                conn.Open();
                state = ConnectionState.Connected;
            }
            catch
            {
                // conn is non-null here when the SQLiteConnection constructor succeeded but Open
                // threw. It is closed before false is returned, and state keeps its previous
                // value.
                if (conn != null)
                {
                    conn.Close();
                }
                return false;
            }

            return true;
        }

        // Public method to check the user name and password submitted against the user table.
        public bool Authenticate(string userName, string password)
        {
            DataTable userResults = null;

            // Joins each user to its role so one row carries the role's permission columns. Name
            // and password are both matched as exact quoted text, so O'Neil is sent as 'O''Neil'.
            string sql = "SELECT [Users].[ID], [ReleasePermissions], [EnvironPermissions], [PlanPermissions], [UserPermissions], [RolePermissions] FROM [Users] " +
                            "JOIN [Roles] ON [Users].[RoleID] = [Roles].[ID] " +
                            "WHERE [UserName] = " + SingleQuote(userName) + " and [Password] = " + SingleQuote(password);

            userResults = GetData(sql);
            // An empty table means no matching user, but GetData also returns an empty table when
            // not connected or when the query fails, and all three cases give false.
            if (userResults.Rows.Count > 0)
            {
                // The whole result table goes to ParsePermissions, and only row 0 supplies the ID.
                // A failed attempt writes nothing, so values from an earlier success stay in
                // userPermissions.
                userPermissions.ParsePermissions(userResults);
                userPermissions.UserID = userResults.Rows[0]["ID"].ToString();
            }
            else
            {
                return false;
            }

            return true;
        }

        /*
         *  Attachment Detail methods
         */

        public DataTable GetAttachmentsByCaseID(string caseID)
        {
            string sql = "SELECT [ID], [FileName] FROM [Attachments] WHERE [CaseID] = " + SingleQuote(caseID) + " ORDER BY [FileName] ASC";
            return GetData(sql);
        }

        /// <summary>
        /// Reads row 0 of the table by column name, so the table needs at least one row and the
        /// CaseID, FileName and UploadedBy columns; a missing one throws here rather than inside
        /// InsertData. The trailing SELECT runs in the same command on the same connection, so
        /// last_insert_rowid() yields the id just created, which InsertData returns, or -1 on
        /// failure.
        /// </summary>
        public long InsertAttachment(DataTable attachTable)
        {
            string sql = "INSERT INTO [Attachments] ([CaseID], [FileName], [UploadedBy]) VALUES (";

            sql += SingleQuote(attachTable.Rows[0]["CaseID"].ToString()) + ", ";
            sql += SingleQuote(attachTable.Rows[0]["FileName"].ToString()) + ", ";
            sql += SingleQuote(attachTable.Rows[0]["UploadedBy"].ToString());

            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);
        }

        /// <summary>
        /// PutData returns true once the statement runs, even if no row has that ID, so true does
        /// not prove that a row was removed.
        /// </summary>
        public bool DeleteAttachmentByID(string attachID)
        {
            string sql = "DELETE FROM [Attachments] WHERE [ID] = " + SingleQuote(attachID);

            return PutData(sql);
        }

        /// <summary>
        /// Builds one assignment per column of the table, in column order, from row 0 only, so the
        /// caller chooses which fields change by which columns it includes. Example: columns
        /// FileName and CaseID holding a.txt and 7 give UPDATE [Attachments] SET [FileName] =
        /// 'a.txt', [CaseID] = '7' WHERE ID = '12'. A table with no columns yields SET directly
        /// followed by WHERE, which SQLite rejects, so PutData returns false.
        /// </summary>
        public bool UpdateAttachmentByID(DataTable attachTable, string attachID)
        {
            string sql = "UPDATE [Attachments] SET ";

            for (int i = 0; i < attachTable.Columns.Count; ++i)
            {
                // Every value is written as quoted text. A DBNull cell becomes '' rather than
                // NULL, because DBNull.ToString() returns an empty string.
                sql += Bracket(attachTable.Columns[i].ColumnName) + " = " + SingleQuote(attachTable.Rows[0][i].ToString());
                // The separator is skipped only after the last column, so n columns produce n-1
                // commas.
                if (i != attachTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(attachID);

            return PutData(sql);
        }

        /*
         * Environment Detail Methods.
         */

        public DataTable GetEnvironments()
        {
            string sql = "SELECT [ID], [Description] FROM [Environments] ORDER BY [ID] ASC";
            return GetData(sql);
        }

        /// <summary>
        /// An unknown ID, a closed connection and a failed query all give an empty table.
        /// </summary>
        public DataTable GetEnvironmentByID(string envID)
        {
            string sql = "SELECT [ID], [Description] FROM [Environments] WHERE [ID] = " + SingleQuote(envID);
            return GetData(sql);
        }

        /// <summary>
        /// Uses the same assignment scheme as UpdateAttachmentByID, and every column in the table
        /// is written, so an ID column included in the table would be assigned too.
        /// </summary>
        public bool UpdateEnvironmentByID(DataTable envTable, string envID)
        {
            string sql = "UPDATE [Environments] SET ";

            for (int i = 0; i < envTable.Columns.Count; ++i)
            {
                sql += Bracket(envTable.Columns[i].ColumnName) + " = " + SingleQuote(envTable.Rows[0][i].ToString());
                if (i != envTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(envID);

            return PutData(sql);
        }

        /// <summary>
        /// Only Description is inserted, and the new ID comes from the trailing last_insert_rowid()
        /// query.
        /// </summary>
        public long InsertEnvironment(DataTable envTable)
        {
            string sql = "INSERT INTO [Environments] ([Description]) VALUES (";

            sql += SingleQuote(envTable.Rows[0]["Description"].ToString());

            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);

        }

        public bool DeleteEnvironmentByID(string envID)
        {
            string sql = "DELETE FROM [Environments] WHERE [ID] = " + SingleQuote(envID);

            return PutData(sql);
        }

        /*
         * Release Detail Methods.
         */
         
        public DataTable GetActiveReleases()
        {
            // Active is compared as text, so only rows whose Active equals 'TRUE' are listed.
            // Dates written by DateOrText as yyyy-MM-dd sort as text in date order, so the
            // earliest expiration comes first.
            string sql = "SELECT [ID], [Description] FROM [Releases] WHERE [Active] = 'TRUE' ORDER BY [ExpirationDate] ASC";
            return GetData(sql);
        }

        public DataTable GetReleases()
        {
            string sql = "SELECT [ID], [Description] FROM [Releases] ORDER BY [ExpirationDate] ASC";
            return GetData(sql);
        }

        public DataTable GetReleaseByID(string relID)
        {
            string sql = "SELECT [Description], [ExpirationDate], [Active] FROM [Releases] WHERE [ID] = " + SingleQuote(relID);
            return GetData(sql);
        }

        /// <summary>
        /// Unlike the other update methods, each cell goes through DateOrText. A DateTime cell is
        /// therefore written as yyyy-MM-dd instead of the culture-dependent text of
        /// DateTime.ToString().
        /// </summary>
        public bool UpdateReleaseByID(DataTable relTable, string relID)
        {
            string sql = "UPDATE [Releases] SET ";

            for (int i = 0; i < relTable.Columns.Count; ++i)
            {
                sql += Bracket(relTable.Columns[i].ColumnName) + " = " + SingleQuote(DateOrText(relTable.Rows[0][i]));
                if (i != relTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(relID);

            return PutData(sql);
        }

        /// <summary>
        /// ExpirationDate goes through DateOrText so a DateTime value is stored in the sortable
        /// form that GetReleases and GetActiveReleases order by. Active is stored as its ToString()
        /// text.
        /// </summary>
        public long InsertRelease(DataTable relTable)
        {
            string sql = "INSERT INTO [Releases] ([Description], [ExpirationDate], [Active]) VALUES (";

            sql += SingleQuote(relTable.Rows[0]["Description"].ToString()) + ", ";
            sql += SingleQuote(DateOrText(relTable.Rows[0]["ExpirationDate"])) + ", ";
            sql += SingleQuote(relTable.Rows[0]["Active"].ToString());

            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);
        }

        // A DateTime is written as 'yyyy-MM-dd', the form that SQLite reads back as a date (see
        // UpdateCaseSuiteByID); any other value as its text.
        private string DateOrText(object value)
        {
            // The test is on the cell's runtime type, so a string or DBNull cell falls through to
            // ToString(), and DBNull gives ''.
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd");
            }

            return value.ToString();
        }

        public bool DeleteReleaseByID(string relID)
        {
            string sql = "DELETE FROM [Releases] WHERE [ID] = " + SingleQuote(relID);

            return PutData(sql);
        }

        /*
         *  Role Detail Methods
         */
         
        public DataTable GetRoles()
        {
            string sql = "SELECT [ID], [Description] FROM [Roles] ORDER BY [Description] ASC";
            return GetData(sql);
        }

        public DataTable GetRoleByID(string roleID)
        {
            string sql = "SELECT [Description], [EnvironPermissions], [PlanPermissions], [ReleasePermissions], [RolePermissions], [ServerOptPermissions], [UserPermissions] FROM [Roles] WHERE [ID] = " + SingleQuote(roleID);
            return GetData(sql);
        }

        public bool UpdateRoleByID(DataTable roleTable, string roleID)
        {
            string sql = "UPDATE [Roles] SET ";

            for (int i = 0; i < roleTable.Columns.Count; ++i)
            {
                sql += Bracket(roleTable.Columns[i].ColumnName) + " = " + SingleQuote(roleTable.Rows[0][i].ToString());
                if (i != roleTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(roleID);

            return PutData(sql);
        }

        /// <summary>
        /// All seven columns must exist in row 0. Permission values are stored as their ToString()
        /// text, in whatever form the caller put them in the table.
        /// </summary>
        public long InsertRole(DataTable roleTable)
        {
            string sql = "INSERT INTO [Roles] ([Description], [EnvironPermissions], [PlanPermissions], [ReleasePermissions], [RolePermissions], [ServerOptPermissions], [UserPermissions]) VALUES (";

            sql += SingleQuote(roleTable.Rows[0]["Description"].ToString()) + ", ";
            sql += SingleQuote(roleTable.Rows[0]["EnvironPermissions"].ToString()) + ", ";
            sql += SingleQuote(roleTable.Rows[0]["PlanPermissions"].ToString()) + ", ";
            sql += SingleQuote(roleTable.Rows[0]["ReleasePermissions"].ToString()) + ", ";
            sql += SingleQuote(roleTable.Rows[0]["RolePermissions"].ToString()) + ", ";
            sql += SingleQuote(roleTable.Rows[0]["ServerOptPermissions"].ToString()) + ", ";
            sql += SingleQuote(roleTable.Rows[0]["UserPermissions"].ToString());

            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);

        }

        public bool DeleteRoleByID(string roleID)
        {
            string sql = "DELETE FROM [Roles] WHERE [ID] = " + SingleQuote(roleID);

            return PutData(sql);
        }

        /*
         * User Detail Methods.
         */

        public DataTable GetUsers()
        {
            string sql = "SELECT [ID], [UserName] FROM [Users] ORDER BY [UserName] ASC";
            return GetData(sql);
        }

        public DataTable GetUserByID(string userID)
        {
            string sql = "SELECT [ID], [Name], [UserName], [Password], [RoleID], [Active] FROM [Users] WHERE [Users].[ID] = " + SingleQuote(userID);
            return GetData(sql);
        }

        public bool UpdateUserByID(DataTable userTable, string userID)
        {
            string sql = "UPDATE [Users] SET ";

            for (int i = 0; i < userTable.Columns.Count; ++i)
            {
                sql += Bracket(userTable.Columns[i].ColumnName) + " = " + SingleQuote(userTable.Rows[0][i].ToString());
                if (i != userTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(userID);

            return PutData(sql);
        }

        /// <summary>
        /// Password is stored as given, and Authenticate matches it by exact text against this same
        /// column.
        /// </summary>
        public long InsertUser(DataTable userTable)
        {
            string sql = "INSERT INTO [Users] ([Name], [UserName], [Password], [RoleID], [Active]) VALUES (";

            sql += SingleQuote(userTable.Rows[0]["Name"].ToString()) + ", ";
            sql += SingleQuote(userTable.Rows[0]["UserName"].ToString()) + ", ";
            sql += SingleQuote(userTable.Rows[0]["Password"].ToString()) + ", ";
            sql += SingleQuote(userTable.Rows[0]["RoleID"].ToString()) + ", ";
            sql += SingleQuote(userTable.Rows[0]["Active"].ToString());

            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);
        }

        public bool DeleteUserByID(string userID)
        {
            string sql = "DELETE FROM [Users] WHERE [ID] = " + SingleQuote(userID);

            return PutData(sql);
        }


        // Server Options Methods

        public DataTable GetServerSettings()
        {
            // Returns every ServerOptions row with no ordering. UpdateServerSettings needs the
            // row's ID back to target it.
            string sql = "SELECT [ID], [UploadType], [Path], [UserName], [Password], [AutoActivateUsers], [DefaultRole] FROM ServerOptions";
            return GetData(sql);
        }

        /// <summary>
        /// rowID selects the ServerOptions row to rewrite. Every column of the passed table is
        /// assigned, including an ID column if present.
        /// </summary>
        public bool UpdateServerSettings(DataTable serverTable, string rowID)
        {
            string sql = "UPDATE [ServerOptions] SET ";

            for (int i = 0; i < serverTable.Columns.Count; ++i)
            {
                sql += Bracket(serverTable.Columns[i].ColumnName) + " = " + SingleQuote(serverTable.Rows[0][i].ToString());
                if (i != serverTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(rowID);

            return PutData(sql);
        }

        /*
         *  Plan, suite and case methods
         */

        public DataTable GetPlansByRelease(string releaseID)
        {
            string sql = "SELECT [ID], [ReferenceNumber], [Description] FROM [Plans] " +
                            "WHERE [ReleaseID] = " + SingleQuote(releaseID) + " ORDER BY [ID] ASC";
            return GetData(sql);
        }

        /// <summary>
        /// Joins through Plans to Releases so only case-suite rows whose plan belongs to the
        /// release come back. Ordering by plan and then by Path puts each parent before its
        /// children, because paths are zero-padded three-digit groups that sort as text: 001 &lt;
        /// 001.001 &lt; 001.002 &lt; 002.
        /// </summary>
        public DataTable GetCaseSuitesByRelease(string releaseID)
        {
            string sql = "SELECT [CaseSuites].[ID], [CaseSuites].[ParentPlanID], [CaseSuites].[NodeType], [CaseSuites].[Path], [CaseSuites].[Description] FROM [CaseSuites] " +
                            "JOIN [Plans] ON [CaseSuites].[ParentPlanID] = [Plans].[ID] " +
                            "JOIN [Releases] ON [Plans].[ReleaseID] = [Releases].[ID] " +
                            "WHERE [Releases].[ID] = " + SingleQuote(releaseID) + " ORDER BY [CaseSuites].[ParentPlanID] ASC, [CaseSuites].[Path] ASC";
            return GetData(sql);
        }

        public DataTable GetUserNames()
        {
            string sql = "SELECT [Users].[ID], [Users].[Name] FROM [Users] ORDER BY [Users].[Name] ASC";

            return GetData(sql);
        }

        /// <summary>
        /// The node type is cast to its integer and quoted, so SuiteNode is compared as '1'. A row
        /// whose stored NodeType differs from the requested type is not returned even if its ID
        /// matches.
        /// </summary>
        public DataTable GetCaseSuiteByID(string caseSuiteID, NodeType caseSuiteType)
        {
            string sql = "SELECT [Description], [LastModifiedByID], [DateModified], [Category], [EnvironmentID], [AssignedTesterID], [Steps] FROM [CaseSuites] " +
                            "WHERE [CaseSuites].[NodeType] = '" + (int)caseSuiteType + "' AND [CaseSuites].[ID] = " + SingleQuote(caseSuiteID);
            return GetData(sql);
        }

        public bool UpdateCaseSuiteByID(DataTable caseTable, string caseID)
        {
            // Make sure to format DateTime entries since SQLite is picky about dates;
            // we want 'yyyy-MM-dd'.

            string sql = "UPDATE [CaseSuites] SET ";

            for (int i = 0; i < caseTable.Columns.Count; ++i)
            {
                sql += Bracket(caseTable.Columns[i].ColumnName) + " = ";

                // The branch checks the column's DataType, not the cell. In a DateTime column, row
                // 0 must therefore hold a DateTime, because a DBNull there makes the cast throw
                // before PutData runs.
                if (caseTable.Columns[i].DataType == typeof(DateTime))
                {
                    DateTime parseDate = (DateTime)caseTable.Rows[0][i];
                    sql += SingleQuote(parseDate.ToString("yyyy-MM-dd"));
                }
                else
                {
                    sql += SingleQuote(caseTable.Rows[0][i].ToString());
                }

                if (i != caseTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(caseID);

            return PutData(sql);
        }

        /// <summary>
        /// The name is wrapped as it stands, so Description becomes [Description].
        /// </summary>
        public string Bracket(string input)
        {
            string output = "[" + input + "]";
            return output;
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal: O'Brien becomes
        /// 'O''Brien'. A null input yields '' because concatenation treats null as empty, so null
        /// values are stored as empty text, not NULL.
        /// </summary>
        public string SingleQuote(string input)
        {
            if (input != null)
            {
                input = input.Replace("'", "''");
            }

            string output = "'" + input + "'";
            return output;
        }

        public DataTable GetPlanByID(string planID)
        {
            string sql = "SELECT [ReferenceNumber], [Description] FROM [Plans] WHERE [Plans].[ID] = " + SingleQuote(planID);
           
            return GetData(sql);
        }

        public bool UpdatePlanByID(DataTable planTable, string planID)
        {
            string sql = "UPDATE [Plans] SET ";

            for (int i = 0; i < planTable.Columns.Count; ++i)
            {
                sql += Bracket(planTable.Columns[i].ColumnName) + " = " + SingleQuote(planTable.Rows[0][i].ToString());
                if (i != planTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(planID);

            return PutData(sql);
        }

        /// <summary>
        /// ReleaseID links the plan to its release, and GetPlansByRelease later finds it through
        /// that column.
        /// </summary>
        public long InsertPlan(DataTable planTable)
        {
            string sql = "INSERT INTO [Plans] ([CreatorID], [ReleaseID], [ReferenceNumber], [Description]) VALUES (";

            sql += SingleQuote(planTable.Rows[0]["CreatorID"].ToString()) + ", " + SingleQuote(planTable.Rows[0]["ReleaseID"].ToString()) + ", ";
            sql += SingleQuote(planTable.Rows[0]["ReferenceNumber"].ToString()) + ", " + SingleQuote(planTable.Rows[0]["Description"].ToString());

            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);

        }

        /// <summary>
        /// Writes the case-only columns Category, AssignedTesterID and Steps, which InsertSuite
        /// leaves out. NodeType is stored as the table's text, and GetCasesByParentPath finds the
        /// row only when that text is 2.
        /// </summary>
        public long InsertCase(DataTable caseTable)
        {
            string sql = "INSERT INTO [CaseSuites] ([ParentPlanID], [NodeType], [Path], [Description], [CreatorID], [Category], [AssignedTesterID], [Steps]) VALUES (";

            sql += SingleQuote(caseTable.Rows[0]["ParentPlanID"].ToString()) + ", " + SingleQuote(caseTable.Rows[0]["NodeType"].ToString()) + ", ";
            sql += SingleQuote(caseTable.Rows[0]["Path"].ToString()) + ", " + SingleQuote(caseTable.Rows[0]["Description"].ToString()) + ", ";
            sql += SingleQuote(caseTable.Rows[0]["CreatorID"].ToString()) + ", " + SingleQuote(caseTable.Rows[0]["Category"].ToString()) + ", ";
            sql += SingleQuote(caseTable.Rows[0]["AssignedTesterID"].ToString()) + ", " + SingleQuote(caseTable.Rows[0]["Steps"].ToString());
            sql += "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);
        }

        public long InsertSuite(DataTable suiteTable)
        {
            string sql = "INSERT INTO [CaseSuites] ([ParentPlanID], [NodeType], [Path], [Description], [CreatorID]) VALUES (";

            sql += SingleQuote(suiteTable.Rows[0]["ParentPlanID"].ToString()) + ", " + SingleQuote(suiteTable.Rows[0]["Nodetype"].ToString()) + ", ";
            sql += SingleQuote(suiteTable.Rows[0]["Path"].ToString()) + ", " + SingleQuote(suiteTable.Rows[0]["Description"].ToString()) + ", ";
            sql += SingleQuote(suiteTable.Rows[0]["CreatorID"].ToString()) + "); ";

            // Add the stuff needed to return the insert ID to the caller
            sql += "SELECT last_insert_rowid() as InsertID;";

            return InsertData(sql);
        }

        /// <summary>
        /// Returns the path for a new child under parentPath: dot-separated three-digit groups,
        /// with an empty parentPath meaning the plan's root level. parentPath must not be null,
        /// since its Length is read below. The LIKE prefix plus the length window parent+1 to
        /// parent+4 keeps only direct children. For parentPath 001 (length 3), only paths of length
        /// 4 to 7 such as 001.004 qualify, and 001.004.002 is excluded. MAX compares text, which
        /// matches numeric order because the groups are zero-padded.
        /// </summary>
        public string GetCaseSuitePath(string planID, string parentPath)
        {
            // Find the highest existing child path directly below the parent path
            string sql = "SELECT MAX([Path]) FROM [CaseSuites] WHERE [ParentPlanID] = " + SingleQuote(planID) + " AND " +
                            "[Path] LIKE " + SingleQuote(parentPath + "%") + " AND LENGTH([Path]) BETWEEN " + (parentPath.Length+1) + " AND " + (parentPath.Length + 4);

            // GetSingleValue gives DBNull when MAX finds no rows, and null when not connected or
            // on an error; both lead to the first-child branch.
            object returnValue = GetSingleValue(sql);


            // With no existing child, the first one is numbered 001. At the root that is 001
            // itself, and below 003.002 it is 003.002.001.
            if (returnValue == null || returnValue == DBNull.Value)
            {
                // No matches for these search parameters - return default list value 1 here
                if (parentPath.Length == 0)
                {
                    return "001";
                }

                return parentPath + ".001";
            }
            else
            {
                string currentMaxString = (string)returnValue;
                // The last three characters are the final group of the current maximum. For
                // example, 001.004 gives 004, which is incremented to 005, and the method returns
                // 001.005.
                string parsedString = currentMaxString.Substring(currentMaxString.Length - 3, 3);
                short parsedNumber = 1;

                // If those characters do not parse, parsedString keeps them unchanged and the
                // maximum's own group is returned again. After 999 the increment gives 1000, which
                // is four characters wide.
                if (Int16.TryParse(parsedString, out parsedNumber))
                {
                    parsedNumber++;
                    parsedString = parsedNumber.ToString("000");
                }

                if (parentPath.Length == 0)
                {
                    return parsedString;
                }
                else
                {
                    return parentPath + "." + parsedString;
                }
            }            
        }

        /// <summary>
        /// Returns the parent's Path for use as GetCaseSuitePath's parentPath. An unknown ID, a
        /// NULL path, no connection or a query error all give string.Empty, which GetCaseSuitePath
        /// treats as the root.
        /// </summary>
        public string GetCaseSuiteCurrentPath(string parentID)
        {
            string sql = "SELECT [Path] FROM [CaseSuites] WHERE [ID] = " + SingleQuote(parentID);

            object returnValue = GetSingleValue(sql);

            if (returnValue == null || returnValue == DBNull.Value)
            {
                // No matches for these search parameters
                return string.Empty;
            }
            else
            {
                return (string)returnValue;
            }
        }

        /// <summary>
        /// The LIKE prefix matches descendants at every depth, not only direct children. Under 001
        /// it finds 001.002 and 001.002.003, and also a case whose path is exactly 001. An empty
        /// parentPath returns every case of the plan. The literal 2 is CaseNode's value, which
        /// excludes suites, and no ORDER BY is given.
        /// </summary>
        public DataTable GetCasesByParentPath(string parentPath, string parentPlanID)
        {
            string sql = "SELECT [ID], [Description], [Steps] FROM [CaseSuites] WHERE [CaseSuites].[NodeType] = 2 " +
                            "AND [CaseSuites].[Path] like " + SingleQuote(parentPath + "%") + " AND [CaseSuites].[ParentPlanID] = " + SingleQuote(parentPlanID);

            return GetData(sql);
        }

        /// <summary>
        /// Filters on NodeType 1, SuiteNode's value, so a case ID returns an empty table.
        /// </summary>
        public DataTable GetSuiteByID(string suiteID)
        {
            string sql = "SELECT [Description] FROM [CaseSuites] WHERE [CaseSuites].[NodeType] = 1 AND [CaseSuites].[ID] = " + SingleQuote(suiteID);

            return GetData(sql);
        }

        /// <summary>
        /// Uses the same assignment scheme as the other update methods, but WHERE has no node-type
        /// filter, so it rewrites whichever CaseSuites row has that ID.
        /// </summary>
        public bool UpdateSuiteByID(DataTable planTable, string suiteID)
        {
            string sql = "UPDATE [CaseSuites] SET ";

            for (int i = 0; i < planTable.Columns.Count; ++i)
            {
                sql += Bracket(planTable.Columns[i].ColumnName) + " = " + SingleQuote(planTable.Rows[0][i].ToString());
                if (i != planTable.Columns.Count - 1)
                {
                    sql += ", ";
                }
            }

            sql += " WHERE ID = " + SingleQuote(suiteID);

            return PutData(sql);
        }

        /// <summary>
        /// Only the Plans row is named in the statement, and no CaseSuites rows are deleted by it.
        /// </summary>
        public bool DeletePlanByID(string planID)
        {
            string sql = "DELETE FROM [Plans] WHERE [ID] = " + SingleQuote(planID);

            return PutData(sql);
        }

        /// <summary>
        /// Deletes only the row with this ID. Rows whose Path starts with its path are not touched
        /// by this statement.
        /// </summary>
        public bool DeleteCaseSuiteByID(string caseSuiteID)
        {
            string sql = "DELETE FROM [CaseSuites] WHERE [ID] = " + SingleQuote(caseSuiteID);

            return PutData(sql);
        }

        /*
         *  Database Access Methods
         */

        // Public method used to query the database using a sql string and returning a single result.
        public object GetSingleValue(string sqlStatement)
        {
            // Returns the first column of the first row, or DBNull.Value when that value is SQL
            // NULL. It returns null when not connected, when the query fails or when no row comes
            // back.
            SQLiteCommand myCommand = null;
            object returnValue = null;

            // Check for a valid connection
            if (conn != null & State == ConnectionState.Connected)
            {
                try
                {
                    // The using block disposes the command after it runs, while the connection
                    // stays open for later calls.
                    using (myCommand = conn.CreateCommand())
                    {
                        myCommand.CommandText = sqlStatement;

                        returnValue = myCommand.ExecuteScalar();
                    }
                }
                catch
                {
                    return null;
                }

            }
            return returnValue;
        }


        // Private method used to query the database using a sql string.
        private bool PutData(string sqlStatement)
        {

            // Returns true whenever ExecuteNonQuery completes, however many rows changed. It
            // returns false when not connected or when SQLite raises an error.
            SQLiteCommand myCommand = null;

            // Check for a valid connection
            if (conn != null & State == ConnectionState.Connected)
            {
                try
                {
                    using (myCommand = conn.CreateCommand())
                    {
                        myCommand.CommandText = sqlStatement;

                        myCommand.ExecuteNonQuery();
                        return true;
                    }
                }
                catch
                {
                    return false;
                }

            }

            return false;
        }

        // Private method used to query the database using a sql string and returning an autonumber
        private long InsertData(string sqlStatement)
        {
            SQLiteCommand myCommand = null;
            // -1 is the failure value. It is returned when not connected and on any error while
            // executing or while unboxing the result to long.
            long idInserted = -1;

            // Check for a valid connection
            if (conn != null & State == ConnectionState.Connected)
            {
                try
                {
                    using (myCommand = conn.CreateCommand())
                    {
                        myCommand.CommandText = sqlStatement;

                        // The insert methods end their SQL with SELECT last_insert_rowid(), and
                        // this value is read as the scalar. SQLite reports it as a 64-bit integer,
                        // hence the unboxing to long.
                        idInserted = (long)myCommand.ExecuteScalar();
                    }
                }
                catch
                {
                    return -1;
                }

            }

            return idInserted;
        }


        // Private method used to query the database using a sql string.
        private DataTable GetData(string sqlStatement)
        {
            // The table is created first so callers always get a non-null result. It is empty when
            // not connected and, after an error, holds whatever had loaded before it.
            DataTable resultTable = new DataTable();
            SQLiteCommand myCommand = null;
            SQLiteDataReader myResult = null;

            // Check for a valid connection
            if (conn != null & State == ConnectionState.Connected)
            {
                try
                {
                    using (myCommand = conn.CreateCommand())
                    {
                        myCommand.CommandText = sqlStatement;

                        myResult = myCommand.ExecuteReader();
                        // Load copies the columns and rows from the reader. The reader is then
                        // closed explicitly, since it is not inside a using block.
                        resultTable.Load(myResult);
                        myResult.Close();
                    }
                }
                catch
                {
                    // The exception is swallowed after an open reader is closed, so callers cannot
                    // tell a failed query from one with no rows.
                    if (myResult != null && myResult.IsClosed == false)
                    {
                        myResult.Close();
                    }
                }
            }

            return resultTable;
        }

        #endregion

    }
}
