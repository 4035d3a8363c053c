/*
 * Declares an internal interface exposing a settable string Type and a settable sequence of
 * GroupedSelectListItem entries.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace LicensingPortal.Models
{
    interface ILicenseTypeList
    {
        string Type { get; set; }
        IEnumerable<GroupedSelectListItem> Types { get; set; }
    }
}
