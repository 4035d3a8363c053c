/*
 * Migration that creates the dbo.AuditEntries table for audit records, with one non-unique index
 * each on timestamp, user name and serial number; Down removes those three indexes and then the
 * table.
 */
namespace LicensingPortal.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class AuditEvents : DbMigration
    {
        public override void Up()
        {
            // Column limits and index names here match the attributes on AuditEntry; ID is an
            // identity key, and only SerialNumber and Event accept nulls.
            CreateTable(
                "dbo.AuditEntries",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Timestamp = c.DateTime(nullable: false),
                        UserName = c.String(nullable: false, maxLength: 128),
                        SerialNumber = c.String(maxLength: 32),
                        Event = c.String(),
                    })
                .PrimaryKey(t => t.ID)
                .Index(t => t.Timestamp, name: "IX_AuditTimestamps")
                .Index(t => t.UserName, name: "IX_AuditUserNames")
                .Index(t => t.SerialNumber, name: "IX_SerialNumbers");
            
        }
        
        public override void Down()
        {
            DropIndex("dbo.AuditEntries", "IX_SerialNumbers");
            DropIndex("dbo.AuditEntries", "IX_AuditUserNames");
            DropIndex("dbo.AuditEntries", "IX_AuditTimestamps");
            DropTable("dbo.AuditEntries");
        }
    }
}
