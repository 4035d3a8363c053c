namespace LicensingPortal.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LicensingPortal.Models;

    internal static class SearchHelpers
    {
        public static OptionalIssuedToModel AsOptionalModel(this string licenseIssuedTo) {
            var x = licenseIssuedTo.Split(',');
            var c = Math.Max(x.Length - 3, 1);
            return new OptionalIssuedToModel { Company = string.Join(",", x, 0, c), City = x.ElementAtOrDefault(c), Zip = x.ElementAtOrDefault(c + 1), Country = x.ElementAtOrDefault(c + 2) };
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
