// Stand-ins for the ASP.NET membership, role and profile providers (Mono's own need SQL Server, and no other
// provider package is served): users, roles and profile values kept in the portal's SQLite file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;
using System.Web.Profile;
using System.Web.Security;

namespace LicensingPortal.Stubs
{
    internal static class AccountsDatabase
    {
        private static string connectionString;

        public static void Initialize(NameValueCollection config)
        {
            if (connectionString != null)
            {
                return; // the three providers share the one database: its tables are made once.
            }
            connectionString = ConfigurationManager.ConnectionStrings[config["connectionStringName"]].ConnectionString;
            Execute("CREATE TABLE IF NOT EXISTS Users (UserName TEXT PRIMARY KEY COLLATE NOCASE, PasswordHash TEXT NOT NULL, " +
                "Salt TEXT NOT NULL, Created TEXT NOT NULL, LastActive TEXT NOT NULL, LockedOut INTEGER NOT NULL DEFAULT 0)");
            Execute("CREATE TABLE IF NOT EXISTS UserRoles (UserName TEXT COLLATE NOCASE, RoleName TEXT, PRIMARY KEY (UserName, RoleName))");
            Execute("CREATE TABLE IF NOT EXISTS ProfileValues (UserName TEXT COLLATE NOCASE, Name TEXT, Value TEXT, PRIMARY KEY (UserName, Name))");
        }

        public static int Execute(string sql, params object[] values)
        {
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        public static List<object[]> Query(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            using (var connection = Open())
            using (var command = Command(connection, sql, values))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static SQLiteConnection Open()
        {
            var connection = new SQLiteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static SQLiteCommand Command(SQLiteConnection connection, string sql, object[] values)
        {
            var command = new SQLiteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@" + i, values[i]);
            }
            return command;
        }
    }

    public class SQLiteMembershipProvider : MembershipProvider
    {
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            AccountsDatabase.Initialize(config);
        }

        /// <summary>
        /// Unlike SqlMembershipProvider, this ignores email, question, answer, isApproved and
        /// providerUserKey, and it never checks the password against MinRequiredPasswordLength.
        /// </summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion,
            string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            if (AccountsDatabase.Query("SELECT 1 FROM Users WHERE UserName = @0", username).Count > 0)
            {
                status = MembershipCreateStatus.DuplicateUserName;
                return null;
            }
            var salt = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            var now = DateTime.UtcNow.ToString("o");
            AccountsDatabase.Execute("INSERT INTO Users (UserName, PasswordHash, Salt, Created, LastActive) VALUES (@0, @1, @2, @3, @3)",
                username, Hash(password, salt), Convert.ToBase64String(salt), now);
            status = MembershipCreateStatus.Success;
            return GetUser(username, false);
        }

        /// <summary>
        /// Failed attempts are not counted and never lock a user out, unlike SqlMembershipProvider,
        /// which locks after MaxInvalidPasswordAttempts failures within PasswordAttemptWindow; a
        /// nonzero LockedOut is still refused.
        /// </summary>
        public override bool ValidateUser(string username, string password)
        {
            var row = AccountsDatabase.Query("SELECT PasswordHash, Salt, LockedOut FROM Users WHERE UserName = @0", username).FirstOrDefault();
            if (row == null || Convert.ToInt64(row[2]) != 0 || Hash(password, Convert.FromBase64String((string)row[1])) != (string)row[0])
            {
                return false;
            }
            Touch(username);
            return true;
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            if (userIsOnline)
            {
                Touch(username);
            }
            return Users("WHERE UserName = @0", username).FirstOrDefault();
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            var all = Users("ORDER BY UserName").ToList();
            var users = new MembershipUserCollection();
            foreach (var user in all.Skip(pageIndex * pageSize).Take(pageSize))
            {
                users.Add(user);
            }
            totalRecords = all.Count;
            return users;
        }

        private IEnumerable<MembershipUser> Users(string condition, params object[] values)
        {
            // Every user comes back approved, with no email, with the user name as provider key,
            // and with LastActive as both login and activity date. SqlMembershipProvider stores
            // each of these and uses a Guid key.
            return AccountsDatabase.Query("SELECT UserName, Created, LastActive, LockedOut FROM Users " + condition, values)
                .Select(row => new MembershipUser(Name, (string)row[0], row[0], null, null, null, true, Convert.ToInt64(row[3]) != 0,
                    Date(row[1]), Date(row[2]), Date(row[2]), Date(row[1]), DateTime.MinValue));
        }

        private static DateTime Date(object value)
        {
            return DateTime.Parse((string)value, null, System.Globalization.DateTimeStyles.RoundtripKind).ToLocalTime();
        }

        private static void Touch(string username)
        {
            AccountsDatabase.Execute("UPDATE Users SET LastActive = @1 WHERE UserName = @0", username, DateTime.UtcNow.ToString("o"));
        }

        private static string Hash(string password, byte[] salt)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                return Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }

        /// <summary>
        /// ApplicationName is stored but no query uses it, so users are not separated by
        /// application as they are in SqlMembershipProvider.
        /// </summary>
        public override string ApplicationName { get; set; }
        public override bool EnablePasswordReset { get { return false; } }
        public override bool EnablePasswordRetrieval { get { return false; } }
        public override int MaxInvalidPasswordAttempts { get { throw new NotSupportedException(); } }
        public override int MinRequiredNonAlphanumericCharacters { get { return 0; } }
        public override int MinRequiredPasswordLength { get { return 6; } }
        public override int PasswordAttemptWindow { get { throw new NotSupportedException(); } }
        public override MembershipPasswordFormat PasswordFormat { get { return MembershipPasswordFormat.Hashed; } }
        public override string PasswordStrengthRegularExpression { get { return ""; } }
        public override bool RequiresQuestionAndAnswer { get { return false; } }
        public override bool RequiresUniqueEmail { get { return false; } }
        /// <summary>
        /// These throw NotSupportedException, where SqlMembershipProvider carries them out.
        /// </summary>
        public override bool ChangePassword(string username, string oldPassword, string newPassword) { throw new NotSupportedException(); }
        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer) { throw new NotSupportedException(); }
        public override bool DeleteUser(string username, bool deleteAllRelatedData) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfUsersOnline() { throw new NotSupportedException(); }
        public override string GetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline) { throw new NotSupportedException(); }
        public override string GetUserNameByEmail(string email) { throw new NotSupportedException(); }
        public override string ResetPassword(string username, string answer) { throw new NotSupportedException(); }
        public override bool UnlockUser(string userName) { throw new NotSupportedException(); }
        public override void UpdateUser(MembershipUser user) { throw new NotSupportedException(); }
    }

    public class SQLiteRoleProvider : RoleProvider
    {
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            AccountsDatabase.Initialize(config);
        }

        public override bool IsUserInRole(string username, string roleName)
        {
            return AccountsDatabase.Query("SELECT 1 FROM UserRoles WHERE UserName = @0 AND RoleName = @1", username, roleName).Count > 0;
        }

        public override string[] GetRolesForUser(string username)
        {
            return AccountsDatabase.Query("SELECT RoleName FROM UserRoles WHERE UserName = @0", username).Select(row => (string)row[0]).ToArray();
        }

        public override void AddUsersToRoles(string[] usernames, string[] roleNames)
        {
            foreach (var username in usernames)
            {
                foreach (var roleName in roleNames)
                {
                    // INSERT OR IGNORE passes over a user already in the role, and no role is
                    // checked, where SqlRoleProvider throws ProviderException for an unknown role
                    // or a user already in it.
                    AccountsDatabase.Execute("INSERT OR IGNORE INTO UserRoles (UserName, RoleName) VALUES (@0, @1)", username, roleName);
                }
            }
        }

        public override void RemoveUsersFromRoles(string[] usernames, string[] roleNames)
        {
            foreach (var username in usernames)
            {
                foreach (var roleName in roleNames)
                {
                    AccountsDatabase.Execute("DELETE FROM UserRoles WHERE UserName = @0 AND RoleName = @1", username, roleName);
                }
            }
        }

        public override bool RoleExists(string roleName)
        {
            // Unlike SqlRoleProvider, which looks the role up, this answers true for any name.
            return true; // roles are made by giving them to a user.
        }

        public override string ApplicationName { get; set; }
        /// <summary>
        /// These throw NotSupportedException, where SqlRoleProvider carries them out.
        /// </summary>
        public override void CreateRole(string roleName) { throw new NotSupportedException(); }
        public override bool DeleteRole(string roleName, bool throwOnPopulatedRole) { throw new NotSupportedException(); }
        public override string[] FindUsersInRole(string roleName, string usernameToMatch) { throw new NotSupportedException(); }
        public override string[] GetAllRoles() { throw new NotSupportedException(); }
        public override string[] GetUsersInRole(string roleName) { throw new NotSupportedException(); }
    }

    public class SQLiteProfileProvider : ProfileProvider
    {
        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(name, config);
            AccountsDatabase.Initialize(config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            var stored = AccountsDatabase.Query("SELECT Name, Value FROM ProfileValues WHERE UserName = @0", (string)context["UserName"])
                .ToDictionary(row => (string)row[0], row => row[1] as string);
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                string text;
                if (stored.TryGetValue(property.Name, out text))
                {
                    // The stored text becomes the raw property value, so only string properties
                    // come back as their own type; SqlProfileProvider deserializes each property
                    // according to its SerializeAs.
                    value.PropertyValue = text;
                }
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            foreach (SettingsPropertyValue value in collection)
            {
                if (value.IsDirty)
                {
                    // A value that is not a string is written as NULL here, where
                    // SqlProfileProvider serializes it.
                    AccountsDatabase.Execute("INSERT OR REPLACE INTO ProfileValues (UserName, Name, Value) VALUES (@0, @1, @2)",
                        (string)context["UserName"], value.Name, value.PropertyValue as string);
                }
            }
        }

        public override string ApplicationName { get; set; }
        /// <summary>
        /// These throw NotSupportedException, where SqlProfileProvider carries them out.
        /// </summary>
        public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
        public override int DeleteProfiles(string[] usernames) { throw new NotSupportedException(); }
        public override int DeleteProfiles(ProfileInfoCollection profiles) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption, string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }
        public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate) { throw new NotSupportedException(); }
    }
}
