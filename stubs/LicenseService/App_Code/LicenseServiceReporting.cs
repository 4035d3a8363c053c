// Stand-in for the license issuer's LicenseServiceReporting SOAP service (not available here):
// searches the stand-in's store of issued licenses.
using System;
using System.Globalization;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;

public class IssuedLicense
{
    public string SerialNumber;
    public string Type;
    public string Reseller;
    public string LicencedTo;
    public string Created;
}

public class SearchResult
{
    public bool Status;
    public string Message;
    public IssuedLicense[] Results;
    public int FirstReturned;
    public int TotalFound;
}

[WebService(Namespace = "https://services.jalremex.com/")]
public class LicenseServiceReporting : WebService
{
    [WebMethod]
    [SoapDocumentMethod("https://services.licensing.example/SearchIssuedLicenses")]
    public SearchResult SearchIssuedLicenses(int First, int Count, string CustomerName, string CustomerCity, string CustomerCountry,
        string CustomerZip, string Reseller, string SerialNumber, string LicenseType, string IssuedAfter, string IssuedBefore)
    {
        DateTime after, before;
        if (!ReadDate(IssuedAfter, DateTime.MinValue, out after) || !ReadDate(IssuedBefore, DateTime.MaxValue, out before))
        {
            return new SearchResult { Status = false, Message = "The issue dates could not be read: use dd-MMM-yyyy." };
        }

        var found = LicenseStore.Load()
            .Where(l => Matches(l.CustomerName, CustomerName) && Matches(l.CustomerCity, CustomerCity)
                && Matches(l.CustomerCountry, CustomerCountry) && Matches(l.CustomerZip, CustomerZip)
                && (string.IsNullOrEmpty(Reseller) || l.Reseller == Reseller)
                && Matches(l.SerialNumber, SerialNumber) && Matches(l.LicenseType, LicenseType)
                && l.Issued >= after && l.Issued <= before)
            .ToList();

        return new SearchResult
        {
            Status = true,
            Results = found.Skip(First).Take(Count).Select(l => new IssuedLicense
            {
                SerialNumber = l.SerialNumber,
                Type = l.LicenseType,
                Reseller = l.Reseller,
                LicencedTo = l.LicencedTo,
                Created = LicenseStore.FormatDate(l.Issued)
            }).ToArray(),
            FirstReturned = First,
            TotalFound = found.Count
        };
    }

    private static bool Matches(string value, string criterion)
    {
        return string.IsNullOrEmpty(criterion) || (value ?? "").IndexOf(criterion, StringComparison.OrdinalIgnoreCase) >= 0;
    }

    private static bool ReadDate(string text, DateTime none, out DateTime date)
    {
        date = none;
        return string.IsNullOrEmpty(text) || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
    }
}
