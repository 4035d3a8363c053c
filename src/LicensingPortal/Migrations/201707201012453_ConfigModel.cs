/*
 * Reshapes the configuration schema in three parts. Up adds a LicenseTypeGroups table with an
 * identity key. It folds the typed data of access group inclusions and exclusions into a single
 * Filter column each. It also swaps three enable flags on Modules for three limit flags. Down
 * undoes each step of Up in reverse order.
 */
namespace LicensingPortal.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ConfigModel : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.LicenseTypeGroups",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Filter = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Renaming keeps the existing inclusion and exclusion data under the new name, but the
            // dropped type columns take their values with them.
            RenameColumn("dbo.AccessGroupExclusions", "ExclusionData", "Filter");
            DropColumn("dbo.AccessGroupExclusions", "ExclusionType");
            RenameColumn("dbo.AccessGroupInclusions", "InclusionData", "Filter");
            DropColumn("dbo.AccessGroupInclusions", "InclusionType");
            // Under the SQLite generator, a non-nullable column added without a default gets
            // DEFAULT of its CLR default, false, written as 0, so every existing module starts
            // with all three limit flags off.
            AddColumn("dbo.Modules", "CanLimitAgents", c => c.Boolean(nullable: false));
            AddColumn("dbo.Modules", "CanLimitAccounts", c => c.Boolean(nullable: false));
            AddColumn("dbo.Modules", "CanLimitPlatformAgents", c => c.Boolean(nullable: false));
            DropColumn("dbo.Modules", "ModuleEnabled");
            DropColumn("dbo.Modules", "DefaultEnabled");
            DropColumn("dbo.Modules", "DefaultClientEnabled");
        }
        
        public override void Down()
        {
            // Down brings the dropped columns back without their old values: existing rows get 0
            // for each flag and each type column, from the CLR defaults false and 0.
            AddColumn("dbo.Modules", "DefaultClientEnabled", c => c.Boolean(nullable: false));
            AddColumn("dbo.Modules", "DefaultEnabled", c => c.Boolean(nullable: false));
            AddColumn("dbo.Modules", "ModuleEnabled", c => c.Boolean(nullable: false));
            DropColumn("dbo.Modules", "CanLimitPlatformAgents");
            DropColumn("dbo.Modules", "CanLimitAccounts");
            DropColumn("dbo.Modules", "CanLimitAgents");
            AddColumn("dbo.AccessGroupInclusions", "InclusionType", c => c.Int(nullable: false));
            RenameColumn("dbo.AccessGroupInclusions", "Filter", "InclusionData");
            AddColumn("dbo.AccessGroupExclusions", "ExclusionType", c => c.Int(nullable: false));
            RenameColumn("dbo.AccessGroupExclusions", "Filter", "ExclusionData");
            DropTable("dbo.LicenseTypeGroups");
        }
    }
}
