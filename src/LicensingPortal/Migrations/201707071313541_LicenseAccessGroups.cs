/*
 * Builds the schema for license access groups: a table of groups with unique names, plus separate
 * inclusion and exclusion tables whose rows each belong to one group. Each inclusion or exclusion
 * row holds an integer type code and free-form string data. Up creates the parent table first so
 * the child tables' foreign keys have a target. Down undoes this in reverse: foreign keys, then
 * indexes, then child tables, then the parent.
 */
namespace LicensingPortal.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LicenseAccessGroups : DbMigration
    {
        public override void Up()
        {
            // Name is capped at 128 characters so SQL Server can index it, and the unique index
            // rejects two groups with the same name.
            CreateTable(
                "dbo.LicenseAccessGroups",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.Name, unique: true, name: "IX_AccessGroupNames");
            
            // Because of cascadeDelete, deleting a group also deletes its exclusion rows. The
            // index on AccessGroupID speeds lookups of one group's rows.
            CreateTable(
                "dbo.AccessGroupExclusions",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        AccessGroupID = c.Int(nullable: false),
                        ExclusionType = c.Int(nullable: false),
                        ExclusionData = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.LicenseAccessGroups", t => t.AccessGroupID, cascadeDelete: true)
                .Index(t => t.AccessGroupID, name: "IX_AccessGroupExclusions");
            
            // Mirrors the exclusions table, with the same cascade and index on AccessGroupID.
            CreateTable(
                "dbo.AccessGroupInclusions",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        AccessGroupID = c.Int(nullable: false),
                        InclusionType = c.Int(nullable: false),
                        InclusionData = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.LicenseAccessGroups", t => t.AccessGroupID, cascadeDelete: true)
                .Index(t => t.AccessGroupID, name: "IX_AccessGroupInclusions");
            
        }
        
        public override void Down()
        {
            // The foreign keys go first, because SQL Server will not drop a table that a foreign
            // key still references.
            DropForeignKey("dbo.AccessGroupInclusions", "AccessGroupID", "dbo.LicenseAccessGroups");
            DropForeignKey("dbo.AccessGroupExclusions", "AccessGroupID", "dbo.LicenseAccessGroups");
            DropIndex("dbo.AccessGroupInclusions", "IX_AccessGroupInclusions");
            DropIndex("dbo.AccessGroupExclusions", "IX_AccessGroupExclusions");
            DropIndex("dbo.LicenseAccessGroups", "IX_AccessGroupNames");
            // Child tables are dropped before LicenseAccessGroups, so no rows still point at a
            // missing group.
            DropTable("dbo.AccessGroupInclusions");
            DropTable("dbo.AccessGroupExclusions");
            DropTable("dbo.LicenseAccessGroups");
        }
    }
}
