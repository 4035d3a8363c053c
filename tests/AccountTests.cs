/*
 * Drives the account pages through a cookie-keeping session against the running portal: logging in
 * and off, registration checks, and who may reach the license and admin pages. Each test registers
 * its own user, and any change to that user's company goes through the shared superuser.
 */
using Xunit;

namespace LicensingPortal.Tests
{
    [Collection("Portal")]
    public class AccountTests
    {
        [Fact]
        public void LogInWithTheRightPasswordOnlyAndLogOff()
        {
            var user = Portal.User();
            // Portal.User leaves the new session logged in, so it is logged off first to reach the
            // anonymous home page.
            user.Get("/Account/LogOff");
            Assert.Contains("Please log in", user.Get("/"));

            var html = user.Post("/Account/Login", "UserName", user.UserName, "Password", "wrong-password");
            Assert.Contains("The user name or password provided is incorrect.", html);

            // The returnUrl of "/" sends a successful login back to the home page, which names the
            // logged-in user.
            html = user.Post("/Account/Login?returnUrl=%2F", "UserName", user.UserName, "Password", "secret1");
            Assert.Contains("You are logged in as " + user.UserName, html);
        }

        [Fact]
        public void RegisterRefusesAMismatchedConfirmationAShortPasswordAndATakenName()
        {
            var html = new Browser().Post("/Account/Register", "UserName", "someone@example.com", "Password", "secret1", "ConfirmPassword", "secret2");
            Assert.Contains("The password and confirmation password do not match.", html);

            html = new Browser().Post("/Account/Register", "UserName", "someone@example.com", "Password", "abc", "ConfirmPassword", "abc");
            Assert.Contains("The Password must be at least 6 characters long.", html);

            var taken = Portal.User().UserName;
            html = new Browser().Post("/Account/Register", "UserName", taken, "Password", "secret1", "ConfirmPassword", "secret1");
            Assert.Contains("User name already exists. Please enter a different user name.", html);
        }

        [Fact]
        public void OnlyAUserWithACompanyGetsIntoLicenses()
        {
            var user = Portal.User();
            user.Get("/License");
            // A user with no company is sent back to the login page instead of into licenses.
            Assert.Equal("/Account/Login", user.Path);

            // This post has no anti-forgery token, unlike Configure below, and the test expects it
            // to change nothing.
            Portal.Superuser.Post("/Account/Configure", "UserName", user.UserName, "Company", "Widgets", "SuperUser", "false", "AccessGroup", "");
            user.Get("/License");
            Assert.Equal("/Account/Login", user.Path);

            Portal.Superuser.Configure(user.UserName, "Widgets", "false", "");
            var html = user.Get("/License");
            // Once the company is set, the license page lands on the home page, which shows that
            // company.
            Assert.Equal("/", user.Path);
            Assert.Contains("Company: Widgets", html);
        }

        [Fact]
        public void SuperuserSeesTheUsersAndOthersAreKeptOut()
        {
            var user = Portal.User("Widgets");
            Assert.Contains(user.UserName, Portal.Superuser.Get("/Account/Users"));
            var html = Portal.Superuser.Get("/Account/Configure?userName=" + user.UserName);
            Assert.Contains("Registered", html);
            Assert.Contains("value=\"Widgets\"", html);

            // A plain user is redirected to the login page from both the user list and the
            // configuration pages.
            user.Get("/Account/Users");
            Assert.Equal("/Account/Login", user.Path);
            user.Get("/Config");
            Assert.Equal("/Account/Login", user.Path);
        }
    }
}
