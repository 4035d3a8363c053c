// Stand-in for the license issuer's LicenseService SOAP service (not available here): the operations
// that the portal calls, answered from the stand-in's license types and its store of issued licenses.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;

public class Result
{
    public bool Status;
    public byte[] Data;

    public static Result Of(bool status, string data)
    {
        return new Result { Status = status, Data = Encoding.UTF8.GetBytes(data) };
    }
}

public class LicenseDefaults
{
    public DateTime CurrentDate;
    public bool NonExpiring;
    public int ExpiryDays;
    public bool NonExpiringMaintenance;
    public int MaintenanceDays;
    public bool UnlimitedUsers;
    public int Users;
    public string[] FieldNames;
    public string[] FieldValues;
}

public class LicenseRequestDetails
{
    public bool Success;
    public string Error;
    public string LicenseType;
    public string CustomerName;
    public string CustomerCity;
    public string CustomerCountry;
    public string CustomerZip;
    public int ExpiryDays;
    public int MaintenanceExpiryDays;
    public int Users;
    public string[] ExtraFieldNames;
    public string[] ExtraFieldValues;
}

[WebService(Namespace = "https://services.jalremex.com/")]
public class LicenseService : WebService
{
    private const string Action = "https://services.licensing.example/";

    [WebMethod]
    [SoapDocumentMethod(Action + "ValidLicenseTypes")]
    public string[] ValidLicenseTypes()
    {
        return LicenseStore.Types().Select(t => t.Name).ToArray();
    }

    [WebMethod]
    [SoapDocumentMethod(Action + "GetLicenseDefaults")]
    public LicenseDefaults GetLicenseDefaults(string LicenseType)
    {
        var type = LicenseStore.FindType(LicenseType);
        if (type == null)
        {
            throw new ArgumentException("Unknown license type: " + LicenseType);
        }
        return new LicenseDefaults
        {
            CurrentDate = DateTime.Today,
            NonExpiring = type.ExpiryDays == null,
            ExpiryDays = type.ExpiryDays ?? 0,
            NonExpiringMaintenance = type.MaintenanceDays == null,
            MaintenanceDays = type.MaintenanceDays ?? 0,
            UnlimitedUsers = type.Users == null,
            Users = type.Users ?? 0,
            FieldNames = type.FieldNames,
            FieldValues = type.FieldValues
        };
    }

    [WebMethod]
    [SoapDocumentMethod(Action + "IssueLicenseWithFields")]
    public Result IssueLicenseWithFields(string LicenseType, string CustomerName, string CustomerCity, string CustomerCountry,
        string CustomerZip, string Reseller, string Expiry, string MaintenanceExpiry, string Users, string[] Fields, string[] Values)
    {
        var type = LicenseStore.FindType(LicenseType);
        if (type == null)
        {
            return Result.Of(false, "Unknown license type: " + LicenseType);
        }
        if (new[] { CustomerName, CustomerCity, CustomerCountry, CustomerZip }.Any(string.IsNullOrWhiteSpace))
        {
            return Result.Of(false, "The customer's name, city, country and ZIP code are required.");
        }
        DateTime? expiry, maintenance;
        if (!LicenseStore.TryParseDate(Expiry, out expiry) || !LicenseStore.TryParseDate(MaintenanceExpiry, out maintenance))
        {
            return Result.Of(false, "Expiry dates must be dd-MMM-yyyy or None.");
        }
        int users = 0;
        if (Users != null && Users != "Unlimited" && !int.TryParse(Users, NumberStyles.None, CultureInfo.InvariantCulture, out users))
        {
            return Result.Of(false, "Users must be a number or Unlimited.");
        }
        Fields = Fields ?? new string[0];
        Values = Values ?? new string[0];
        if (Fields.Length != Values.Length)
        {
            return Result.Of(false, "Each field needs one value.");
        }

        var license = new StoredLicense
        {
            LicenseType = type.Name,
            CustomerName = CustomerName,
            CustomerCity = CustomerCity,
            CustomerCountry = CustomerCountry,
            CustomerZip = CustomerZip,
            Reseller = Reseller,
            Expiry = expiry,
            MaintenanceExpiry = maintenance,
            Users = Users == null || Users == "Unlimited" ? (int?)null : users,
            Fields = Fields,
            Values = Values,
            Issued = DateTime.Today
        };
        LicenseStore.Add(license);
        return Result.Of(true, license.Pak);
    }

    [WebMethod]
    [SoapDocumentMethod(Action + "RetrieveExistingLicense")]
    public Result RetrieveExistingLicense(string SerialNumber, string Reseller)
    {
        string error;
        var license = LicenseStore.Find(SerialNumber, Reseller, out error);
        return license == null ? Result.Of(false, error) : Result.Of(true, license.Pak);
    }

    [WebMethod]
    [SoapDocumentMethod(Action + "GetLicenseRequestDetails")]
    public LicenseRequestDetails GetLicenseRequestDetails(string SerialNumber, string Reseller)
    {
        string error;
        var license = LicenseStore.Find(SerialNumber, Reseller, out error);
        if (license == null)
        {
            return new LicenseRequestDetails { Success = false, Error = error };
        }
        return new LicenseRequestDetails
        {
            Success = true,
            LicenseType = license.LicenseType,
            CustomerName = license.CustomerName,
            CustomerCity = license.CustomerCity,
            CustomerCountry = license.CustomerCountry,
            CustomerZip = license.CustomerZip,
            ExpiryDays = DaysFromIssue(license.Expiry, license.Issued),
            MaintenanceExpiryDays = DaysFromIssue(license.MaintenanceExpiry, license.Issued),
            Users = license.Users ?? -1,
            ExtraFieldNames = license.Fields,
            ExtraFieldValues = license.Values
        };
    }

    private static int DaysFromIssue(DateTime? date, DateTime issued)
    {
        return date == null ? -1 : (int)(date.Value - issued).TotalDays;
    }
}
