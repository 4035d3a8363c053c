/*
 * Checks that the home page asks a visitor with no login session to log in.
 */
using Xunit;

namespace LicensingPortal.Tests
{
    [Collection("Portal")]
    public class HomeTests
    {
        [Fact]
        public void AnonymousVisitorIsAskedToLogIn()
        {
            var html = new Browser().Get("/");
            Assert.Contains("Please log in to access the Jalremex Licensing Portal.", html);
        }
    }
}
