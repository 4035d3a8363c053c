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
        public static readonly string Root = FindRoot();

        public Portal()
        {
            if (Run(Path.Combine(Root, "portal.sh"), "start") != 0)
            {
                throw new InvalidOperationException("./portal.sh start failed");
            }
        }

        /// <summary>A new user, registered through the portal and logged in, with a Company when one is given.</summary>
        public static Browser User(string company = null)
        {
            var browser = new Browser();
            browser.UserName = Guid.NewGuid().ToString("N") + "@example.com";
            browser.Post("/Account/Register", "UserName", browser.UserName, "Password", "secret1", "ConfirmPassword", "secret1");
            if (company != null)
            {
                Superuser.Post("/Account/Configure", "UserName", browser.UserName, "Company", company, "SuperUser", "false", "AccessGroup", "");
            }
            return browser;
        }

        /// <summary>A superuser of the company "Acme", made as the README says.</summary>
        public static readonly Browser Superuser = MakeSuperuser();

        private static Browser MakeSuperuser()
        {
            var browser = User();
            Run("sqlite3", string.Format("{0}/src/LicensingPortal/App_Data/Portal.db \"INSERT INTO UserRoles (UserName, RoleName) VALUES ('{1}', 'Superuser')\"",
                Root, browser.UserName));
            browser.Post("/Account/Configure", "UserName", browser.UserName, "Company", "Acme", "SuperUser", "true", "AccessGroup", "");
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

        private static string FindRoot()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "portal.sh")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }
    }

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
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            Response = client.PostAsync(Url + path, new FormUrlEncodedContent(form)).Result;
            return Response.Content.ReadAsStringAsync().Result;
        }

        public string Path
        {
            get { return Response.RequestMessage.RequestUri.AbsolutePath; }
        }
    }
}
