using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Workflow.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(WorkflowContext))]
    [Migration("20241010113802_UpdatevacationTypeIsMissionPlace")]
    public partial class UpdatevacationTypeIsMissionPlace : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
