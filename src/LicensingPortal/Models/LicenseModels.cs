/*
 * View models for issuing a license, searching issued licenses with one page of results, showing a
 * license PAK and listing modules. LicenseModel and SearchModel both carry a chosen Type string
 * next to the grouped options it is picked from, through ILicenseTypeList. Audit writes one log
 * row for each issued license in its own database context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using PagedList;

namespace LicensingPortal.Models
{
    public class LicenseModel : ILicenseTypeList
    {
        [Required]
        [Display(Name = "License type")]
        public string Type { get; set; }
        /// <summary>
        /// The options offered for Type; the choice itself travels only in Type, which is the field
        /// marked Required.
        /// </summary>
        public IEnumerable<GroupedSelectListItem> Types { get; set; }

        public RequiredIssuedToModel IssuedTo { get; set; }

        [Display(Name = "Expiry date")]
        public DateTime? ExpiryDate { get; set; }
        [Display(Name = "Maintenance expiry")]
        public DateTime? MaintenanceExpiry { get; set; }
        [Display(Name = "Unlimited users")]
        public bool UnlimitedUsers { get; set; }
        public int Users { get; set; }

        [Display(Name = "Installation ID")]
        public string InstallationID { get; set; }

        public string[] Modules { get; set; }
        /// <summary>
        /// Per-key limits in the same shape as GlobalRestrictions.
        /// </summary>
        public Dictionary<string, Restrictions> Restrictions { get; set; }
        public Restrictions GlobalRestrictions { get; set; }

        public string Contact { get; set; }
        [Display(Name = "Buy now URL")]
        public string BuyNowURL { get; set; }
        [Display(Name = "Upgrade URL")]
        public string UpgradeURL { get; set; }
        [Display(Name = "Warning days")]
        public int? WarningDays { get; set; }
        [Display(Name = "Grace days")]
        public int? GraceDays { get; set; }
        [Display(Name = "Proxy servers")]
        public int? ProxyServers { get; set; }

        [Display(Name = "All authorization servers")]
        public bool AllAuthServers { get; set; }
        public Dictionary<string, string> AuthServerList { get; set; }

        [Display(Name = "Effective date")]
        public DateTime? EffectiveDate { get; set; }
        public ExtraField[] ExtraFields { get; set; }
    }

    /// <summary>
    /// The counts are nullable, so a blank form field binds as null rather than 0. The three
    /// CanLimit flags match the Modules columns that the ConfigModel migration adds.
    /// </summary>
    public class Restrictions
    {
        public int? Accounts { get; set; }
        public int? Agents { get; set; }
        public int? UnixAgents { get; set; }
        public int? VMSAgents { get; set; }
        public int? WindowsAgents { get; set; }

        public bool CanLimitAccounts { get; set; }
        public bool CanLimitAgents { get; set; }
        public bool CanLimitPlatformAgents { get; set; }
    }

    public class SearchModel : ILicenseTypeList
    {
        [Display(Name = "Serial number")]
        public string Serial { get; set; }
        [Display(Name = "License type")]
        public string Type { get; set; }
        public IEnumerable<GroupedSelectListItem> Types { get; set; }
        public string Reseller { get; set; }
        public OptionalIssuedToModel IssuedTo { get; set; }
        /// <summary>
        /// Issued is a non-nullable DateTime, so it stays DateTime.MinValue unless something sets
        /// it.
        /// </summary>
        public DateTime Issued { get; set; }
    }

    public class SearchResultsModel : SearchModel
    {
        /// <summary>
        /// The issued range is bound as raw strings rather than DateTime, so whatever the user
        /// typed reaches the model without date parsing.
        /// </summary>
        [Display(Name = "Issued after")]
        public string IssuedAfter { get; set; }
        [Display(Name = "Issued before")]
        public string IssuedBefore { get; set; }
        /// <summary>
        /// One page of results, together with the page number and the page count that
        /// StaticPagedList works out from the total item count.
        /// </summary>
        public StaticPagedList<SearchModel> Results { get; set; }
    }

    public class LicensePAKModel
    {
        [Display(Name = "License PAK")]
        public string LicensePAK { get; set; }
        [Display(Name = "Serial number")]
        public string SerialNumber { get; set; }
    }

    public class AvailableModulesModel
    {
        public IEnumerable<Module> Modules { get; set; }
    }

    public static class Audit
    {
        /// <summary>
        /// Opens a new ConfigContext for each call and saves at once, so the audit row is stored
        /// apart from any context the caller is using.
        /// </summary>
        public static void LicenseIssued(string userName, string serial, string type, string company)
        {
            using (var config = new ConfigContext())
            {
                // Timestamp is local time from DateTime.Now. For example, type "Trial" and company
                // "North" give the event "Issued a Trial license to North".
                config.AuditLog.Add(new AuditEntry
                {
                    Timestamp = DateTime.Now,
                    UserName = userName,
                    SerialNumber = serial,
                    Event = string.Format("Issued a {0} license to {1}", type, company)
                });
                config.SaveChanges();
            }
        }
    }
}
