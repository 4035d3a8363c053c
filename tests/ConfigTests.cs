/*
 * Drives the superuser's configuration pages for license type groups, access-group filters and
 * modules. Each item gets a GUID-based name so runs sharing one database stay apart, and the
 * listing is scraped for the item's row and the id in its edit link.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace LicensingPortal.Tests
{
    [Collection("Portal")]
    public class ConfigTests
    {
        /// <summary>
        /// Returns the digits of the first "/Config/{action}/{id}" link after the cell holding the
        /// name, never crossing the row's closing tag, so a later row's link is not taken; an empty
        /// string if nothing matches.
        /// </summary>
        private static string Id(string html, string action, string name)
        {
            return Regex.Match(html, "<td>" + Regex.Escape(name) + "</td>(?:(?!</tr>)[\\s\\S])*?/Config/" + action + "/(\\d+)").Groups[1].Value;
        }

        [Fact]
        public void TypeGroupsAreCreatedEditedAndDeleted()
        {
            var admin = Portal.Superuser;
            Assert.Contains("License type groups", admin.Get("/Config"));
            var name = "Group " + Guid.NewGuid();
            // The filter is empty on creation, and the listing then shows the name in the filter
            // column as well; an edit with an empty filter is refused instead.
            var html = admin.Post("/Config/CreateTypeGroup", "Name", name, "Filter", "");
            Assert.Matches("<td>" + Regex.Escape(name) + "</td>\\s*<td>" + Regex.Escape(name) + "</td>", html);
            var id = Id(html, "EditTypeGroup", name);

            html = admin.Post("/Config/EditTypeGroup/" + id, "Name", name, "Filter", "");
            Assert.Contains("A group filter must be specified.", html);
            html = admin.Post("/Config/EditTypeGroup/" + id, "Name", name + " renamed", "Filter", "zzz");
            Assert.Contains("<td>" + name + " renamed</td>", html);

            html = admin.Post("/Config/DeleteTypeGroup/" + id);
            Assert.DoesNotContain(name, html);
        }

        [Fact]
        public void FiltersAreEditedByTheirDeltasAndDeletedWithTheirParts()
        {
            var admin = Portal.Superuser;
            var name = "Filter " + Guid.NewGuid();
            // Each ".Index" value keys one list entry, so entries need no consecutive numbers: "a"
            // and "b" become two exclusions and "c" one inclusion.
            var html = admin.Post("/Config/CreateFilter", "Name", name, "Exclusions.Index", "a", "Exclusions[a].Filter", "Test",
                "Exclusions.Index", "b", "Exclusions[b].Filter", "Trial", "Inclusions.Index", "c", "Inclusions[c].Filter", "SEM");
            var id = Id(html, "EditFilter", name);
            Assert.Contains("<td>Test, Trial</td>", admin.Get("/Config/Filters"));

            // Index "a" is left out, so "Test" is dropped; "Trial" stays, "Gateway" is added, and
            // the listing reads "Trial, Gateway".
            html = admin.Post("/Config/EditFilter/" + id, "Name", name, "Exclusions.Index", "b", "Exclusions[b].Filter", "Trial",
                "Exclusions.Index", "d", "Exclusions[d].Filter", "Gateway", "Inclusions.Index", "c", "Inclusions[c].Filter", "SEM");
            Assert.Matches("<td>" + Regex.Escape(name) + "</td>\\s*<td>Trial, Gateway</td>\\s*<td>SEM</td>", html);
            Assert.Contains("value=\"Gateway\"", admin.Get("/Config/EditFilter/" + id));

            html = admin.Post("/Config/DeleteFilter/" + id);
            Assert.DoesNotContain(name, html);
            // sqlite3 prints both counts on one line joined by "|", so "0|0" means no exclusion or
            // inclusion of the deleted group remains.
            Assert.Equal("0|0", Portal.Sql(string.Format("SELECT (SELECT COUNT(*) FROM AccessGroupExclusions WHERE AccessGroupID = {0}), " +
                "(SELECT COUNT(*) FROM AccessGroupInclusions WHERE AccessGroupID = {0});", id)));
        }

        [Fact]
        public void ModulesAreCreatedEditedAndDeleted()
        {
            var admin = Portal.Superuser;
            var name = "Module " + Guid.NewGuid();
            var html = admin.Post("/Config/CreateModule", "Name", name, "CanLimitAgents", "true");
            Assert.Matches(Regex.Escape(name) + "</td>\\s*<td>True</td>\\s*<td>False</td>\\s*<td>False</td>", html);
            var id = Id(html, "EditModule", name);

            // CanLimitAgents goes false and CanLimitPlatformAgents true, moving True from the
            // first flag column to the last.
            html = admin.Post("/Config/EditModule/" + id, "Name", name, "CanLimitAgents", "false", "CanLimitPlatformAgents", "true");
            Assert.Matches(Regex.Escape(name) + "</td>\\s*<td>False</td>\\s*<td>False</td>\\s*<td>True</td>", html);

            html = admin.Post("/Config/DeleteModule/" + id);
            Assert.DoesNotContain(name, html);
        }
    }
}
