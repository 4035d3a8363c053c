/*
 * Holds the MVC view models for the account forms and mail bodies, plus the Entity Framework model
 * behind the configuration database. Form models are checked through their data-annotation
 * attributes. ConfigContext exposes module, licence type group, access group and audit tables, and
 * its index attributes must stay in step with the migrations that build the schema.
 * LicenseAccessGroup.Allow applies an access group's exclusion and inclusion filters to a licence
 * type string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Security;
using System.Web;
using System.Web.Mvc;
using LicensingPortal.Migrations;
using CompareAttribute = System.ComponentModel.DataAnnotations.CompareAttribute;

namespace LicensingPortal.Models
{
    public class LocalPasswordModel
    {
        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Current password")]
        public string OldPassword { get; set; }

        /// <summary>
        /// Accepts 6 to 100 characters; in the message {0} becomes the display name and {2} the
        /// minimum, giving "The New password must be at least 6 characters long."
        /// </summary>
        [Required]
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        public string NewPassword { get; set; }

        /// <summary>
        /// Not Required by itself, but Compare rejects the model when this value differs from
        /// NewPassword, so a blank confirmation fails against a non-blank password.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        [Compare("NewPassword", ErrorMessage = "The new password and confirmation password do not match.")]
        public string ConfirmPassword { get; set; }
    }

    public class LoginModel
    {
        [Required]
        [Display(Name = "E-mail address")]
        public string UserName { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        [Display(Name = "Remember me?")]
        public bool RememberMe { get; set; }
    }

    public class RegisterModel
    {
        [Required]
        [Display(Name = "E-mail address")]
        public string UserName { get; set; }

        [Required]
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        [DataType(DataType.Password)]
        [Display(Name = "Password")]
        public string Password { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirm password")]
        [Compare("Password", ErrorMessage = "The password and confirmation password do not match.")]
        public string ConfirmPassword { get; set; }
    }

    public class ConfigureModel
    {
        [Required]
        [Display(Name = "E-mail address")]
        public string UserName { get; set; }

        [Required]
        public string Company { get; set; }

        [Display(Name = "Superuser")]
        public bool SuperUser { get; set; }

        [Display(Name = "Registered")]
        public DateTime Created { get; set; }

        [Display(Name = "Last active")]
        public DateTime LastActive { get; set; }

        [Display(Name = "Locked out")]
        public bool LockedOut { get; set; }

        [Display(Name = "Filter")]
        public string AccessGroup { get; set; }
        public IEnumerable<string> AccessGroups { get; set; }
    }

    public class ForgotPasswordModel
    {
        [Required]
        [Display(Name = "E-mail address")]
        public string UserName { get; set; }
    }

    public class ResetPasswordModel
    {
        [Display(Name = "E-mail address")]
        [Required]
        public string UserName { get; set; }

        /// <summary>
        /// The reset token must be posted back with the form; an empty value fails validation.
        /// </summary>
        [Required]
        public string Token { get; set; }

        [Required]
        [DataType(DataType.Password)]
        [Display(Name = "New password")]
        [StringLength(100, ErrorMessage = "The {0} must be at least {2} characters long.", MinimumLength = 6)]
        public string NewPassword { get; set; }

        [DataType(DataType.Password)]
        [Display(Name = "Confirm new password")]
        [Compare("NewPassword", ErrorMessage = "The new password and confirmation password do not match.")]
        public string ConfirmPassword { get; set; }
    }

    public class AuthoriseMailModel
    {
        public string UserName { get; set; }
        public string ApproveLink { get; set; }
        public string DeleteLink { get; set; }
    }

    public class WelcomeMailModel
    {
        public string UserName { get; set; }
        public string Company { get; set; }
        public string Link { get; set; }
    }

    public class ConfigContext : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework read the DefaultConnection entry from the
        /// configuration file and throw if it is missing, instead of treating the text as a
        /// database name.
        /// </summary>
        public ConfigContext() : base("name=DefaultConnection")
        {
            // Runs on every construction, so any code that creates a context registers the
            // initializer that upgrades the database to the newest migration known to
            // Configuration.
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<ConfigContext, Configuration>());
        }

        public DbSet<LicenseTypeGroup> LicenseTypeGroups { get; set; }
        public DbSet<LicenseAccessGroup> LicenseAccessGroups { get; set; }
        public DbSet<Module> Modules { get; set; }
        /// <summary>
        /// Entity Framework names this table dbo.AuditEntries by pluralising AuditEntry, which is
        /// the table the AuditEvents migration creates.
        /// </summary>
        public DbSet<AuditEntry> AuditLog { get; set; }
    }

    public class Module
    {
        [Key]
        public int ID { get; set; }

        [Display(Name = "Allow agent limit?")]
        public bool CanLimitAgents { get; set; }
        [Display(Name = "Allow account limit?")]
        public bool CanLimitAccounts { get; set; }
        [Display(Name = "Allow OS limits?")]
        public bool CanLimitPlatformAgents { get; set; }

        /// <summary>
        /// Module names are unique in the database through IX_ModuleNames and are limited to 128
        /// characters.
        /// </summary>
        [Required]
        [StringLength(128)]
        [Index("IX_ModuleNames", 0, IsUnique = true)]
        public string Name { get; set; }
        /// <summary>
        /// Not stored; taken from Name by dropping leading whitespace and upper-casing the first
        /// whitespace-separated word, so " agent pool" gives "AGENT" and an empty Name gives an
        /// empty string. Name must not be null.
        /// </summary>
        [NotMapped]
        public string LimitPrefix
        {
            get
            {
                var parts = Name.TrimStart().Split(new char[0], 2);
                return parts.Length < 1 ? "" : parts[0].ToUpperInvariant();
            }
        }
    }

    public class LicenseTypeGroup
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Filter { get; set; }
    }

    public class AccessGroupExclusion
    {
        public int ID { get; set; }
        /// <summary>
        /// With the AccessGroup navigation property, AccessGroupID acts as the foreign key to the
        /// owning group; its index is not unique, so one group can hold many filters.
        /// </summary>
        [Index("IX_AccessGroupExclusions", 0, IsUnique = false)]
        public int AccessGroupID { get; set; }
        public string Filter { get; set; }

        public virtual LicenseAccessGroup AccessGroup { get; set; }
    }

    public class AccessGroupInclusion
    {
        public int ID { get; set; }
        [Index("IX_AccessGroupInclusions", 0, IsUnique = false)]
        public int AccessGroupID { get; set; }
        public string Filter { get; set; }

        public virtual LicenseAccessGroup AccessGroup { get; set; }
    }

    public class LicenseAccessGroup
    {
        public int ID { get; set; }
        [Required]
        [StringLength(128)]
        [Index("IX_AccessGroupNames", 0, IsUnique = true)]
        public string Name { get; set; }

        /// <summary>
        /// UIHint selects the FilterExclusions and FilterInclusions editor templates for these
        /// lists.
        /// </summary>
        [UIHint("FilterExclusions")]
        public virtual IList<AccessGroupExclusion> Exclusions { get; set; }
        [UIHint("FilterInclusions")]
        public virtual IList<AccessGroupInclusion> Inclusions { get; set; }

        /// <summary>
        /// Exclusions win: a licence type containing any exclusion filter is refused; otherwise it
        /// is allowed when there are no inclusion filters or it contains one. Matching is a
        /// case-sensitive ordinal substring test, so an empty filter matches everything. Example
        /// with exclusion "Trial" and inclusion "Pro": "Pro Trial" refused, "Pro" allowed, "Basic"
        /// refused; without inclusions "Basic" is allowed. Both lists must be non-null.
        /// </summary>
        public bool Allow(string licenseType)
        {
            if (Exclusions.Count > 0)
            {
                // See if any of the exclusion filters matches
                foreach (var exclusion in Exclusions)
                {
                    if (licenseType.Contains(exclusion.Filter))
                    {
                        // Licence type is excluded
                        return false;
                    }
                }
                // There were exclusions and we didn't match any, so pass it on to the next step...
            }
            if (Inclusions.Count == 0)
            {
                // There are no inclusions, so no restriction here
                return true;
            }

            foreach (var inclusion in Inclusions)
            {
                if (licenseType.Contains(inclusion.Filter))
                {
                    // Licence type is included
                    return true;
                }
            }
            // Inclusion filters exist but none matched, so the licence type falls outside the
            // group.
            return false;
        }
    }

    /// <summary>
    /// Attributes mirror the dbo.AuditEntries columns and index names from the AuditEvents
    /// migration; with automatic migrations off, a change here needs a matching migration.
    /// </summary>
    public class AuditEntry
    {
        public int ID { get; set; }
        [Index("IX_AuditTimestamps", 0, IsUnique = false)]
        public DateTime Timestamp { get; set; }
        [Required]
        [Index("IX_AuditUserNames", 0, IsUnique = false)]
        [StringLength(128)]
        [Display(Name = "User")]
        public string UserName { get; set; }
        [Index("IX_SerialNumbers", 0, IsUnique = false)]
        [StringLength(32)]
        [Display(Name = "Serial Number")]
        public string SerialNumber { get; set; }
        public string Event { get; set; }
    }

    /// <summary>
    /// Same four fields as OptionalIssuedToModel, but each must be filled in.
    /// </summary>
    public class RequiredIssuedToModel
    {
        [Required]
        public string Company { get; set; }
        [Required]
        public string City { get; set; }
        [Required]
        [Display(Name = "ZIP or postal code")]
        public string Zip { get; set; }
        [Required]
        public string Country { get; set; }
    }
    public class OptionalIssuedToModel
    {
        public string Company { get; set; }
        public string City { get; set; }
        [Display(Name = "ZIP or postal code")]
        public string Zip { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Name must be supplied; Value may be left empty.
    /// </summary>
    public class ExtraField
    {
        [Required]
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
