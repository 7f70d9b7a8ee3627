/*
 * Adds a foreign key from WfRequest.CancelRequestNumber to WfRequest.RequestNumber on the same
 * table, and Down removes it again. Down finds the constraint by its name, so both methods must
 * use the same name.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    public partial class AddForeignKeyOnCancelRequestNumber : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A cancel request's CancelRequestNumber refers to the request it cancels.
            migrationBuilder.AddForeignKey(
                name: "FK_WfRequest_WfRequest_CancelRequestNumber",
                table: "WfRequest",
                column: "CancelRequestNumber",
                principalTable: "WfRequest",
                principalColumn: "RequestNumber");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping only the constraint is the exact reverse of Up, since Up added no column or
            // index.
            migrationBuilder.DropForeignKey(
                name: "FK_WfRequest_WfRequest_CancelRequestNumber",
                table: "WfRequest");
        }
    }
}
