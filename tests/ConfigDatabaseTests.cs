/*
 * Exercises the configuration database and model rules without the web server. A database context
 * is pointed at a fresh temporary directory, written to, read back and cleaned out, and each step
 * uses a new context so assertions see what was saved, not tracked objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LicensingPortal.Models;
using Xunit;

namespace LicensingPortal.Tests
{
    public class ConfigDatabaseTests
    {
        [Fact]
        public void ConfigContextCreatesAndMigratesTheDatabaseAndKeepsEachEntity()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The "DataDirectory" value steers where the context creates its file, so each run
            // starts from an empty Portal.db of its own.
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);

            using (var config = new ConfigContext())
            {
                config.LicenseTypeGroups.Add(new LicenseTypeGroup { Name = "SEM", Filter = "SEM" });
                config.Modules.Add(new Module { Name = "Unix agents", CanLimitAgents = true });
                config.AuditLog.Add(new AuditEntry { Timestamp = DateTime.Now, UserName = "someone", SerialNumber = "JLX-1", Event = "Issued" });
                config.LicenseAccessGroups.Add(new LicenseAccessGroup
                {
                    Name = "Resellers",
                    Exclusions = new List<AccessGroupExclusion> { new AccessGroupExclusion { Filter = "Test" } },
                    Inclusions = new List<AccessGroupInclusion> { new AccessGroupInclusion { Filter = "SEM" } }
                });
                config.SaveChanges();
            }
            Assert.True(File.Exists(Path.Combine(dir, "Portal.db")));

            using (var config = new ConfigContext())
            {
                // The lambda runs as a database query in which the stored filter must be a
                // substring of the constant; "SEM" lies inside "Custom SEM license".
                Assert.Equal("SEM", config.LicenseTypeGroups.Single(g => "Custom SEM license".Contains(g.Filter)).Name);
                Assert.True(config.Modules.Single(m => m.Name == "Unix agents").CanLimitAgents);
                Assert.Equal("JLX-1", config.AuditLog.Single().SerialNumber);
                var group = config.LicenseAccessGroups.Single(g => g.Name == "Resellers");
                Assert.Equal("Test", group.Exclusions.Single().Filter);

                // Single succeeds because the fresh database holds exactly one row in each of
                // these sets.
                config.LicenseTypeGroups.Remove(config.LicenseTypeGroups.Single());
                config.Modules.Remove(config.Modules.Single());
                config.AuditLog.Remove(config.AuditLog.Single());
                config.SaveChanges();
            }

            using (var config = new ConfigContext())
            {
                // as ConfigController.DeleteFilter does: the exclusions and inclusions go by the foreign keys' cascade.
                config.LicenseAccessGroups.Remove(config.LicenseAccessGroups.Find(1));
                config.SaveChanges();
                Assert.Equal(0, config.Database.SqlQuery<int>("SELECT COUNT(*) FROM AccessGroupExclusions").Single());
                Assert.Equal(0, config.Database.SqlQuery<int>("SELECT COUNT(*) FROM AccessGroupInclusions").Single());
                // The previous context removed these rows, so their absence here shows the
                // removals were saved.
                Assert.Empty(config.LicenseTypeGroups);
                Assert.Empty(config.Modules);
                Assert.Empty(config.AuditLog);
            }
        }

        [Fact]
        public void AccessGroupAllowsByExclusionsThenInclusions()
        {
            // With one exclusion and no inclusions, only names containing "Test" are refused; once
            // an inclusion exists, a name must also contain one, so "Password Reset" flips to
            // refused.
            var group = new LicenseAccessGroup
            {
                Exclusions = new List<AccessGroupExclusion> { new AccessGroupExclusion { Filter = "Test" } },
                Inclusions = new List<AccessGroupInclusion>()
            };
            Assert.False(group.Allow("Enterprise Manager Test"));
            Assert.True(group.Allow("Password Reset"));

            group.Inclusions.Add(new AccessGroupInclusion { Filter = "SEM" });
            Assert.True(group.Allow("Custom SEM license"));
            Assert.False(group.Allow("Password Reset"));
        }

        [Fact]
        public void ModuleLimitPrefixIsTheNamesFirstWordInCapitals()
        {
            // Leading spaces are dropped and the first word upper-cased: "  Unix agents" gives
            // "UNIX", and the single word "sem" gives "SEM".
            Assert.Equal("UNIX", new Module { Name = "  Unix agents" }.LimitPrefix);
            Assert.Equal("SEM", new Module { Name = "sem" }.LimitPrefix);
        }
    }
}
