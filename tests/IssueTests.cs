/*
 * Covers the license issue pages: which types a user's access group shows and how type groups
 * arrange them, the details and customisation forms, and what an issued PAK and its audit row
 * hold. It also checks refusals and the module list and restriction fields fetched for a license.
 */
using System;
using Xunit;

namespace LicensingPortal.Tests
{
    [Collection("Portal")]
    public class IssueTests
    {
        [Fact]
        public void TypeListKeepsToTheUsersFilterInTheTypeGroups()
        {
            var filter = "Resellers " + Guid.NewGuid();
            // The type group gathers every type whose name contains its filter under an optgroup
            // labelled with the group's name.
            Portal.Superuser.Post("/Config/CreateTypeGroup", "Name", "Editions", "Filter", "Enterprise Manager");
            // The access group refuses names containing "Test" and, having an inclusion, allows
            // only names containing it.
            Portal.Superuser.Post("/Config/CreateFilter", "Name", filter, "Exclusions.Index", "0", "Exclusions[0].Filter", "Test",
                "Inclusions.Index", "0", "Inclusions[0].Filter", "Enterprise");
            // The user gets a company and this access group, which then cuts down the type list.
            var user = Portal.User("Widgets", filter);

            var html = user.Get("/License/Issue");
            Assert.Matches("<optgroup label=\"Editions\">\\s*<option value=\"Enterprise Manager Enterprise\"", html);
            Assert.Contains("Enterprise Manager Standard", html);
            Assert.DoesNotContain("Enterprise Manager Test", html);
            Assert.DoesNotContain("Password Reset", html);
        }

        [Fact]
        public void IssueDetailsNeedsATypeAndOnlySEMTypesCanBeCustomised()
        {
            var user = Portal.User("Widgets");
            Assert.Contains("(choose a type)", user.Post("/License/IssueDetails", "Type", ""));

            // "customise" is the submit button's value, asking for the customisation form instead
            // of plain details.
            var html = user.Post("/License/IssueDetails", "Type", "Password Reset", "customise", "Customise");
            Assert.Contains("There are no customization options available for Password Reset licenses", html);

            html = user.Post("/License/IssueDetails", "Type", "Custom SEM license", "customise", "Customise");
            Assert.Contains("value=\"Event Log\"", html);
            // The module's restriction key is "EVENT", the first word of its name in capitals,
            // with an agent limit of 10 filled in.
            Assert.Contains("name=\"Restrictions[EVENT].Value.Agents\" value=\"10\"", html);
        }

        [Fact]
        public void IssuingAPredefinedTypeShowsThePAKAndAuditsIt()
        {
            var user = Portal.User("Widgets");
            var html = user.Issue("Enterprise Manager Standard", "Globex");
            var serial = Browser.Serial(html);
            Assert.Matches("^JLX-\\d+$", serial);
            Assert.Contains("#Value: #SERIAL_NUMBER " + serial, html);
            Assert.Contains("#Value: #EDITION Enterprise Manager Standard", html);
            Assert.Contains("#Licenced to: Globex,Springfield,12345,USA", html);
            // sqlite3 joins the two columns with "|"; a single line means one audit row for this
            // serial.
            Assert.Equal(user.UserName + "|Issued a Enterprise Manager Standard license to Globex",
                Portal.Sql("SELECT UserName, Event FROM AuditEntries WHERE SerialNumber = '" + serial + "';"));
        }

        [Fact]
        public void CustomSEMFieldsReachThePAK()
        {
            // These fields replace defaults such as AllAuthServers and add keyed entries; each
            // ".Index" value ties a key, value or limit to its entry.
            var html = Portal.User("Widgets").Issue("Custom SEM license", "Globex", "AllAuthServers", "false",
                "AuthServerList.Index", "a", "AuthServerList[a].Key", "SRV1", "AuthServerList[a].Value", "Main",
                "Modules", "Unix agents", "Restrictions.Index", "UNIX", "Restrictions[UNIX].Key", "UNIX", "Restrictions[UNIX].Value.Agents", "7",
                "GlobalRestrictions.WindowsAgents", "3", "Contact", "sales@globex.example", "EffectiveDate", "2030-01-01",
                "ExtraFields.Index", "x", "ExtraFields[x].Name", "#NOTE", "ExtraFields[x].Value", "hello");
            Assert.Contains("#Value: #MODULE Unix agents", html);
            Assert.Contains("#Value: #MAX_UNIX_SERVERS 7", html);
            Assert.Contains("#Value: #MAX_SEM_WINDOWS_SERVER_AGENTS 3", html);
            Assert.Contains("#Value: #CONTACT sales@globex.example", html);
            Assert.Contains("#Value: #AUTH_SERVER SRV1 (Main)", html);
            // The effective date, posted in ISO form, is written as a two-digit day, an upper-case
            // month abbreviation and a four-digit year.
            Assert.Contains("#Value: #EFFECTIVE 01-JAN-2030", html);
            Assert.Contains("#Value: #NOTE hello", html);
            Assert.Contains("#Value: #CAPABILITIES 2", html);
        }

        [Fact]
        public void IssueRefusesNoServerATestTypeAndTheServicesRefusal()
        {
            var user = Portal.User("Widgets");
            // With AllAuthServers false and no server list, the request is refused before any PAK
            // is made.
            Assert.Contains("One or more valid Authorization Server IDs are required.", user.Issue("Password Reset", "Globex", "AllAuthServers", "false"));
            Assert.Contains("This is a test license request - bailing out.", user.Issue("Enterprise Manager Test", "Globex"));
            Assert.Contains("The customer&#39;s name, city, country and ZIP code are required.", user.Issue("Password Reset", ""));
        }

        [Fact]
        public void AvailableModulesLeaveOutThoseOnTheLicense()
        {
            var first = "First " + Guid.NewGuid();
            var second = "Second " + Guid.NewGuid();
            Portal.Superuser.Post("/Config/CreateModule", "Name", first, "CanLimitAgents", "true");
            Portal.Superuser.Post("/Config/CreateModule", "Name", second, "CanLimitAccounts", "true");

            // The module already on the license is posted in upper case and is still expected to
            // be left out.
            var json = Portal.User("Widgets").Post("/License/GetAvailableModules", "Modules", first.ToUpperInvariant());
            Assert.DoesNotContain(first, json);
            // Each remaining module comes with its prefix, here "SECOND", the first word of its
            // name in capitals.
            Assert.Contains("\"Name\":\"" + second + "\",\"LimitPrefix\":\"SECOND\"", json);

            // The prefix posted in lower case comes back upper-cased in the field names; with only
            // accounts included, no agent fields are rendered.
            var html = Portal.User("Widgets").Post("/License/GetNewRestrictions", "module", second, "prefix", "second",
                "includeAccounts", "true", "includeAgents", "false", "includePlatformAgents", "false");
            Assert.Contains("name=\"Modules\" value=\"" + second + "\"", html);
            Assert.Contains("name=\"Restrictions[SECOND].Value.Accounts\"", html);
            Assert.DoesNotContain(".Agents\"", html);
        }
    }
}
