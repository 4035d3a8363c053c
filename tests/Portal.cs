/*
 * Sets up what the web tests share: a fixture that starts the portal with its shell script before
 * the first test of the "Portal" collection and stops it after the last, helpers that make
 * registered users and one superuser, and a sqlite3 runner for direct database access. Browser
 * wraps an HttpClient whose cookies carry the login and keeps the last response, so tests can read
 * where redirects ended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace LicensingPortal.Tests
{
    /// <summary>
    /// Starts the portal and the license-service stand-in with the README's command for the tests, and stops them.
    /// </summary>
    public sealed class Portal : IDisposable
    {
        /// <summary>
        /// Static initializers run in textual order, so Root is set before the superuser could be
        /// made.
        /// </summary>
        public static readonly string Root = FindRoot();

        public Portal()
        {
            // A non-zero exit from the start script aborts the fixture and so fails every test in
            // the collection.
            if (Run(Path.Combine(Root, "portal.sh"), "start") != 0)
            {
                throw new InvalidOperationException("./portal.sh start failed");
            }
        }

        /// <summary>A new user, registered through the portal and logged in, with a Company when one is given.</summary>
        public static Browser User(string company = null, string accessGroup = "")
        {
            var browser = new Browser();
            // A GUID in 32-digit form keeps each user name unique in the shared database.
            browser.UserName = Guid.NewGuid().ToString("N") + "@example.com";
            browser.Post("/Account/Register", "UserName", browser.UserName, "Password", "secret1", "ConfirmPassword", "secret1");
            if (company != null)
            {
                Superuser.Configure(browser.UserName, company, "false", accessGroup);
            }
            return browser;
        }

        /// <summary>A superuser of the company "Acme", made as the README says.</summary>
        public static Browser Superuser
        {
            get { return superuser.Value; }
        }

        /// <summary>
        /// Lazy's default mode is thread-safe, so MakeSuperuser runs once per test run even when
        /// tests ask at the same moment.
        /// </summary>
        private static readonly Lazy<Browser> superuser = new Lazy<Browser>(MakeSuperuser);

        private static Browser MakeSuperuser()
        {
            var browser = User();
            // The role is written straight into the database because no superuser exists yet to
            // grant it; it must precede the Configure call that sets the company and superuser
            // flag.
            Sql(string.Format("INSERT INTO UserRoles (UserName, RoleName) VALUES ('{0}', 'Superuser');", browser.UserName));
            browser.Configure(browser.UserName, "Acme", "true", "");
            return browser;
        }

        public void Dispose()
        {
            Run(Path.Combine(Root, "portal.sh"), "stop");
        }

        public static int Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>Runs SQL on the portal's database with the sqlite3 command, as the README does.</summary>
        public static string Sql(string sql)
        {
            var start = new ProcessStartInfo("sqlite3", Root + "/src/LicensingPortal/App_Data/Portal.db")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            // Closing standard input ends the sqlite3 session; output is read to its end before
            // waiting, so a full pipe cannot stall the process. Trim drops the last newline,
            // leaving rows on lines with columns joined by "|".
            using (var process = Process.Start(start))
            {
                process.StandardInput.WriteLine(sql);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the directory holding portal.sh; TrimEnd drops
            // the trailing slash, without which GetDirectoryName would return the same directory.
            while (!File.Exists(Path.Combine(dir, "portal.sh")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }
    }

    /// <summary>
    /// Test classes marked with this collection name share one Portal instance, and xUnit does not
    /// run them in parallel with each other.
    /// </summary>
    [CollectionDefinition("Portal")]
    public class PortalCollection : ICollectionFixture<Portal>
    {
    }

    /// <summary>
    /// A browser session: keeps the cookies, gets pages and posts forms.
    /// </summary>
    public class Browser
    {
        public const string Url = "http://127.0.0.1:8088";
        private readonly HttpClient client;

        public Browser()
        {
            // With redirects followed, Response.RequestMessage is the final request, which Path
            // reports.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });
            client.Timeout = TimeSpan.FromMinutes(3);
        }

        public HttpResponseMessage Response { get; private set; }
        public string UserName { get; set; }

        public string Get(string path)
        {
            Response = client.GetAsync(Url + path).Result;
            return Response.Content.ReadAsStringAsync().Result;
        }

        public string Post(string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Fields alternate names and values; repeated names, as list indexes need, are all
            // posted in order.
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            Response = client.PostAsync(Url + path, new FormUrlEncodedContent(form)).Result;
            return Response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Posts the user's Configure form, with the anti-forgery token of the form as the portal gives it.</summary>
        public string Configure(string userName, string company, string superUser, string accessGroup)
        {
            var token = Regex.Match(Get("/Account/Configure?userName=" + userName), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
            return Post("/Account/Configure", "__RequestVerificationToken", token, "UserName", userName, "Company", company, "SuperUser", superUser, "AccessGroup", accessGroup);
        }

        /// <summary>Issues a license of the type to the licensee company through the portal's form; the License PAK page.</summary>
        public string Issue(string type, string licensee, params string[] fields)
        {
            // Defaults for every field the issue form needs; fields passed in replace them by
            // name.
            var form = new List<string> { "Type", type, "IssuedTo.Company", licensee, "IssuedTo.City", "Springfield", "IssuedTo.Zip", "12345",
                "IssuedTo.Country", "USA", "ExpiryDate", "", "MaintenanceExpiry", "2030-01-31", "UnlimitedUsers", "false", "Users", "25" };
            form.AddRange(new[] { "AllAuthServers", "true" });
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Only matches at even positions are names, so a value equal to a field name is
                // not taken for one; an unmatched name is appended with its value.
                int at = form.IndexOf(fields[i]);
                if (at >= 0 && at % 2 == 0)
                {
                    form[at + 1] = fields[i + 1];
                }
                else
                {
                    form.AddRange(new[] { fields[i], fields[i + 1] });
                }
            }
            return Post("/License/Issue", form.ToArray());
        }

        public static string Serial(string html)
        {
            return Regex.Match(html, "<span id=\"serial\">([^<]*)</span>").Groups[1].Value;
        }

        public string Path
        {
            get { return Response.RequestMessage.RequestUri.AbsolutePath; }
        }
    }
}
