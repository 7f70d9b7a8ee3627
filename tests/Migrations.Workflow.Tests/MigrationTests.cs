/*
 * Tests the workflow migrations without applying them to a database. They check which migrations
 * EF Core finds and in what order, check that no created table repeats a column name under another
 * letter case, and generate SQL scripts for each step forward and back. Each test makes its own
 * WorkflowContext and disposes it when done.
 */
using System.Linq;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Xunit;

namespace Migrations.Workflow.Tests
{
    public class MigrationTests
    {
        /// <summary>
        /// These are migration IDs. EF Core sorts migrations by ID, and the timestamp at the start
        /// of each ID sets that order.
        /// </summary>
        private const string ForeignKey = "20210209120922_AddForeignKeyOnCancelRequestNumber";
        private const string Tables = "20220511122859_UpdateProfDevCommunityServiceReqPartnerTitle";
        private const string AddMissionPlace = "20241010100000_AddVacationTypeIsMissionPlace";
        private const string UpdateMissionPlace = "20241010113802_UpdatevacationTypeIsMissionPlace";
        private const string TermsFileName = "20260329133551_addColumn_TermsAndConditionsFileName_To_WfRequestType";
        private const string EmailNotification = "20260518083729_ReCreate_EmailNotification_Table_If_Needed";

        [Fact]
        public void FindsTheSixMigrationsInIdOrder()
        {
            using var context = new WorkflowContext();

            // The list must match exactly, so adding, renaming or removing any migration makes
            // this test fail until the list is changed.
            Assert.Equal(
                new[] { ForeignKey, Tables, AddMissionPlace, UpdateMissionPlace, TermsFileName, EmailNotification },
                context.Database.GetMigrations().ToArray());
        }

        [Fact]
        public void CreatesNoTwoColumnsWhoseNamesDifferOnlyInCase()
        {
            using var context = new WorkflowContext();

            var assembly = context.GetService<IMigrationsAssembly>();
            foreach (var migration in assembly.Migrations.Values)
            {
                // Building the migration for the context's provider gives its Up operations
                // without running any SQL.
                var operations = assembly.CreateMigration(migration, context.Database.ProviderName).UpOperations;
                // Only created tables are checked here. Columns added later with AddColumn are not
                // compared.
                foreach (var table in operations.OfType<CreateTableOperation>())
                {
                    var names = table.Columns.Select(column => column.Name);
                    // Two columns named "Name" and "name" give a count of 2 but only 1 distinct
                    // value, so the test fails.
                    Assert.Equal(names.Count(), names.Distinct(System.StringComparer.OrdinalIgnoreCase).Count());
                }
            }
        }

        /// <summary>
        /// A null start scripts from an empty database. Migration.InitialDatabase as the target
        /// scripts the Down of every applied migration. Each step forward has a matching row going
        /// back.
        /// </summary>
        [Theory]
        [InlineData(null, ForeignKey,
            "ALTER TABLE [WfRequest] ADD CONSTRAINT [FK_WfRequest_WfRequest_CancelRequestNumber] FOREIGN KEY ([CancelRequestNumber]) REFERENCES [WfRequest] ([RequestNumber]);")]
        [InlineData(ForeignKey, Migration.InitialDatabase,
            "ALTER TABLE [WfRequest] DROP CONSTRAINT [FK_WfRequest_WfRequest_CancelRequestNumber];")]
        [InlineData(ForeignKey, Tables,
            "CREATE TABLE [UserAccountTypeTransfer]",
            "PRIMARY KEY ([UserTransferID], [CompanyUserTypeId])",
            "CREATE INDEX [IX_UserAccountTypeTransfer_CompanyUserTypeId] ON [UserAccountTypeTransfer] ([CompanyUserTypeId]);")]
        [InlineData(Tables, ForeignKey, "DROP TABLE [UserAccountTypeTransfer];")]
        [InlineData(Tables, AddMissionPlace,
            "ALTER TABLE [workflow].[VacationType] ADD [IsMissionPlace] bit NOT NULL DEFAULT CAST(0 AS bit);")]
        [InlineData(AddMissionPlace, Tables, "ALTER TABLE [workflow].[VacationType] DROP COLUMN [IsMissionPlace];")]
        [InlineData(AddMissionPlace, UpdateMissionPlace, "VALUES (N'" + UpdateMissionPlace + "'")]
        [InlineData(UpdateMissionPlace, TermsFileName,
            "ALTER TABLE [WfRequestType] ADD [TermsAndConditionsFileName] nvarchar(max) NULL;")]
        [InlineData(TermsFileName, UpdateMissionPlace, "ALTER TABLE [WfRequestType] DROP COLUMN [TermsAndConditionsFileName];")]
        [InlineData(TermsFileName, EmailNotification,
            "IF EXISTS (",
            "AND COLUMN_NAME = 'RequestSignatureCode'",
            "drop table WF_EmailNotification",
            "CREATE TABLE [dbo].[WF_EmailNotification]",
            "ALTER COLUMN RequestCodes NVARCHAR(250);")]
        public void ScriptsEachMigrationUpAndDown(string from, string to, params string[] statements)
        {
            using var context = new WorkflowContext();

            // When the target is older than the start, the script contains Down operations. It
            // also contains the history-table rows, which is what the UpdateMissionPlace row
            // checks.
            var script = context.GetService<IMigrator>().GenerateScript(from, to);

            foreach (var statement in statements)
            {
                // This is a substring match, so a fragment is enough and the order of statements
                // is not checked.
                Assert.Contains(statement, script);
            }
        }
    }
}
