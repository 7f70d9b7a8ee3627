/*
 * Adds a non-nullable boolean IsMissionPlace column to the workflow.VacationType table, and
 * removes it again on rollback.
 */
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Workflow.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(WorkflowContext))]
    [Migration("20241010100000_AddVacationTypeIsMissionPlace")]
    public partial class AddVacationTypeIsMissionPlace : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills rows that already exist, since a non-nullable column needs a
            // value for each of them.
            migrationBuilder.AddColumn<bool>(
                name: "IsMissionPlace",
                schema: "workflow",
                table: "VacationType",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, so rolling back and reapplying
            // leaves every row false.
            migrationBuilder.DropColumn(
                name: "IsMissionPlace",
                schema: "workflow",
                table: "VacationType");
        }
    }
}
