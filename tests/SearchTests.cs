/*
 * Drives the license search, retrieval and reissue pages, each test under a fresh reseller company
 * so totals count only its own licenses. Searches post every criterion, and assertions read the
 * "first to last of total" paging text.
 */
using System;
using Xunit;

namespace LicensingPortal.Tests
{
    [Collection("Portal")]
    public class SearchTests
    {
        private static string Search(Browser user, params string[] criteria)
        {
            // Every criterion starts blank; each name passed in is found in the array and the
            // value after it replaced.
            var form = new[] { "Serial", "", "Type", "", "Reseller", "", "IssuedTo.Company", "", "IssuedTo.City", "", "IssuedTo.Zip", "",
                "IssuedTo.Country", "", "IssuedAfter", "", "IssuedBefore", "" };
            for (int i = 0; i < criteria.Length; i += 2)
            {
                form[Array.IndexOf(form, criteria[i]) + 1] = criteria[i + 1];
            }
            return user.Post("/License/Search", form);
        }

        [Fact]
        public void SearchNarrowsByCriteriaAndPagesByTen()
        {
            var company = "Reseller " + Guid.NewGuid();
            var user = Portal.User(company);
            // Eleven licenses: one of another type and licensee, then ten alike, one more than a
            // page holds.
            for (int i = 0; i < 11; i++)
            {
                user.Issue(i == 0 ? "Password Reset" : "Enterprise Manager Standard", i == 0 ? "Initech, Inc" : "Globex");
            }

            Assert.Contains("1 to 10 of 11", Search(user));
            // The page number goes in the query string; page two holds only the eleventh license.
            Assert.Contains("11 to 11 of 11", user.Post("/License/Search?page=2", "Reseller", "", "IssuedTo.Company", ""));
            // The lower-case criterion still finds the one license, so the company match ignores
            // case and takes part of a name.
            var html = Search(user, "IssuedTo.Company", "initech");
            Assert.Contains("1 to 1 of 1", html);
            Assert.Contains("Password Reset", html);
            Assert.Contains("Initech, Inc, Springfield, 12345, USA", html);
            // Dates go as day, month abbreviation and year; the ten licenses of this type were all
            // issued after yesterday, and none before it.
            Assert.Contains("1 to 10 of 10", Search(user, "Type", "Enterprise Manager Standard", "IssuedAfter", DateTime.Today.AddDays(-1).ToString("dd-MMM-yyyy")));
            Assert.Contains("0 of 0", Search(user, "IssuedBefore", DateTime.Today.AddDays(-1).ToString("dd-MMM-yyyy")));
            Assert.Contains("The issue dates could not be read", Search(user, "IssuedAfter", "yesterday"));
        }

        [Fact]
        public void ResellersSeeTheirOwnLicensesAndSuperusersAll()
        {
            var company = "Reseller " + Guid.NewGuid();
            var user = Portal.User(company);
            var serial = Browser.Serial(user.Issue("Password Reset", "Globex"));
            Portal.User("Other " + Guid.NewGuid()).Issue("Password Reset", "Globex");

            // A blank reseller from a non-superuser still yields only the user's own license, not
            // the other company's.
            Assert.Contains("1 to 1 of 1", Search(user, "Reseller", ""));
            Assert.Contains(serial, Search(Portal.Superuser, "Reseller", company));
            // Unfiltered, the superuser sees many companies' licenses, so the total is not 1.
            Assert.DoesNotContain("of 1<", Search(Portal.Superuser));
        }

        [Fact]
        public void RetrieveAndReissueAnIssuedLicense()
        {
            var user = Portal.User("Reseller " + Guid.NewGuid());
            var serial = Browser.Serial(user.Issue("Enterprise Manager Professional", "Initech", "Users", "30"));

            Assert.Contains("#Value: #SERIAL_NUMBER " + serial, user.Get("/License/Retrieve/" + serial));
            // "file=save" returns the PAK as a download; the header's quoted file name is trimmed
            // before comparing.
            var text = user.Get("/License/Retrieve/" + serial + "?file=save");
            Assert.Equal("License PAK.txt", user.Response.Content.Headers.ContentDisposition.FileName.Trim('"'));
            Assert.StartsWith("#Product: JALREMEX Enterprise Manager", text);

            var html = user.Get("/License/Reissue/" + serial);
            Assert.Contains("Issue a license: Enterprise Manager Professional", html);
            Assert.Contains("name=\"IssuedTo.Company\" type=\"text\" value=\"Initech\"", html);
            Assert.Contains("name=\"Users\" type=\"text\" value=\"30\"", html);

            Assert.Contains("No license with the serial number JLX-NONE has been issued.", user.Get("/License/Retrieve/JLX-NONE"));
            Assert.Contains("No license with the serial number JLX-NONE has been issued.", user.Get("/License/Reissue/JLX-NONE"));
            // A user of another company is refused this license.
            Assert.Contains("was not issued by", Portal.User("Widgets").Get("/License/Retrieve/" + serial));
        }
    }
}
