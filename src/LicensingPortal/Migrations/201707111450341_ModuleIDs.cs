/*
 * Changes the key of Modules from Name to a new identity ID, while a unique index keeps names
 * distinct. Down restores Name as the key.
 */
namespace LicensingPortal.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class ModuleIDs : DbMigration
    {
        public override void Up()
        {
            // A table has only one primary key, so the Name key must go before ID can become the
            // key.
            DropPrimaryKey("dbo.Modules");
            AddColumn("dbo.Modules", "ID", c => c.Int(nullable: false, identity: true));
            AddPrimaryKey("dbo.Modules", "ID");
            CreateIndex("dbo.Modules", "Name", unique: true, name: "IX_ModuleNames");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Modules", "IX_ModuleNames");
            DropPrimaryKey("dbo.Modules");
            DropColumn("dbo.Modules", "ID");
            // This succeeds only while names are still unique.
            AddPrimaryKey("dbo.Modules", "Name");
        }
    }
}
