// Stand-in for the license issuer's back end (not available here): the license types of
// App_Data/LicenseTypes.txt and the licenses issued so far, kept in App_Data/Licenses.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Hosting;
using System.Xml.Serialization;

public class LicenseType
{
    public string Name;
    public int? ExpiryDays;
    public int? MaintenanceDays;
    public int? Users;
    public string[] FieldNames;
    public string[] FieldValues;
}

public class StoredLicense
{
    public string SerialNumber;
    public string LicenseType;
    public string CustomerName;
    public string CustomerCity;
    public string CustomerCountry;
    public string CustomerZip;
    public string Reseller;
    public DateTime? Expiry;
    public DateTime? MaintenanceExpiry;
    public int? Users;
    public string[] Fields;
    public string[] Values;
    public DateTime Issued;
    public string Pak;

    public string LicencedTo
    {
        get { return string.Join(",", CustomerName, CustomerCity, CustomerZip, CustomerCountry); }
    }
}

public static class LicenseStore
{
    public const string DateFormat = "dd-MMM-yyyy";
    private static readonly object sync = new object();
    private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<StoredLicense>));

    private static string DataFile(string name)
    {
        return Path.Combine(HostingEnvironment.MapPath("~/App_Data"), name);
    }

    public static List<LicenseType> Types()
    {
        var types = new List<LicenseType>();
        foreach (var line in File.ReadAllLines(DataFile("LicenseTypes.txt")))
        {
            if (line.Trim() == "" || line.StartsWith("#"))
            {
                continue;
            }
            var parts = line.Split(';').Select(p => p.Trim()).ToArray();
            var fields = parts[4].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(f => f.Split('=')).ToArray();
            types.Add(new LicenseType
            {
                Name = parts[0],
                ExpiryDays = Number(parts[1]),
                MaintenanceDays = Number(parts[2]),
                Users = Number(parts[3]),
                FieldNames = fields.Select(f => f[0]).ToArray(),
                FieldValues = fields.Select(f => f[1]).ToArray()
            });
        }
        return types;
    }

    public static LicenseType FindType(string name)
    {
        return Types().FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    private static int? Number(string text)
    {
        return text == "-" ? (int?)null : int.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>Reads "None" (null) or a dd-MMM-yyyy date; false when neither.</summary>
    public static bool TryParseDate(string text, out DateTime? date)
    {
        date = null;
        DateTime value;
        if (text == null || text == "None")
        {
            return true;
        }
        if (DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
        {
            date = value;
            return true;
        }
        return false;
    }

    public static List<StoredLicense> Load()
    {
        lock (sync)
        {
            var file = DataFile("Licenses.xml");
            if (!File.Exists(file))
            {
                return new List<StoredLicense>();
            }
            using (var stream = File.OpenRead(file))
            {
                return (List<StoredLicense>)serializer.Deserialize(stream);
            }
        }
    }

    /// <summary>Gives the license a new serial number and its License PAK, and stores it.</summary>
    public static void Add(StoredLicense license)
    {
        lock (sync)
        {
            var licenses = Load();
            license.SerialNumber = string.Format("JLX-{0:D6}", licenses.Count + 1);
            license.Pak = MakePak(license);
            licenses.Add(license);
            using (var stream = File.Create(DataFile("Licenses.xml")))
            {
                serializer.Serialize(stream, licenses);
            }
        }
    }

    public static StoredLicense Find(string serialNumber, string reseller, out string error)
    {
        var license = Load().FirstOrDefault(l => l.SerialNumber == serialNumber);
        error = null;
        if (license == null)
        {
            error = string.Format("No license with the serial number {0} has been issued.", serialNumber);
        }
        else if (license.Reseller != reseller)
        {
            error = string.Format("The license {0} was not issued by {1}.", serialNumber, reseller);
            license = null;
        }
        return license;
    }

    private static string MakePak(StoredLicense license)
    {
        var type = license.LicenseType;
        var product = "JALREMEX Enterprise Manager";
        if (type.IndexOf("Access Gateway", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            product = "Jalremex Access Gateway";
        }
        else if (type.IndexOf("Password Reset", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            product = "Jalremex Self-Service Password Reset";
        }
        bool trial = type.IndexOf("trial", StringComparison.OrdinalIgnoreCase) >= 0;
        bool custom = type.IndexOf("Custom", StringComparison.OrdinalIgnoreCase) >= 0;

        var pak = new StringBuilder();
        pak.AppendLine("#Product: " + product);
        pak.AppendLine("#Type: Base");
        pak.AppendLine("#Format: 2");
        pak.AppendLine("#Licenced to: " + license.LicencedTo);
        pak.AppendLine("#Reseller: " + license.Reseller);
        pak.AppendLine("#Users: " + (license.Users == null ? "Unlimited" : license.Users.ToString()));
        pak.AppendLine("#Expires: " + FormatDate(license.Expiry));
        pak.AppendLine("#Maintenance expires: " + FormatDate(license.MaintenanceExpiry));
        pak.AppendLine("#Options: " + (trial ? "Trial" : "None"));
        pak.AppendLine("#Issued: " + FormatDate(license.Issued));
        pak.AppendLine("#Value: #SERIAL_NUMBER " + license.SerialNumber);
        if (product == "JALREMEX Enterprise Manager" && !trial && !custom)
        {
            pak.AppendLine("#Value: #EDITION " + type);
        }
        for (int i = 0; i < license.Fields.Length; i++)
        {
            pak.AppendLine(string.Format("#Value: {0} {1}", license.Fields[i], license.Values[i]));
        }
        return pak.ToString();
    }

    public static string FormatDate(DateTime? date)
    {
        return date == null ? "None" : date.Value.ToString(DateFormat, CultureInfo.InvariantCulture);
    }
}
