/*
 * Migration settings for ConfigContext: automatic migrations are off, so schema changes come only
 * from migration classes, and seeding does nothing.
 */
using System.Data.Entity;
using System.Data.Entity.Migrations;
using LicensingPortal.Models;

namespace LicensingPortal.Migrations
{
    internal sealed class Configuration : DbMigrationsConfiguration<ConfigContext>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(ConfigContext context)
        {
        }
    }
}
