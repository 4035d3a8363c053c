/*
 * Fills the home page's message, company and superuser flag from the signed-in user, or with a
 * sign-in prompt and blank values for anonymous visitors.
 */
using System.Web.Mvc;
using System.Web.Security;
using System;

namespace LicensingPortal.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            if (Request.IsAuthenticated)
            {
                ViewBag.Message = string.Format("You are logged in as {0}", User.Identity.Name);
                // A missing Company profile value shows as an empty string.
                ViewBag.Company = Profile["Company"] ?? "";
                ViewBag.SuperUser = Roles.IsUserInRole("Superuser");
            }
            else
            {
                ViewBag.Message = "Please log in to access the Jalremex Licensing Portal.";
                ViewBag.Company = "";
                ViewBag.SuperUser = false;
            }
            return View();
        }
    }
}
