/*
 * Handles license issuing, searching, retrieval, reissue and PAK import by calling two SOAP
 * clients, one for the license service and one for reporting. Issuing runs in steps: Issue shows a
 * type list filtered by the user's access group, IssueDetails loads service defaults for the
 * chosen type, and the posted form reaches IssueLicense, which flattens the model into parallel
 * field-name and field-value string arrays. Reissue and Import work the other way: they turn
 * stored or pasted fields back into a LicenseModel through UpdateModelFromFields and then show the
 * same form. IssueFormForType picks that form by type name and sets the flags the views rely on.
 * The reseller company and access group come from the user profile, and errors go back to the
 * redisplayed forms through ModelState.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using LicensingPortal.Models;
using LicensingPortal.Jalremex.Licensing.LicenseService;
using LicensingPortal.Jalremex.Licensing.LicenseServiceReporting;
using PagedList;
using LicensingPortal.Jalremex.Licensing;

namespace LicensingPortal.Controllers
{
    [AuthorizedCompanies]
    public class LicenseController : Controller
    {
        //
        // GET: /License/

        public ActionResult Index()
        {
            // There is no license index page, so the bare controller URL goes to the home page.
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// First issuing step: it only offers the list of license types, and the chosen type is
        /// posted to IssueDetails.
        /// </summary>
        public ActionResult Issue()
        {
            var model = new LicenseModel();
            var client = new LicenseServiceSoapClient();
            // Every action here sets credentials on its new client before making any service call.
            client.SetClientCredentials();

            PopulateLicenseTypes(model, client);
            return View("IssueType", model);
        }

        /// <summary>
        /// Generic over ILicenseTypeList so that both the issue model and the search model can be
        /// filled. Each type the service reports is kept if the user's access group allows it, or
        /// if no group matches. It is then tagged with the name of the first type group whose
        /// Filter is a substring of the type, or null when no group matches. The list is sorted by
        /// type name, and the type string is used as both value and text.
        /// </summary>
        private void PopulateLicenseTypes<ModelType>(ModelType model, LicenseServiceSoapClient client)
            where ModelType : ILicenseTypeList
        {
            var config = new ConfigContext();
            // A missing profile value becomes "", so the lookup below matches only a group whose
            // name is empty.
            var accessGroupName = Profile["AccessGroup"] as string ?? "";
            // When no group has this name the result is null, and the filter below then lets every
            // type through.
            var accessGroup = config.LicenseAccessGroups.Where(ag => ag.Name == accessGroupName).FirstOrDefault();

            // Example: with a type group whose Filter is "SEM", the type "Custom SEM license" gets
            // that group's name as its GroupKey and GroupName. Types that match no filter get a
            // null group.
            var query = client.ValidLicenseTypes()
                .Where(type => accessGroup == null || accessGroup.Allow(type))
                .Select(type => new { type = type, typeGroup = config.LicenseTypeGroups.Where(g => type.Contains(g.Filter)).Select(g => g.Name).FirstOrDefault() })
                .OrderBy(a => a.type)
                .Select(a => new GroupedSelectListItem { Value = a.type, Text = a.type, GroupKey = a.typeGroup, GroupName = a.typeGroup })
                ;

            // ToList runs the query here, so the service call and the config lookups happen during
            // this call.
            model.Types = query.ToList();
        }

        /// <summary>
        /// A GET has no posted type to work from, so it restarts at the type picker.
        /// </summary>
        [HttpGet]
        public ActionResult IssueDetails()
        {
            return RedirectToAction("Issue");
        }

        /// <summary>
        /// Second issuing step. Any non-empty customise value means the type's default fields are
        /// also loaded, and the SEM types switch to the custom form.
        /// </summary>
        [HttpPost]
        public ActionResult IssueDetails(LicenseModel model, string customise)
        {
            var client = new LicenseServiceSoapClient();
            client.SetClientCredentials();

            // Posting without a type redisplays the picker with a repopulated list.
            if (string.IsNullOrEmpty(model.Type))
            {
                PopulateLicenseTypes(model, client);
                return View("IssueType", model);
            }

            bool includingFields = !string.IsNullOrEmpty(customise);
            // This call clears ModelState and overwrites the dates and user counts, so any such
            // values already on the model are replaced by the type's defaults.
            LoadLicenseDefaults(model, client, includingFields);

            if (includingFields)
            {
                // The test is a case-sensitive substring check. Renaming the type makes
                // IssueFormForType, which looks for "Custom SEM", choose the custom SEM view.
                if (model.Type.Contains("SEM"))
                {
                    model.Type = "Custom SEM license";
                }
                else
                {
                    // Other types keep their name and go to their normal form, although their
                    // default fields have already been loaded into the model.
                    ViewBag.StatusMessage = string.Format("There are no customization options available for {0} licenses", model.Type);
                }
            }

            return IssueFormForType(model);
        }


        /// <summary>
        /// Final issuing step: the completed form is posted here.
        /// </summary>
        [HttpPost]
        public ActionResult Issue(LicenseModel model)
        {
            var client = new LicenseServiceSoapClient();
            client.SetClientCredentials();

            return IssueLicense(model, client);
        }

        /// <summary>
        /// Fills the model from the service defaults for model.Type. Each expiry is counted from
        /// the service's CurrentDate, not from the web server's clock. For example, with ExpiryDays
        /// 30 the expiry date is CurrentDate plus 30 days. A non-expiring default leaves the date
        /// null, which IssueLicense sends as "None".
        /// </summary>
        private void LoadLicenseDefaults(LicenseModel model, LicenseServiceSoapClient client, bool includingFields)
        {
            // can't just clear everything, as we might be pre-populating with values from an existing license.
            ModelState.Clear();

            var defaults = client.GetLicenseDefaults(model.Type);
            model.ExpiryDate = null;
            model.MaintenanceExpiry = null;

            // The date stays null when the type never expires, so the form shows no expiry.
            if (!defaults.NonExpiring)
            {
                model.ExpiryDate = defaults.CurrentDate.AddDays(defaults.ExpiryDays);
            }
            if (!defaults.NonExpiringMaintenance)
            {
                model.MaintenanceExpiry = defaults.CurrentDate.AddDays(defaults.MaintenanceDays);
            }

            // A default of zero or fewer users is shown as 1 so the number field holds a usable
            // value, while UnlimitedUsers keeps the unlimited meaning.
            model.UnlimitedUsers = defaults.UnlimitedUsers;
            model.Users = defaults.Users;

            if (model.Users <= 0)
            {
                model.Users = 1;
            }

            // Starts with no auth-server restriction. UpdateModelFromFields can change this when
            // the defaults carry #AUTH_SERVER fields.
            model.AllAuthServers = true;

            if (includingFields)
            {
                // This replaces Restrictions, Modules and ExtraFields and may set URLs, contact,
                // days and auth servers from the default fields.
                UpdateModelFromFields(model, defaults.FieldNames, defaults.FieldValues);
            }
        }

        /// <summary>
        /// Turns the model into the service's flat arguments. Dates, expiry and users become
        /// strings, and every optional setting becomes a name/value pair. Each Add to extraFields
        /// is matched by exactly one Add to extraValues, so entries at the same index belong
        /// together; the #CAPABILITIES lookup below depends on this. On success the PAK is shown.
        /// On a service failure or an exception, the error goes into ModelState and the form is
        /// shown again with the type list repopulated.
        /// </summary>
        private ActionResult IssueLicense(LicenseModel model, LicenseServiceSoapClient client)
        {
            try
            {
                // The current user's company is passed as the issuing company argument of the
                // service call.
                var company = (Profile["Company"] as string) ?? "";

                // Only the value 2 is set here, for auth-server restriction. While it stays 0, no
                // #CAPABILITIES pair is added or changed.
                int capabilities = 0;
                string expiryDate = "None";
                string maintenanceDate = "None";
                string users = "Unlimited";

                if (model.ExpiryDate != null)
                {
                    // A null date keeps the text "None". A set date is formatted as day,
                    // abbreviated month name and four-digit year.
                    expiryDate = string.Format("{0:dd-MMM-yyyy}", model.ExpiryDate);
                }

                if (model.MaintenanceExpiry != null)
                {
                    maintenanceDate = string.Format("{0:dd-MMM-yyyy}", model.MaintenanceExpiry);
                }

                // The user count is sent as text, and as "Unlimited" when UnlimitedUsers is true.
                if (model.UnlimitedUsers == false)
                {
                    users = model.Users.ToString();
                }

                var extraFields = new ArrayOfString();
                var extraValues = new ArrayOfString();

                // Each selected module adds its own #MODULE pair, so duplicates in Modules are
                // sent as duplicates.
                if (model.Modules != null)
                {
                    foreach (var module in model.Modules)
                    {
                        extraFields.Add("#MODULE");
                        extraValues.Add(module);
                    }
                }
                // The dictionary key is the module's limit prefix, and it becomes part of each
                // #MAX_ field name.
                if (model.Restrictions != null)
                {
                    foreach (var module in model.Restrictions.Keys)
                    {
                        var restrictions = model.Restrictions[module];
                        AppendExtraFieldsForRestrictions(module, restrictions, extraFields, extraValues);
                    }
                }
                if (model.GlobalRestrictions != null)
                {
                    // Global limits use the "SEM" prefix. UpdateModelFromFields moves a "SEM"
                    // entry back into GlobalRestrictions when fields are read.
                    AppendExtraFieldsForRestrictions("SEM", model.GlobalRestrictions, extraFields, extraValues);
                }
                if (!string.IsNullOrEmpty(model.Contact))
                {
                    extraFields.Add("#CONTACT");
                    extraValues.Add(model.Contact);
                }
                if (!string.IsNullOrEmpty(model.BuyNowURL))
                {
                    extraFields.Add("#URL_BUYNOW");
                    extraValues.Add(model.BuyNowURL);
                }
                if (!string.IsNullOrEmpty(model.UpgradeURL))
                {
                    extraFields.Add("#URL_PROMPT");
                    extraValues.Add(model.UpgradeURL);
                }
                if (model.WarningDays != null)
                {
                    extraFields.Add("#WARNING_DAYS");
                    extraValues.Add(model.WarningDays.ToString());
                }
                if (model.GraceDays != null)
                {
                    extraFields.Add("#GRACE_DAYS");
                    extraValues.Add(model.GraceDays.ToString());
                }
                if (model.ProxyServers != null)
                {
                    extraFields.Add("#MAX_SEM_PROXY_SERVERS");
                    extraValues.Add(model.ProxyServers.ToString());
                }
                // Restricting to specific authorization servers needs at least one server.
                // Otherwise the form comes back with an error before anything is sent.
                if (!model.AllAuthServers)
                {
                    capabilities = 2; // server IP restrictions.

                    if (model.AuthServerList == null || model.AuthServerList.Count == 0)
                    {
                        ModelState.AddModelError(string.Empty, "One or more valid Authorization Server IDs are required.");
                        return IssueFormForType(model);
                    }

                    foreach (var server in model.AuthServerList)
                    {
                        extraFields.Add("#AUTH_SERVER");

                        // A server with an empty description is sent as its ID alone. Otherwise it
                        // is sent as "ID (description)", for example "SRV1 (main)".
                        if (server.Value == "")
                        {
                            extraValues.Add(server.Key);
                        }
                        else
                        {
                            extraValues.Add(string.Format("{0} ({1})", server.Key, server.Value));
                        }
                    }
                }
                if (model.EffectiveDate != null)
                {
                    extraFields.Add("#EFFECTIVE");
                    // The effective date is sent upper-cased in the same day-month-year pattern.
                    extraValues.Add(string.Format("{0:dd-MMM-yyyy}", model.EffectiveDate.Value).ToUpperInvariant());
                }
                // Free-form fields go after all the known ones, and a null value is sent as "".
                if (model.ExtraFields != null)
                {
                    foreach (var field in model.ExtraFields)
                    {
                        extraFields.Add(field.Name);
                        extraValues.Add(field.Value ?? "");
                    }
                }

                // If the free-form fields already contain #CAPABILITIES, the first one is kept
                // only when it parses as an integer at least as large as the required value. For
                // example, "1" or "abc" becomes "2", while "3" stays. When none exists, a new pair
                // is appended.
                if (capabilities > 0)
                {
                    int capIndex = extraFields.IndexOf("#CAPABILITIES");
                    if (capIndex >= 0)
                    {
                        int existingCaps = 0;
                        if (!Int32.TryParse(extraValues[capIndex], out existingCaps) || existingCaps < capabilities)
                        {
                            extraValues[capIndex] = capabilities.ToString();
                        }
                    }
                    else
                    {
                        extraFields.Add("#CAPABILITIES");
                        extraValues.Add(capabilities.ToString());
                    }
                }

                // Any type whose name contains "Test" stops here with an error and never reaches
                // the service.
                if (model.Type.Contains("Test"))
                {
                    ModelState.AddModelError(string.Empty, "This is a test license request - bailing out.");
                    return IssueFormForType(model);
                }

                // Customer details, issuing company and the string values are passed by position,
                // followed by the two parallel arrays.
                var result = client.IssueLicenseWithFields(model.Type, model.IssuedTo.Company, model.IssuedTo.City, model.IssuedTo.Country, model.IssuedTo.Zip, company,
                    expiryDate, maintenanceDate, users, extraFields, extraValues);
                // The returned bytes are read as UTF-8. The text is the PAK on success and the
                // error message on failure.
                var resultData = Encoding.UTF8.GetString(result.Data);

                if (result.Status)
                {
                    // The serial number can be null when the PAK has no well-formed serial line.
                    string serial = ExtractSerialNumber(resultData);

                    // Records the issue against the signed-in user's name, the serial, the type
                    // and the customer company.
                    Audit.LicenseIssued(Membership.GetUser().UserName, serial, model.Type, model.IssuedTo.Company);

                    LicensePAKModel pak = new LicensePAKModel { LicensePAK = resultData, SerialNumber = serial };
                    return View("LicensePAK", pak);
                }
                else
                {
                    ModelState.AddModelError(string.Empty, resultData);
                }
            }
            catch (Exception ex)
            {
                // The exception itself is added as a model error, so the form stays usable instead
                // of failing the request.
                ModelState.AddModelError(string.Empty, ex);
            }

            // The type list is rebuilt before the form is shown again after a failure.
            PopulateLicenseTypes(model, client);
            return IssueFormForType(model);
        }

        /// <summary>
        /// WCF serialization flips out if it encounters a non-string value in the array, so we can't just add the 
        /// full Restrictions object.
        /// </summary>
        /// <param name="prefix">SEM, UNIX, etc.</param>
        /// <param name="restrictions"></param>
        /// <param name="extraFields"></param>
        /// <param name="extraValues"></param>
        private static void AppendExtraFieldsForRestrictions(string prefix, Restrictions restrictions,
            ArrayOfString extraFields, ArrayOfString extraValues)
        {
            // Each limit that has a value adds one pair named from the prefix. For example, prefix
            // "UNIX" with Agents 5 gives "#MAX_UNIX_SERVERS" = "5". These are the same names that
            // ParseRestrictionField maps back: SERVERS to Agents, OPENVMS_AGENTS to VMSAgents, and
            // so on.
            if (restrictions.Accounts != null)
            {
                extraFields.Add(string.Format("#MAX_{0}_ACCOUNTS", prefix));
                extraValues.Add(restrictions.Accounts.Value.ToString());
            }
            if (restrictions.Agents != null)
            {
                extraFields.Add(string.Format("#MAX_{0}_SERVERS", prefix));
                extraValues.Add(restrictions.Agents.Value.ToString());
            }
            if (restrictions.UnixAgents != null)
            {
                extraFields.Add(string.Format("#MAX_{0}_UNIX_AGENTS", prefix));
                extraValues.Add(restrictions.UnixAgents.Value.ToString());
            }
            if (restrictions.VMSAgents != null)
            {
                extraFields.Add(string.Format("#MAX_{0}_OPENVMS_AGENTS", prefix));
                extraValues.Add(restrictions.VMSAgents.Value.ToString());
            }
            if (restrictions.WindowsAgents != null)
            {
                extraFields.Add(string.Format("#MAX_{0}_WINDOWS_SERVER_AGENTS", prefix));
                extraValues.Add(restrictions.WindowsAgents.Value.ToString());
            }
        }

        /// <summary>
        /// Chooses the view from case-sensitive substrings of model.Type, tested in order: "Access
        /// Gateway", then "Custom SEM", then every other type. Before returning, it sets the Can*
        /// flags and the AllAuthServers flag that the custom and predefined views read.
        /// </summary>
        private ActionResult IssueFormForType(LicenseModel model)
        {
            if (model.Type.Contains("Access Gateway"))
            {
                return View("IssueGateway", model);
            }
            else if (model.Type.Contains("Custom SEM"))
            {
                if (model.GlobalRestrictions == null)
                {
                    model.GlobalRestrictions = new Restrictions();
                }
                // Global limits offer only the per-platform agent counts. The account and server
                // totals are set per module.
                model.GlobalRestrictions.CanLimitAccounts = false;
                model.GlobalRestrictions.CanLimitAgents = false;
                model.GlobalRestrictions.CanLimitPlatformAgents = true;
                // Module flags, extra fields and auth-server settings are only set when
                // Restrictions already exists, which UpdateModelFromFields always ensures.
                if (model.Restrictions != null)
                {
                    // Every existing restriction prefix starts as unknown, and each is removed
                    // once a selected module with that LimitPrefix is found.
                    var unknownModules = new HashSet<string>(model.Restrictions.Keys);

                    foreach (var module in model.Modules ?? new string[] { })
                    {
                        // Selected module names are matched to configured modules by exact name. A
                        // prefix with no entry yet gets a new empty Restrictions.
                        foreach (var moduleInfo in GetAllModules().Where(m => m.Name == module))
                        {
                            if (!model.Restrictions.ContainsKey(moduleInfo.LimitPrefix))
                            {
                                model.Restrictions[moduleInfo.LimitPrefix] = new Restrictions();
                            }
                            // The flags are ORed, so a flag already set true when a field was
                            // parsed stays true, and module config can only add more.
                            model.Restrictions[moduleInfo.LimitPrefix].CanLimitAccounts |= moduleInfo.CanLimitAccounts;
                            model.Restrictions[moduleInfo.LimitPrefix].CanLimitAgents |= moduleInfo.CanLimitAgents;
                            model.Restrictions[moduleInfo.LimitPrefix].CanLimitPlatformAgents |= moduleInfo.CanLimitPlatformAgents;

                            unknownModules.Remove(moduleInfo.LimitPrefix);
                        }
                    }

                    foreach (var prefix in unknownModules)
                    {
                        // force including any unknown modules.
                        model.Restrictions[prefix].CanLimitAccounts = true;
                        // Prefixes with no selected module get their account and server limits
                        // shown so the values read from fields stay visible and can be edited.
                        model.Restrictions[prefix].CanLimitAgents = true;
                    }

                    if (model.ExtraFields == null)
                    {
                        model.ExtraFields = new ExtraField[] { };
                    }

                    if (model.AuthServerList == null)
                    {
                        model.AllAuthServers = true;
                        model.AuthServerList = new Dictionary<string, string>();
                    }
                    else
                    {
                        // AllAuthServers is true exactly when the list is empty.
                        model.AllAuthServers = model.AuthServerList.Count == 0;
                    }
                }
                return View("IssueCustomSEM", model);
            }

            // Predefined forms get the same auth-server flag rule as the custom form.
            if (model.AuthServerList != null)
            {
                model.AllAuthServers = model.AuthServerList.Count == 0;
            }
            else
            {
                model.AllAuthServers = true;
            }
            return View("IssuePredefined", model);
        }



        /// <summary>
        /// Shows an empty search form. The type list is filtered as for issuing, and
        /// ViewBag.SuperUser tells the view whether the user is a superuser.
        /// </summary>
        public ActionResult Search()
        {
            var model = new SearchModel();
            var client = new LicenseServiceSoapClient();
            client.SetClientCredentials();

            PopulateLicenseTypes(model, client);
            ViewBag.SuperUser = User.IsInRole("Superuser");
            return View("SearchForm", model);
        }


        /// <summary>
        /// Non-superusers always search as their own company's reseller, whatever reseller value
        /// was posted. Page is 1-based and defaults to 1. For example, page 3 gives pageNum 2, so
        /// the service skips 20 results and returns up to 10.
        /// </summary>
        [HttpPost]
        public ActionResult Search(SearchResultsModel model, int? page)
        {
            // default, common case.
            var client = new LicenseServiceReportingSoapClient();
            client.SetClientCredentials();

            if (!User.IsInRole("Superuser"))
            {
                var company = Profile["Company"] as string;

                // the user must have access, since we've already have an action filter that
                // enforces this.
                if (string.IsNullOrEmpty(company))
                {
                    // A non-superuser without a company is sent home instead of searching with no
                    // reseller limit.
                    return RedirectToAction("Index", "Home");
                }

                model.Reseller = company;
            }

            int pageNum = (page ?? 1) - 1;
            int pageSize = 10;
            var result = client.SearchIssuedLicenses(pageNum * pageSize, pageSize,
                model.IssuedTo.Company, model.IssuedTo.City, model.IssuedTo.Country, model.IssuedTo.Zip,
                model.Reseller, model.Serial, model.Type, model.IssuedAfter, model.IssuedBefore);
            // A failed search shows the service message on the search form.
            if (!result.Status)
            {
                ModelState.AddModelError("", result.Message);
                return View("SearchForm", model);
            }

            // Created must match the day-month-year pattern exactly under the invariant culture,
            // or ParseExact throws.
            var searchResults = result.Results
                .Select(license => new
                {
                    license = license,
                    issued = DateTime.ParseExact(license.Created, "dd-MMM-yyyy",
                        DateTimeFormatInfo.InvariantInfo)
                })
                .Select(a => new SearchModel
                {
                    Serial = a.license.SerialNumber,
                    Type = a.license.Type,
                    Reseller = a.license.Reseller,
                    IssuedTo = a.license.LicencedTo.AsOptionalModel(),
                    Issued = a.issued
                });

            ViewBag.SuperUser = User.IsInRole("Superuser");
            // Range shown as 1-based: FirstReturned 20 with 10 results gives First 21 and Last 30.
            ViewBag.First = result.FirstReturned + 1;
            ViewBag.Last = result.FirstReturned + result.Results.Count();
            ViewBag.Total = result.TotalFound;
            // StaticPagedList wraps this single page together with the total count, so the pager
            // can render every page link. Its page number is 1-based again.
            model.Results = new StaticPagedList<SearchModel>(searchResults, pageNum + 1, pageSize, result.TotalFound);
            return View("SearchResults", model);
        }

        /// <summary>
        /// Gets an existing license for the given serial and the user's company. With file "save"
        /// it is downloaded as a text file; otherwise it is shown. A failure shows the service
        /// message on the Error view.
        /// </summary>
        [HttpGet]
        public ActionResult Retrieve(string id, string file = "")
        {
            var client = new LicenseServiceSoapClient();
            client.SetClientCredentials();

            var company = Profile["Company"] as string;

            if (string.IsNullOrEmpty(company))
            {
                return RedirectToAction("Index", "Home");
            }

            var result = client.RetrieveExistingLicense(id, company);
            var resultData = Encoding.UTF8.GetString(result.Data);

            if (result.Status)
            {
                if (file == "save")
                {
                    return File(result.Data, "text/plain", "License PAK.txt");
                }

                LicensePAKModel pak = new LicensePAKModel{ LicensePAK = resultData, SerialNumber = id };
                return View("LicensePAK", pak);
            }
            else
            {
                ViewBag.Error = resultData;
            }

            return View("Error");
        }

        /// <summary>
        /// Rebuilds an issue form from a stored license request. In the stored counts, -2 means
        /// "use the type default", -1 means non-expiring or unlimited, and positive values are days
        /// or users. Dates are counted from the service's CurrentDate.
        /// </summary>
        public ActionResult Reissue(string id)
        {
            var client = new LicenseServiceSoapClient();
            client.SetClientCredentials();

            var company = (Profile["Company"] as string) ?? "";

            var result = client.GetLicenseRequestDetails(id, company);

            if (!result.Success)
            {
                ViewBag.Error = result.Error;
                return View("Error");
            }

            var defaults = client.GetLicenseDefaults(result.LicenseType);

            // WCF doesn't support nullable value types, so some of the defaults need setting.
            if (result.ExpiryDays == -2) /* sentinel value */
            {
                // For example, ExpiryDays -2 on a type with a 365-day default becomes 365, and on
                // a non-expiring type it becomes -1.
                result.ExpiryDays = defaults.NonExpiring ? -1 : defaults.ExpiryDays;
            }

            if (result.MaintenanceExpiryDays == -2) /* sentinel value */
            {
                result.MaintenanceExpiryDays = defaults.NonExpiringMaintenance ? -1 : defaults.MaintenanceDays;
            }

            if (result.Users == -2) /* sentinel value */
            {
                result.Users = defaults.UnlimitedUsers ? -1 : defaults.Users;
            }

            var model = new LicenseModel();
            model.IssuedTo = new RequiredIssuedToModel();
            model.IssuedTo.Company = result.CustomerName;
            model.IssuedTo.City = result.CustomerCity;
            model.IssuedTo.Country = result.CustomerCountry;
            model.IssuedTo.Zip = result.CustomerZip;
            model.Type = result.LicenseType;

            model.ExpiryDate = null;
            model.MaintenanceExpiry = null;

            // Only positive day counts produce a date, so both -1 and 0 leave the expiry empty.
            if (result.ExpiryDays > 0)
            {
                model.ExpiryDate = defaults.CurrentDate.AddDays(result.ExpiryDays);
            }
            if (result.MaintenanceExpiryDays > 0)
            {
                model.MaintenanceExpiry = defaults.CurrentDate.AddDays(result.MaintenanceExpiryDays);
            }

            // A count of -1 marks unlimited users, and the shown count then drops to 1 through the
            // check below.
            model.UnlimitedUsers = result.Users < 0;
            model.Users = result.Users;

            if (model.Users <= 0)
            {
                model.Users = 1;
            }

            // The stored extra fields restore modules, restrictions, URLs and other settings
            // before the matching form is chosen.
            UpdateModelFromFields(model, result.ExtraFieldNames, result.ExtraFieldValues);

            return IssueFormForType(model);
        }

        [HttpGet]
        public ActionResult Import()
        {
            return View("ImportPAK");
        }

        /// <summary>
        /// Imports a PAK from an uploaded file or from pasted text, with the file replacing any
        /// pasted text. The product, edition and options header decide the type, only base licenses
        /// are accepted, and the "Licenced to" line must hold exactly four comma-separated parts.
        /// Defaults for the type are loaded, the PAK's user count replaces the default, and only
        /// custom SEM licenses carry over their extra fields.
        /// </summary>
        [HttpPost]
        public ActionResult Import(LicensePAKModel model, HttpPostedFileBase file)
        {
            if (!ModelState.IsValid)
            {
                return View("ImportPAK");
            }

            if (file != null)
            {
                byte[] content = new byte[file.ContentLength];
                file.InputStream.Read(content, 0, file.ContentLength);
                model.LicensePAK = Encoding.UTF8.GetString(content);
            }

            var fields = new Dictionary<string, string>();
            var extraFields = new List<ExtraField>();
            ParseLicensePAK(model, fields, extraFields);

            var licenseModel = new LicenseModel();
            licenseModel.IssuedTo = new RequiredIssuedToModel();

            var client = new LicenseServiceSoapClient();
            client.SetClientCredentials();

            int format = 0;
            // A missing or non-numeric Format is treated as 0.
            Int32.TryParse(fields.GetOrNull("Format") ?? "0", out format);
            var product = fields.GetOrEmpty("Product");

            // Product names are compared exactly.
            if (product == "Jalremex Access Gateway")
            {
                licenseModel.Type = "Access Gateway";
                licenseModel.InstallationID = extraFields.Where(ef => ef.Name == "#INSTALLATION_ID").Select(ef => ef.Value)
                    .DefaultIfEmpty(null).FirstOrDefault();
            }
            else if (product == "JALREMEX Enterprise Manager")
            {
                // An #EDITION field must name a type the service currently reports as valid, or
                // the import stops.
                var edition = extraFields.Where(ef => ef.Name == "#EDITION").Select(ef => ef.Value)
                    .DefaultIfEmpty(null).FirstOrDefault();
                if (edition != null)
                {
                    var editions = client.ValidLicenseTypes();
                    if (editions.Contains(edition))
                    {
                        licenseModel.Type = edition;
                    }
                    else
                    {
                        ViewBag.Error = "The provided License PAK could not be imported, as it does not " +
                            "correspond to a recognised product edition.";
                        return View("Error");
                    }
                }
                else if (fields.GetOrEmpty("Options").Contains("Trial"))
                {
                    licenseModel.Type = "Extended SEM trial license";
                }
                else
                {
                    // This spelling has a capital "L". IssueFormForType still picks the custom
                    // form through its "Custom SEM" substring, and the exact comparison further
                    // down must use the same spelling.
                    licenseModel.Type = "Custom SEM License";
                }
            }
            else if (product == "Jalremex Self-Service Password Reset")
            {
                licenseModel.Type = "Password Reset";
            }

            // An unrecognised product leaves Type null.
            if (licenseModel.Type == null)
            {
                ViewBag.Error = "The provided License PAK could not be imported, as it does not " +
                    "correspond to a recognised product.";
                return View("Error");
            }

            // Only base licenses can be imported. A missing Type header gives "" and is rejected.
            if (fields.GetOrEmpty("Type") != "Base")
            {
                ViewBag.Error = string.Format("The provided License PAK could not be imported, as it is not a base license for {0}.", product);
                return View("Error");
            }

            // Both spellings of the customer header are accepted, and "Licenced to" is tried
            // first.
            var customer = fields.GetOrNull("Licenced to") ?? fields.GetOrNull("Licensed to") ?? "";
            var customerParts = customer.Split(',');
            // The order is company, city, zip, country. A comma inside any part gives more than
            // four parts and rejects the PAK.
            if (customerParts.Length == 4)
            {
                licenseModel.IssuedTo.Company = customerParts[0];
                licenseModel.IssuedTo.City = customerParts[1];
                licenseModel.IssuedTo.Zip = customerParts[2];
                licenseModel.IssuedTo.Country = customerParts[3];
            }
            else
            {
                ViewBag.Error = "The provided License PAK could not be imported, as it did not contain valid customer details.";
                return View("Error");
            }

            // Defaults are loaded before the PAK's user count is read, so the count from the PAK
            // replaces the default.
            LoadLicenseDefaults(licenseModel, client, false);

            int noOfUsers = 0;
            var userStr = fields.GetOrNull("Users");
            // Formats below 2 keep the user count in an #UNITS extra field instead of the Users
            // header.
            if (format < 2)
            {
                userStr = extraFields.Where(ef => ef.Name == "#UNITS").Select(ef => ef.Value)
                    .DefaultIfEmpty(null).FirstOrDefault();
            }
            // A missing, non-numeric or non-positive count is treated as unlimited users.
            if (userStr != null && Int32.TryParse(userStr, out noOfUsers) && noOfUsers > 0)
            {
                licenseModel.UnlimitedUsers = false;
                licenseModel.Users = noOfUsers;
            }
            else
            {
                licenseModel.UnlimitedUsers = true;
            }

            if (licenseModel.Type == "Custom SEM License")
            {
                UpdateModelFromFields(licenseModel, extraFields.Select(ef => ef.Name), extraFields.Select(ef => ef.Value));
            }

            return IssueFormForType(licenseModel);
        }

        /// <summary>
        /// Reads lines of the form "#Key: value". The key is the text between the "#" and the first
        /// colon, and a repeated key keeps its last value. "#Value:" lines hold extra fields: the
        /// first whitespace-separated word is the name and the rest is the value. For example,
        /// "#Value: #MODULE Reports" gives name "#MODULE" and value "Reports". Blank lines,
        /// including those left between CR and LF, are skipped because they do not start with "#".
        /// </summary>
        private static void ParseLicensePAK(LicensePAKModel model, Dictionary<string, string> dict, List<ExtraField> extraFields)
        {
            string pak = model.LicensePAK;
            foreach (var l in pak.Split('\r', '\n'))
            {
                string line = l.Trim();
                if (line.StartsWith("#"))
                {
                    int index = line.IndexOf(':');
                    if (index != -1)
                    {
                        string key = line.Substring(1, index - 1);
                        string value = line.Substring(index + 1).Trim();
                        if (key == "Value")
                        {
                            // An empty separator array makes Split break on whitespace.
                            string fieldName = value.Split(new char[] { }).First();
                            extraFields.Add(
                                new ExtraField
                                {
                                    Name = fieldName,
                                    Value = value.Substring(fieldName.Length).Trim()
                                });
                        }
                        else
                        {
                            dict[key] = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds modules, restrictions and settings from parallel name and value sequences. Zip
        /// pairs them by position and stops at the shorter one. Names are upper-cased before
        /// matching. Known fields set model properties. Fields that are unrecognised, or whose
        /// numbers do not parse, are kept in ExtraFields so they are sent again on issue.
        /// Restrictions is replaced, while AuthServerList is only created when it is null.
        /// </summary>
        private static void UpdateModelFromFields(LicenseModel model, IEnumerable<string> FieldNames, IEnumerable<string> FieldValues)
        {
            var modules = new List<string>();
            var unknownFields = new List<ExtraField>();
            model.Restrictions = new Dictionary<string, Restrictions>();
            model.AllAuthServers = true;

            var fields = FieldNames.Zip(FieldValues, (a, b) => new { Name = a.ToUpperInvariant(), Value = b });

            foreach (var field in fields)
            {
                bool matched = true;
                if (field.Name == "#MODULE")
                {
                    modules.Add(field.Value);
                }
                else if (field.Name == "#URL_BUYNOW")
                {
                    model.BuyNowURL = field.Value;
                }
                else if (field.Name == "#URL_PROMPT")
                {
                    model.UpgradeURL = field.Value;
                }
                else if (field.Name == "#CONTACT")
                {
                    model.Contact = field.Value;
                }
                else if (field.Name == "#WARNING_DAYS")
                {
                    int v;
                    matched = Int32.TryParse(field.Value, out v);
                    // A value that does not parse leaves the property null and keeps the raw field
                    // as an extra field.
                    model.WarningDays = matched ? (int?)v : null;
                }
                else if (field.Name == "#GRACE_DAYS")
                {
                    int v;
                    matched = Int32.TryParse(field.Value, out v);
                    model.GraceDays = matched ? (int?)v : null;
                }
                else if (field.Name == "#MAX_SEM_PROXY_SERVERS")
                {
                    int v;
                    matched = Int32.TryParse(field.Value, out v);
                    model.ProxyServers = matched ? (int?)v : null;
                }
                else if (field.Name.StartsWith("#MAX_"))
                {
                    // Any other #MAX_ name goes here. #MAX_SEM_PROXY_SERVERS is matched above
                    // first, so it never reaches this branch.
                    matched = ParseRestrictionField(model, field.Name, field.Value);
                }
                else if (field.Name == "#AUTH_SERVER")
                {
                    var fieldVal = field.Value.Trim();
                    var serverName = fieldVal;
                    var serverValue = "";
                    // The ID is split from its description at the first space. For example, "SRV1
                    // (main)" gives the ID "SRV1" and the description "(main)". Text with no space
                    // is an ID with an empty description.
                    var spacePos = fieldVal.IndexOf(' ');
                    if (spacePos > 0)
                    {
                        serverValue = fieldVal.Substring(spacePos).Trim();
                        serverName = fieldVal.Substring(0, spacePos);
                    }

                    if (model.AuthServerList == null)
                    {
                        model.AuthServerList = new Dictionary<string, string>();
                        model.AllAuthServers = false;
                    }
                    model.AuthServerList[serverName] = serverValue;
                }
                else if (field.Name == "#EFFECTIVE")
                {
                    DateTime effective;
                    // A date that does not parse is dropped, but the field still counts as
                    // matched, so it is not kept as an extra field.
                    if (DateTime.TryParseExact(field.Value, "dd-MMM-yyyy",
                        DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out effective))
                    {
                        model.EffectiveDate = effective;
                    }
                }
                else if (field.Name == "#DISTRIBUTOR" ||
                         field.Name == "#UNITS" ||
                         field.Name == "#SERIAL_NUMBER")
                {
                    // sent separately / ignored.
                }
                else
                {
                    matched = false;
                }

                // matched starts true and is cleared only by a failed parse or an unrecognised
                // name.
                if (!matched)
                {
                    unknownFields.Add(new ExtraField
                    {
                        Name = field.Name,
                        Value = field.Value
                    });
                }
            }

            model.ExtraFields = unknownFields.ToArray();
            model.Modules = modules.ToArray();

            // The "SEM" prefix holds the global limits, so it moves out of the per-module
            // dictionary.
            if (model.Restrictions.ContainsKey("SEM"))
            {
                model.GlobalRestrictions = model.Restrictions["SEM"];
                model.Restrictions.Remove("SEM");
            }
        }

        /// <summary>
        /// Splits a #MAX_ name into a module, taken up to the first underscore, and a limit kind
        /// made of the rest. For example, "#MAX_UNIX_WINDOWS_SERVER_AGENTS" gives module "UNIX" and
        /// kind "WINDOWS_SERVER_AGENTS". It returns false for a non-integer value, before any entry
        /// is created. An unknown kind also returns false, but only after the module's entry has
        /// been added.
        /// </summary>
        private static bool ParseRestrictionField(LicenseModel model, string fieldName, string fieldValue)
        {
            string fieldSpecifier = fieldName.Substring("#MAX_".Length);
            string module = new string(fieldSpecifier.TakeWhile(c => c != '_').ToArray());
            string restrictionKind = fieldSpecifier.Substring(module.Length).Trim('_');

            int value = 0;
            if (!Int32.TryParse(fieldValue, out value))
            {
                return false;
            }

            if (!model.Restrictions.ContainsKey(module))
            {
                model.Restrictions[module] = new Restrictions();
            }

            var restrictions = model.Restrictions[module];
            switch (restrictionKind)
            {
                case "ACCOUNTS":
                    restrictions.Accounts = value;
                    restrictions.CanLimitAccounts = true;
                    return true;

                case "SERVERS":
                    restrictions.Agents = value;
                    restrictions.CanLimitAgents = true;
                    return true;

                case "UNIX_AGENTS":
                    restrictions.UnixAgents = value;
                    restrictions.CanLimitPlatformAgents = true;
                    return true;

                case "OPENVMS_AGENTS":
                    restrictions.VMSAgents = value;
                    restrictions.CanLimitPlatformAgents = true;
                    return true;

                case "WINDOWS_SERVER_AGENTS":
                    restrictions.WindowsAgents = value;
                    restrictions.CanLimitPlatformAgents = true;
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Looks for the first line containing both "#Value:" and "#SERIAL_NUMBER". The line must
        /// split on spaces into exactly three words, such as "#Value:", "#SERIAL_NUMBER" and the
        /// serial, and the third word is returned. Anything else gives null.
        /// </summary>
        private static string ExtractSerialNumber(string resultData)
        {
            var lines = resultData.Split('\r', '\n');
            var serialLine = lines.Where(l => l.Contains("#Value:")).Where(l => l.Contains("#SERIAL_NUMBER"))
                .FirstOrDefault();
            if (serialLine != null)
            {
                var serialParts = serialLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (serialParts.Length == 3)
                {
                    serialLine = serialParts[2];
                }
                else
                {
                    serialLine = null;
                }
            }
            return serialLine;
        }

        /// <summary>
        /// ToList loads the modules before the context is disposed at the end of the using block.
        /// The config is queried again on every call.
        /// </summary>
        private IEnumerable<Module> GetAllModules()
        {
            using (var config = new ConfigContext())
            {
                return config.Modules.ToList();
            }
        }

        #region AJAX actions

        /// <summary>
        /// Returns, as JSON, the configured modules not yet selected on the form. Names are
        /// compared ignoring case, and a null selection is treated as empty.
        /// </summary>
        [HttpPost]
        public ActionResult GetAvailableModules(LicenseModel model)
        {
            if (model.Modules == null)
            {
                model.Modules = new string[0];
            }

            var result = new AvailableModulesModel();
            result.Modules = GetAllModules().Where(m => !model.Modules.Contains(m.Name, StringComparer.InvariantCultureIgnoreCase));
            return Json(result);
        }

        /// <summary>
        /// Builds a one-module model so the restrictions partial can render a new block. The prefix
        /// is upper-cased to match the upper-cased field names that parsing produces.
        /// </summary>
        [HttpPost]
        public ActionResult GetNewRestrictions(string module, string prefix, bool includeAccounts, bool includeAgents, bool includePlatformAgents)
        {
            var model = new LicenseModel();
            
            prefix = prefix.ToUpperInvariant();
            var restrictions = new Restrictions();
            restrictions.CanLimitAccounts = includeAccounts;
            restrictions.CanLimitAgents = includeAgents;
            restrictions.CanLimitPlatformAgents = includePlatformAgents;

            model.Modules = new string[] { module };
            model.Restrictions = new Dictionary<string, Restrictions>();
            model.Restrictions[prefix] = restrictions;

            return PartialView("_IssueRestrictionsBlockPartial", model);
        }

        #endregion
    }
}
