using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20260329133551_addColumn_TermsAndConditionsFileName_To_WfRequestType")]
    public partial class addColumn_TermsAndConditionsFileName_To_WfRequestType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing request types need no default and hold NULL until a file name
            // is set.
            migrationBuilder.AddColumn<string>(
                name: "TermsAndConditionsFileName",
                table: "WfRequestType",
                type: "nvarchar(max)",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back deletes every stored file name; reapplying Up restores only an empty
            // column.
            migrationBuilder.DropColumn(
                name: "TermsAndConditionsFileName",
                table: "WfRequestType");
        }
    }
}
