/*
 * Handles sign-in, sign-out and self-registration through the ASP.NET Membership and
 * forms-authentication APIs, and gives superusers a list of all accounts and a page to edit one
 * account's company, access group and superuser role. The class-level Authorize means every action
 * needs a signed-in user unless it is marked AllowAnonymous. Both Configure actions end in
 * ConfigureView, which fills in the read-only account details and the access-group choices, so a
 * form that fails validation is redisplayed with the same data as the first GET.
 */
using System.Linq;
using System.Web.Mvc;
using System.Web.Profile;
using System.Web.Security;
using LicensingPortal.Models;

namespace LicensingPortal.Controllers
{
    [Authorize]
    public class AccountController : Controller
    {
        //
        // GET: /Account/Login

        [AllowAnonymous]
        public ActionResult Login(string returnUrl)
        {
            ViewBag.ReturnUrl = returnUrl;
            return View();
        }

        [HttpPost]
        [AllowAnonymous]
        public ActionResult Login(LoginModel model, string returnUrl)
        {
            if (ModelState.IsValid && Membership.ValidateUser(model.UserName, model.Password))
            {
                FormsAuthentication.SetAuthCookie(model.UserName, model.RememberMe);
                // Only a local return URL is followed, so a login link cannot send the user to
                // another site; a missing or external URL leads to the home page instead.
                if (Url.IsLocalUrl(returnUrl))
                {
                    return Redirect(returnUrl);
                }
                return RedirectToAction("Index", "Home");
            }

            // Reached both for a model that fails validation and for wrong credentials, so both
            // show this one message; the return URL is kept for the next try.
            ModelState.AddModelError("", "The user name or password provided is incorrect.");
            ViewBag.ReturnUrl = returnUrl;
            return View(model);
        }

        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();
            return RedirectToAction("Index", "Home");
        }

        [AllowAnonymous]
        public ActionResult Register()
        {
            return View();
        }

        [HttpPost]
        [AllowAnonymous]
        public ActionResult Register(RegisterModel model)
        {
            if (ModelState.IsValid)
            {
                MembershipCreateStatus status;
                // The account is created approved, with no email, question or answer; failure
                // comes back through status.
                Membership.CreateUser(model.UserName, model.Password, null, null, null, true, null, out status);
                if (status == MembershipCreateStatus.Success)
                {
                    FormsAuthentication.SetAuthCookie(model.UserName, false);
                    return RedirectToAction("Index", "Home");
                }
                // Any status other than Success ends here, so this message also appears for
                // failures that are not a duplicate name.
                ModelState.AddModelError("", "User name already exists. Please enter a different user name.");
            }
            return View(model);
        }

        [Authorize(Roles = RoleNames.SUPERUSER)]
        public ActionResult Users()
        {
            return View(Membership.GetAllUsers().Cast<MembershipUser>());
        }

        [Authorize(Roles = RoleNames.SUPERUSER)]
        public ActionResult Configure(string userName)
        {
            var user = Membership.GetUser(userName, false);
            if (user == null)
            {
                return HttpNotFound();
            }
            // Company and AccessGroup read as null when the stored value is not a string.
            var profile = ProfileBase.Create(user.UserName);
            var model = new ConfigureModel
            {
                UserName = user.UserName,
                Company = profile["Company"] as string,
                SuperUser = Roles.IsUserInRole(user.UserName, RoleNames.SUPERUSER),
                AccessGroup = profile["AccessGroup"] as string
            };
            return ConfigureView(model, user);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        [Authorize(Roles = RoleNames.SUPERUSER)]
        public ActionResult Configure(ConfigureModel model)
        {
            var user = Membership.GetUser(model.UserName, false);
            if (user == null)
            {
                return HttpNotFound();
            }
            // The user is looked up before validation, so an unknown user name gives 404 even when
            // the form is invalid.
            if (!ModelState.IsValid)
            {
                return ConfigureView(model, user);
            }

            var profile = ProfileBase.Create(user.UserName);
            profile["Company"] = model.Company;
            // A null access group is stored as an empty string, while Company is stored exactly as
            // posted.
            profile["AccessGroup"] = model.AccessGroup ?? "";
            profile.Save();

            // The role is touched only when the posted flag differs from current membership, so
            // saving an unchanged form makes no role call.
            if (model.SuperUser != Roles.IsUserInRole(user.UserName, RoleNames.SUPERUSER))
            {
                if (model.SuperUser)
                {
                    Roles.AddUserToRole(user.UserName, RoleNames.SUPERUSER);
                }
                else
                {
                    Roles.RemoveUserFromRole(user.UserName, RoleNames.SUPERUSER);
                }
            }
            return RedirectToAction("Users");
        }

        /// <summary>
        /// The creation date, last activity, lockout flag and access-group list are not posted
        /// back, so they are refilled here on every display.
        /// </summary>
        private ActionResult ConfigureView(ConfigureModel model, MembershipUser user)
        {
            model.Created = user.CreationDate;
            model.LastActive = user.LastActivityDate;
            model.LockedOut = user.IsLockedOut;
            using (var config = new ConfigContext())
            {
                // Names are sorted for the drop-down, and ToList runs the query before the context
                // is disposed.
                model.AccessGroups = config.LicenseAccessGroups.Select(g => g.Name).OrderBy(n => n).ToList();
            }
            return View("Configure", model);
        }
    }
}
