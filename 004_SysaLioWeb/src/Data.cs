using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using Npgsql;

namespace SysaLio.Web
{
    // Our public "Enum" data type for referencing the state of the connection to
    // the datasource.
    public enum ConnectionState
    {
        Connected,
        Disconnected
    }

    public class Data
    {
        #region Private Members

        // Private variables for our sql connection and connection string.
        private NpgsqlConnection conn;
        private string connectionString = string.Empty;

        // Initial value for our connection state is assumed to be 'disconnected'
        private ConnectionState state = ConnectionState.Disconnected;

        #endregion

        #region Public Methods

        // Public property for allowing the calling application to set the connection string.
        public string ConnectionString
        {
            get { return connectionString; }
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

            try
            {
                conn = new NpgsqlConnection(connectionString);
                conn.Open();
                state = ConnectionState.Connected;
            }
            catch
            {
                if (conn != null)
                {
                    conn.Close();
                }
                return false;
            }

            return true;
        }

        public void Disconnect()
        {
            if (conn != null)
            {
                conn.Close();
            }
            state = ConnectionState.Disconnected;
        }

        // Public method to check the user name and password submitted against the users table.
        // A password still stored as typed is replaced by its hash once it has matched.
        public bool Authenticate(string userName, string password)
        {
            string sql = "SELECT password FROM users WHERE username = @userName";

            string stored = GetSingleValue(sql, new NpgsqlParameter("userName", userName)) as string;

            if (stored == null || password == null || !CheckPassword(password, stored))
            {
                return false;
            }

            if (!stored.StartsWith(HashPrefix))
            {
                UpdatePassword(userName, password);
            }

            return true;
        }

        public bool CheckUserNameAvailability(string userName)
        {
            string sql = "SELECT COUNT(*) FROM users WHERE username = @userName";

            return Convert.ToInt64(GetSingleValue(sql, new NpgsqlParameter("userName", userName))) == 0;
        }

        public bool InsertUser(string name, string email, string userName, string password)
        {
            string sql = "INSERT INTO users (name, email, username, password) VALUES (@name, @email, @userName, @password)";

            return PutData(sql, new NpgsqlParameter("name", name), new NpgsqlParameter("email", email),
                new NpgsqlParameter("userName", userName), new NpgsqlParameter("password", HashPassword(password)));
        }

        public bool UpdatePassword(string userName, string password)
        {
            string sql = "UPDATE users SET password = @password WHERE username = @userName";

            return PutData(sql, new NpgsqlParameter("password", HashPassword(password)), new NpgsqlParameter("userName", userName));
        }

        public DataTable GetUserByUserName(string userName)
        {
            string sql = "SELECT name, email, username, password FROM users WHERE username = @userName";
            return GetData(sql, new NpgsqlParameter("userName", userName));
        }

        /*
         *  Report methods
         */

        public DataTable GetReportList()
        {
            string sql = "SELECT id, category, reportname FROM reports ORDER BY category, id";
            return GetData(sql);
        }

        public DataTable GetReportByID(string reportID)
        {
            string sql = "SELECT id, category, reportname, header FROM reports WHERE id = CAST(@reportID AS integer)";
            return GetData(sql, new NpgsqlParameter("reportID", reportID));
        }

        public long GetDashboardReportID()
        {
            string sql = "SELECT id FROM reports WHERE isdashboard ORDER BY id LIMIT 1";

            object returnValue = GetSingleValue(sql);

            if (returnValue == null || returnValue == DBNull.Value)
            {
                return 0;
            }

            return Convert.ToInt64(returnValue);
        }

        public DataTable GetSelectionsByReportID(string reportID)
        {
            string sql = "SELECT selectiontype, label, sequence, isrequired, parametername, defaultvalue, selectionsql, valuemember, displaymember " +
                            "FROM selections WHERE reportid = CAST(@reportID AS integer) ORDER BY sequence, id";
            return GetData(sql, new NpgsqlParameter("reportID", reportID));
        }

        public DataTable GetReportSections(string reportID)
        {
            string sql = "SELECT sectiontype, sectionsql, header FROM sections WHERE reportid = CAST(@reportID AS integer) ORDER BY sequence, id";
            return GetData(sql, new NpgsqlParameter("reportID", reportID));
        }

        // Runs SQL stored in the database with each selection bound as the parameter its ParameterName names.
        public DataTable GetTableByParamSql(string sql, SelectionValue[] selections)
        {
            return GetData(sql, ToParameters(selections));
        }

        // As GetTableByParamSql, with one table for each statement of the SQL.
        public DataSet GetSetByParamSql(string sql, SelectionValue[] selections)
        {
            DataSet resultSet = new DataSet();
            NpgsqlDataReader myResult = null;

            if (conn != null && State == ConnectionState.Connected)
            {
                try
                {
                    myResult = CreateCommand(sql, ToParameters(selections)).ExecuteReader();
                    while (!myResult.IsClosed)
                    {
                        DataTable resultTable = new DataTable();
                        resultTable.Load(myResult);
                        resultSet.Tables.Add(resultTable);
                    }
                }
                catch
                {
                    if (myResult != null && myResult.IsClosed == false)
                    {
                        myResult.Close();
                    }
                }
            }

            return resultSet;
        }

        #endregion

        /*
         *  Database Access Methods
         */

        // Passwords are stored as HashPrefix, a random salt and the PBKDF2 (HMAC-SHA256) hash, in base64.
        private const string HashPrefix = "pbkdf2-sha256$100000$";

        // A missing password stays missing, so that the users table refuses it.
        private static string HashPassword(string password)
        {
            if (password == null)
            {
                return null;
            }

            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            return HashPrefix + Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(Hash(password, salt));
        }

        // A stored value without HashPrefix is a password stored as typed, before hashing.
        private static bool CheckPassword(string password, string stored)
        {
            if (!stored.StartsWith(HashPrefix))
            {
                return stored == password;
            }

            string[] parts = stored.Substring(HashPrefix.Length).Split('$');

            return Convert.ToBase64String(Hash(password, Convert.FromBase64String(parts[0]))) == parts[1];
        }

        private static byte[] Hash(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
            {
                return pbkdf2.GetBytes(32);
            }
        }

        private NpgsqlParameter[] ToParameters(SelectionValue[] selections)
        {
            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>();

            if (selections != null)
            {
                foreach (SelectionValue selection in selections)
                {
                    parameters.Add(new NpgsqlParameter(selection.ParameterName, (object)selection.Value ?? DBNull.Value));
                }
            }

            return parameters.ToArray();
        }

        private NpgsqlCommand CreateCommand(string sqlStatement, NpgsqlParameter[] parameters)
        {
            NpgsqlCommand myCommand = conn.CreateCommand();
            myCommand.CommandText = sqlStatement;
            myCommand.Parameters.AddRange(parameters);
            return myCommand;
        }

        // Private method used to query the database and return a single result.
        private object GetSingleValue(string sqlStatement, params NpgsqlParameter[] parameters)
        {
            // Check for a valid connection
            if (conn != null && State == ConnectionState.Connected)
            {
                try
                {
                    return CreateCommand(sqlStatement, parameters).ExecuteScalar();
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        // Private method used to change the database.
        private bool PutData(string sqlStatement, params NpgsqlParameter[] parameters)
        {
            // Check for a valid connection
            if (conn != null && State == ConnectionState.Connected)
            {
                try
                {
                    CreateCommand(sqlStatement, parameters).ExecuteNonQuery();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            return false;
        }

        // Private method used to query the database.
        private DataTable GetData(string sqlStatement, params NpgsqlParameter[] parameters)
        {
            DataTable resultTable = new DataTable();
            NpgsqlDataReader myResult = null;

            // Check for a valid connection
            if (conn != null && State == ConnectionState.Connected)
            {
                try
                {
                    myResult = CreateCommand(sqlStatement, parameters).ExecuteReader();
                    resultTable.Load(myResult);
                    myResult.Close();
                }
                catch
                {
                    if (myResult != null && myResult.IsClosed == false)
                    {
                        myResult.Close();
                    }
                }
            }

            return resultTable;
        }
    }
}
