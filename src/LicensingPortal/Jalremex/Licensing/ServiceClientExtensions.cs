using System.Configuration;
using System.ServiceModel;

namespace LicensingPortal.Jalremex.Licensing
{
    public static class ServiceClientExtensions
    {
        /// <summary>
        /// Sets the credentials of a license service client from the portal's settings.
        /// </summary>
        public static void SetClientCredentials<TChannel>(this ClientBase<TChannel> client) where TChannel : class
        {
            client.ClientCredentials.UserName.UserName = ConfigurationManager.AppSettings["LicenseServiceUserName"];
            client.ClientCredentials.UserName.Password = ConfigurationManager.AppSettings["LicenseServicePassword"];
        }
    }
}
