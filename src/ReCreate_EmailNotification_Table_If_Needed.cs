/*
 * An EF Core migration that, on SQL Server, drops and rebuilds WF_EmailNotification if it still
 * has a RequestSignatureCode column, then widens RequestCodes to NVARCHAR(250). Down does nothing,
 * so a rollback leaves the new shape in place.
 */
#nullable disable
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(DAL.Workflow.ApplicationContext.WorkflowContext))]
    [Migration("20260518083729_ReCreate_EmailNotification_Table_If_Needed")]
    public partial class ReCreate_EmailNotification_Table_If_Needed : Migration
    {
        /// <summary>
        /// The two SQL batches run in order, and the second runs whether or not the first rebuilt
        /// the table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {

            // The check matches any table named WF_EmailNotification in INFORMATION_SCHEMA. If the
            // column is found, the table is dropped and all its rows are lost. It is then
            // recreated without that column, with an identity key, a default of 0 for
            // PendingForSent and a description on SendToLevel. If the column is absent, this batch
            // changes nothing.
            migrationBuilder.Sql(@"IF EXISTS (
                    SELECT 1
                    FROM INFORMATION_SCHEMA.COLUMNS
                    WHERE TABLE_NAME = 'WF_EmailNotification'
                    AND COLUMN_NAME = 'RequestSignatureCode'
                )
                BEGIN
                   drop table WF_EmailNotification

   
                SET ANSI_NULLS ON

                SET QUOTED_IDENTIFIER ON

                CREATE TABLE [dbo].[WF_EmailNotification](
	                [EmailNotificationCode] [int] IDENTITY(1,1) NOT NULL,
	                [RequestTypeCode] [int] NOT NULL,
	                [NotificationDate] [datetime] NOT NULL,
	                [PendingCount] [int] NOT NULL,
	                [SendToUserCode] [int] NOT NULL,
	                [CcUsers] [nvarchar](50) NULL,
	                [BccUsers] [nvarchar](50) NULL,
	                [SendToLevel] [int] NOT NULL,
	                [PendingForSent] [bit] NOT NULL,
	                [SendEmailDate] [datetime] NULL,
	                [RequestCodes] [nvarchar](50) NULL,
	                [PendingOnEmployeeCode] [int] NULL,
                 CONSTRAINT [PK_WF_EmailNotification] PRIMARY KEY CLUSTERED 
                (
	                [EmailNotificationCode] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON, OPTIMIZE_FOR_SEQUENTIAL_KEY = OFF) ON [PRIMARY]
                ) ON [PRIMARY]

                ALTER TABLE [dbo].[WF_EmailNotification] ADD  CONSTRAINT [DF_WF_EmailNotification_PendingForSent_1]  DEFAULT ((0)) FOR [PendingForSent]

                EXEC sys.sp_addextendedproperty @name=N'MS_Description', @value=N'1: First Level , 2:Up Level' , @level0type=N'SCHEMA',@level0name=N'dbo', 
                @level1type=N'TABLE',@level1name=N'WF_EmailNotification', @level2type=N'COLUMN',@level2name=N'SendToLevel'
                END", suppressTransaction: false);

            // The table is recreated with RequestCodes at 50 characters, so this unconditional
            // ALTER takes it to 250 either way.
            migrationBuilder.Sql(@"ALTER TABLE WF_EmailNotification
             ALTER COLUMN RequestCodes NVARCHAR(250);", suppressTransaction: false);
        }

        /// <summary>
        /// Empty, so reverting restores neither the dropped column nor the lost rows.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
