/*
 * Extension helpers that split a comma-separated issued-to string into company and location
 * fields, and read dictionary values with an empty-string or null fallback.
 */
namespace LicensingPortal.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LicensingPortal.Models;

    internal static class SearchHelpers
    {
        public static OptionalIssuedToModel AsOptionalModel(this string licenseIssuedTo) {
            var parts = licenseIssuedTo.Split(',');
            // The last three parts are City, Zip and Country, so "A,B,Paris,75001,FR" gives
            // Company "A,B"; shorter input keeps only the first part as Company, and absent fields
            // stay null.
            var companyParts = Math.Max(parts.Length - 3, 1);
            return new OptionalIssuedToModel { Company = string.Join(",", parts, 0, companyParts), City = parts.ElementAtOrDefault(companyParts), Zip = parts.ElementAtOrDefault(companyParts + 1), Country = parts.ElementAtOrDefault(companyParts + 2) };
        }

        public static string GetOrEmpty(this IDictionary<string, string> dict, string key) {
            var v = "";
            // A missing key sets v to null, hence the fallback below.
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
