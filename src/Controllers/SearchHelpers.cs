namespace LicensingPortal.Controllers
{
    using System.Collections.Generic;
    using LicensingPortal.Models;

    internal static class SearchHelpers
    {
        public static OptionalIssuedToModel AsOptionalModel(this string licenseIssuedTo) {
            var x = licenseIssuedTo.Split(',');
            return new OptionalIssuedToModel { Company = x[0], City = x[1], Zip = x[2], Country = x[3] };
        }

        public static string GetOrEmpty(this IDictionary<string, string> dict, string key) {
            var v = "";
            dict.TryGetValue(key, out v);
            return v ?? "";
        }

        public static string GetOrNull(this IDictionary<string, string> dict, string key) {
            var output = default(string);
            dict.TryGetValue(key, out output);
            return output;
        }
    }
}
