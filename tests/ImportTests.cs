/*
 * Round-trips license PAKs: each is issued through the portal, cut from the result page,
 * optionally altered and posted to the import page, which should open a prefilled issue form or
 * say what it could not read.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace LicensingPortal.Tests
{
    [Collection("Portal")]
    public class ImportTests
    {
        /// <summary>
        /// Takes the text of the first pre element on the issue result page and HTML-decodes it, so
        /// the PAK goes back as the raw text the page showed; an empty string if none is found.
        /// </summary>
        private static string Pak(Browser user, string type, params string[] fields)
        {
            return WebUtility.HtmlDecode(Regex.Match(user.Issue(type, "Globex", fields), "<pre>([^<]*)</pre>").Groups[1].Value);
        }

        [Fact]
        public void IssuedPAKsOfEachProductOpenTheIssueFormPrefilled()
        {
            var user = Portal.User("Widgets");

            var html = user.Post("/License/Import", "LicensePAK", Pak(user, "Enterprise Manager Professional"));
            Assert.Contains("Issue a license: Enterprise Manager Professional", html);
            Assert.Contains("name=\"IssuedTo.Company\" type=\"text\" value=\"Globex\"", html);
            Assert.Contains("name=\"Users\" type=\"text\" value=\"25\"", html);

            // An appended "#Value: #INSTALLATION_ID" line is expected to reach the gateway form's
            // field.
            html = user.Post("/License/Import", "LicensePAK", Pak(user, "Access Gateway") + "#Value: #INSTALLATION_ID GW-42\n");
            Assert.Contains("Issue an Access Gateway license", html);
            Assert.Contains("value=\"GW-42\"", html);

            // Switching the header to format 1 and appending a "#UNITS" line makes the import take
            // the user count, 42, from that line instead of the issued 25.
            var pak = Pak(user, "Password Reset").Replace("#Format: 2", "#Format: 1") + "#Value: #UNITS 42\n";
            html = user.Post("/License/Import", "LicensePAK", pak);
            Assert.Contains("Issue a license: Password Reset", html);
            Assert.Contains("name=\"Users\" type=\"text\" value=\"42\"", html);

            html = user.Post("/License/Import", "LicensePAK", Pak(user, "Extended SEM trial license"));
            Assert.Contains("name=\"Type\" type=\"hidden\" value=\"Extended SEM trial license\"", html);

            html = user.Post("/License/Import", "LicensePAK", Pak(user, "Custom SEM license", "Modules", "Event Log", "Contact", "sales@globex.example"));
            Assert.Contains("Issue a custom SEM license", html);
            Assert.Contains("name=\"Modules\" value=\"Event Log\"", html);
            Assert.Contains("value=\"sales@globex.example\"", html);
        }

        [Fact]
        public void ImportRefusesWhatItCannotRead()
        {
            var user = Portal.User("Widgets");
            var pak = Pak(user, "Enterprise Manager Standard");

            // Each replacement spoils one part of a valid PAK, the product line, the edition
            // value, the license type and the licensee line, and each expects its own refusal.
            Assert.Contains("does not correspond to a recognised product.",
                user.Post("/License/Import", "LicensePAK", pak.Replace("JALREMEX Enterprise Manager", "Other Product")));
            Assert.Contains("does not correspond to a recognised product edition.",
                user.Post("/License/Import", "LicensePAK", pak.Replace("#EDITION Enterprise Manager Standard", "#EDITION Ultimate")));
            Assert.Contains("it is not a base license for JALREMEX Enterprise Manager.",
                user.Post("/License/Import", "LicensePAK", pak.Replace("#Type: Base", "#Type: Upgrade")));
            Assert.Contains("it did not contain valid customer details.",
                user.Post("/License/Import", "LicensePAK", pak.Replace("Globex,Springfield,12345,USA", "Globex")));
        }
    }
}
