/*
 * Creates the Modules table, keyed by module name, with three required on/off flags per module.
 * Down drops the table and every row in it.
 */
namespace LicensingPortal.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Modules : DbMigration
    {
        public override void Up()
        {
            // Name is the primary key, so duplicate names are rejected. Its 128-character cap
            // keeps it indexable.
            CreateTable(
                "dbo.Modules",
                c => new
                    {
                        Name = c.String(nullable: false, maxLength: 128),
                        ModuleEnabled = c.Boolean(nullable: false),
                        DefaultEnabled = c.Boolean(nullable: false),
                        DefaultClientEnabled = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Name);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Modules");
        }
    }
}
