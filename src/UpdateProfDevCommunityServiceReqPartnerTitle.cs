/*
 * Creates a set of SQL Server tables and their lookup indexes through an Entity Framework Core
 * migration bound to WorkflowContext, and removes them again on rollback. Up creates eighteen
 * tables first and then fifteen non-unique indexes, which have to follow the tables they are built
 * on; Down drops the same eighteen tables. No foreign key constraint is declared anywhere, so the
 * indexed id columns are plain integers the database never checks against other tables.
 * BuildTargetModel describes, by entity name strings, the model the database is meant to match
 * once Up has run. The Migration attribute's id string is what EF Core uses to order this
 * migration among others and to record it as applied.
 */
using System;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20220511122859_UpdateProfDevCommunityServiceReqPartnerTitle")]
    public partial class UpdateProfDevCommunityServiceReqPartnerTitle : Migration
    {
        /// <summary>
        /// Runs when the migration is applied. Every CreateTable comes before the first CreateIndex
        /// because an index can only be built on a table that already exists; moving an index above
        /// its table would make the migration fail at that step. Apart from that, the tables don't
        /// depend on each other, since no foreign key is declared, so their order among themselves
        /// carries no meaning. If one of these tables already exists, its CREATE TABLE fails and
        /// the migration stops there.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity column gets its value from SQL Server on insert, starting at 1 and
            // rising by 1 under the default seed and increment, so inserts leave
            // ApplicationAlertID out. Every other column here accepts NULL, so a row may hold
            // nothing but its generated key.
            migrationBuilder.CreateTable(
                name: "ApplicationAlert",
                columns: table => new
                {
                    ApplicationAlertID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    WorkflowEventTypeID = table.Column<int>(nullable: true),
                    WorkflowEntityTypeID = table.Column<int>(nullable: true),
                    ForEntityID = table.Column<int>(nullable: true),
                    InitiatedBy = table.Column<int>(nullable: true),
                    InitiatedDateTime = table.Column<DateTime>(nullable: true),
                    AlertConfigurationID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the only constraint on this table. AlertConfigurationID
                    // is indexed further down but not bound to AlertConfiguration, so a value with
                    // no matching ConfigurationId is still accepted, and deleting the
                    // configuration leaves this row unchanged.
                    table.PrimaryKey("PK_ApplicationAlert", x => x.ApplicationAlertID);
                });

            // The seven bit columns are non-nullable and have no default value, so any insert that
            // bypasses EF Core must supply each of them, while EF Core itself sends false for a
            // bool that was never set. The five int columns other than the key accept NULL.
            migrationBuilder.CreateTable(
                name: "AlertConfiguration",
                columns: table => new
                {
                    ConfigurationId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    StateId = table.Column<int>(nullable: true),
                    WorkflowEntityTypeID = table.Column<int>(nullable: true),
                    CompanyUserTypeId = table.Column<int>(nullable: true),
                    WorkflowID = table.Column<int>(nullable: true),
                    DefaultSelected = table.Column<bool>(type: "bit", nullable: false),
                    NotificationEligible = table.Column<bool>(type: "bit", nullable: false),
                    SendEmail = table.Column<bool>(type: "bit", nullable: false),
                    ReceiveSystemMessage = table.Column<bool>(type: "bit", nullable: false),
                    ReceiveSMS = table.Column<bool>(type: "bit", nullable: false),
                    IsHidden = table.Column<bool>(type: "bit", nullable: false),
                    WorkflowEventTypeID = table.Column<int>(nullable: true),
                    Active = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    // The key column is ConfigurationId, not a name built from the table name, and
                    // the index and model definitions below refer to it by exactly that spelling.
                    table.PrimaryKey("PK_AlertConfiguration", x => x.ConfigurationId);
                });

            // Every column except the identity key is a nullable int, so a row can exist with none
            // of its links filled in.
            migrationBuilder.CreateTable(
                name: "CompanyUserType",
                columns: table => new
                {
                    CompanyUserTypeId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    CompanyTypeId = table.Column<int>(nullable: true),
                    WorkflowUserTypeId = table.Column<int>(nullable: true),
                    WorkflowId = table.Column<int>(nullable: true),
                    UserAccessTypeID = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // CompanyUserTypeId appears by name in AlertConfiguration,
                    // CompanyUserTypePermissions and UserAccountTypeTransfer; each of those copies
                    // is indexed, but none is constrained to a row in this table.
                    table.PrimaryKey("PK_CompanyUserType", x => x.CompanyUserTypeId);
                });

            // Links a CompanyUserTypeId to permission, event and role ids. All four link columns
            // accept NULL, and no unique constraint stops the same combination being stored more
            // than once.
            migrationBuilder.CreateTable(
                name: "CompanyUserTypePermissions",
                columns: table => new
                {
                    CompanyUserTypePermissionId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    CompanyUserTypeId = table.Column<int>(nullable: true),
                    PermissionId = table.Column<int>(nullable: true),
                    WorkflowEventId = table.Column<int>(nullable: true),
                    WorkflowRoleId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CompanyUserTypePermissions", x => x.CompanyUserTypePermissionId);
                });

            // CreatedDateTime, ExpiryDateTime and UpdatedDateTime are nullable and map to
            // datetime2 under EF Core's default SQL Server mapping of DateTime; nothing at the
            // database level checks that an expiry comes after the creation time. Active is the
            // only non-nullable column besides the key.
            migrationBuilder.CreateTable(
                name: "DelegationDetail",
                columns: table => new
                {
                    DetailID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    WorkflowEventId = table.Column<int>(nullable: true),
                    WorkflowRoleId = table.Column<int>(nullable: true),
                    AssigneeUserID = table.Column<int>(nullable: true),
                    ForEntityID = table.Column<int>(nullable: true),
                    ForWorkflowID = table.Column<int>(nullable: true),
                    ApplicantID = table.Column<int>(nullable: true),
                    CreatedDateTime = table.Column<DateTime>(nullable: true),
                    ExpiryDateTime = table.Column<DateTime>(nullable: true),
                    CreatedBy = table.Column<int>(nullable: true),
                    UpdatedDateTime = table.Column<DateTime>(nullable: true),
                    UpdatedBy = table.Column<int>(nullable: true),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    PermissionId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // PermissionId, WorkflowEventId and WorkflowRoleId each get their own
                    // single-column index below; there is no composite index covering any two of
                    // them together.
                    table.PrimaryKey("PK_DelegationDetail", x => x.DetailID);
                });

            // TemplateId, LeadTimeInterval, EntityResourceMap, AddedOn,
            // NotificationTriggerDateTime, ScheduleEntityChangeMap and IsEmailSent are all
            // non-nullable, so each must be given on insert. LeadTimeInterval becomes
            // nvarchar(10): under SQL Server's default settings an 11-character value makes the
            // insert fail instead of being cut short. The two map columns carry no maxLength and
            // become nvarchar(max). IsEmailSent has no explicit type, but a C# bool maps to bit on
            // SQL Server, so it matches the typed bool columns elsewhere.
            migrationBuilder.CreateTable(
                name: "EmailConfigurationSchedule",
                columns: table => new
                {
                    EmailConfigurationScheduleId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    EntityId = table.Column<int>(nullable: true),
                    TemplateId = table.Column<int>(nullable: false),
                    LeadTimeInterval = table.Column<string>(maxLength: 10, nullable: false),
                    EntityResourceMap = table.Column<string>(nullable: false),
                    AddedOnStepId = table.Column<int>(nullable: true),
                    AddedOn = table.Column<DateTime>(nullable: false),
                    NotificationTriggerDateTime = table.Column<DateTime>(nullable: false),
                    ScheduleEntityChangeMap = table.Column<string>(nullable: false),
                    IsEmailSent = table.Column<bool>(nullable: false),
                    NotificationTemplateId = table.Column<int>(nullable: true),
                    WorkflowEntityTypeId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    // This table gets no index apart from its primary key, so lookups by EntityId
                    // or the template ids have no supporting index.
                    table.PrimaryKey("PK_EmailConfigurationSchedule", x => x.EmailConfigurationScheduleId);
                });

            // Holds two nullable ids per row; like EmailConfigurationSchedule it has no index
            // beyond the primary key.
            migrationBuilder.CreateTable(
                name: "EntityFilter",
                columns: table => new
                {
                    EntityFilterId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    WorkflowComponentTypeId = table.Column<int>(nullable: true),
                    WorkflowEventTypeId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_EntityFilter", x => x.EntityFilterId);
                });

            // Unlike most tables in this method, StepId carries no identity annotation, so SQL
            // Server does not generate it: each insert must supply a StepId, and reusing one
            // already stored fails on the primary key. EntityGuid is limited to 32 characters, so
            // a Guid written as 32 hex digits without hyphens fits, while the 36-character
            // hyphenated form does not.
            migrationBuilder.CreateTable(
                name: "EntityWorkFlowStep",
                columns: table => new
                {
                    EntityID = table.Column<int>(nullable: false),
                    EntityGuid = table.Column<string>(maxLength: 32, nullable: true),
                    WorkflowEntityTypeID = table.Column<int>(nullable: false),
                    WorkflowEventTypeID = table.Column<int>(nullable: false),
                    EntityWorkFlowStatusID = table.Column<int>(nullable: false),
                    StepId = table.Column<int>(nullable: false),
                    CurrentDelegatedUserID = table.Column<int>(nullable: true),
                    CurrentDelegatedRoleID = table.Column<int>(nullable: true),
                    ActivatedOn = table.Column<DateTime>(nullable: false),
                    CompletedOn = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    // The key is StepId, not EntityID, so any number of rows may share the same
                    // EntityID and WorkflowEventTypeID; the table itself puts no limit on how many
                    // steps one entity has.
                    table.PrimaryKey("PK_EntityWorkFlowStep", x => x.StepId);
                });

            // Same column set as EntityWorkFlowStep minus WorkflowEventTypeID, with SummaryId
            // taking the place of StepId. SummaryId also has no identity annotation, so the caller
            // has to supply it.
            migrationBuilder.CreateTable(
                name: "EntityWorkFlowStepSummary",
                columns: table => new
                {
                    EntityID = table.Column<int>(nullable: false),
                    EntityGuid = table.Column<string>(maxLength: 32, nullable: true),
                    WorkflowEntityTypeID = table.Column<int>(nullable: false),
                    EntityWorkFlowStatusID = table.Column<int>(nullable: false),
                    SummaryId = table.Column<int>(nullable: false),
                    CurrentDelegatedUserID = table.Column<int>(nullable: true),
                    CurrentDelegatedRoleID = table.Column<int>(nullable: true),
                    ActivatedOn = table.Column<DateTime>(nullable: false),
                    CompletedOn = table.Column<DateTime>(nullable: true)
                },
                constraints: table =>
                {
                    // EntityID is not unique here either, so the table does not itself hold one
                    // summary row per entity; any such rule has to be kept by the code that writes
                    // these rows.
                    table.PrimaryKey("PK_EntityWorkFlowStepSummary", x => x.SummaryId);
                });

            // LICVariableFieldResource has no maxLength and accepts NULL, so it becomes
            // nvarchar(max) and a row may hold only its generated key.
            migrationBuilder.CreateTable(
                name: "LICVariable",
                columns: table => new
                {
                    LICVariableID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    LICVariableFieldResource = table.Column<string>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LICVariable", x => x.LICVariableID);
                });

            // All eleven columns are non-nullable, so an audit row can only be written with every
            // id and CreatedDateTime filled in. None of these ids gets an index, so a lookup by
            // EntityID or PortalEntityId has only the primary key index to work with.
            migrationBuilder.CreateTable(
                name: "LicenceApplicationOptionsAudit",
                columns: table => new
                {
                    AuditLogId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    PortalEntityId = table.Column<int>(nullable: false),
                    EntityWorkflowId = table.Column<int>(nullable: false),
                    EntityID = table.Column<int>(nullable: false),
                    EntityOptionsId = table.Column<int>(nullable: false),
                    EntityWorkflowStepId = table.Column<int>(nullable: false),
                    ApplicationStatusId = table.Column<int>(nullable: false),
                    ApplicationWorkflowStepId = table.Column<int>(nullable: false),
                    EntityWorkflowSummaryId = table.Column<int>(nullable: false),
                    CreatedBy = table.Column<int>(nullable: false),
                    CreatedDateTime = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LicenceApplicationOptionsAudit", x => x.AuditLogId);
                });

            // Description and the two condition columns become nvarchar(max). EvaluationSequence
            // and ValidFor are nullable ints, so code that orders or filters on them must handle
            // NULL; in an ascending ORDER BY, SQL Server puts NULL values first. Only
            // WorkflowEntityTypeId is indexed.
            migrationBuilder.CreateTable(
                name: "NotificationTrigger",
                columns: table => new
                {
                    NotificationTriggerID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    TriggerTypeID = table.Column<int>(nullable: true),
                    ManageFormID = table.Column<int>(nullable: true),
                    Description = table.Column<string>(nullable: true),
                    ApplicableToCondition = table.Column<string>(nullable: true),
                    ApplicableUserCondition = table.Column<string>(nullable: true),
                    NotificationTemplateId = table.Column<int>(nullable: true),
                    EvaluationSequence = table.Column<int>(nullable: true),
                    ValidFor = table.Column<int>(nullable: true),
                    IsSystemGenerated = table.Column<bool>(type: "bit", nullable: false),
                    WorkflowEntityTypeId = table.Column<int>(nullable: true),
                    ApplyGenericCondition = table.Column<bool>(type: "bit", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_NotificationTrigger", x => x.NotificationTriggerID);
                });

            // WorkflowEntityNameSpace is capped at nvarchar(50). SortKey is nullable, so rows
            // without one come ahead of all the others when SQL Server sorts ascending by it.
            migrationBuilder.CreateTable(
                name: "Permission",
                columns: table => new
                {
                    PermissionID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    PermissionTypeID = table.Column<int>(nullable: true),
                    WorkflowEntityNameSpace = table.Column<string>(maxLength: 50, nullable: true),
                    SortKey = table.Column<int>(nullable: true),
                    IsHidden = table.Column<bool>(type: "bit", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Permission", x => x.PermissionID);
                });

            // SourceEntityID and DerivedEntityID are both required, but nothing here stops a row
            // from pairing an entity with itself or repeating a pair already stored. Level and
            // DerivedUDFTableID may be NULL.
            migrationBuilder.CreateTable(
                name: "SourceAndDerivedEntity",
                columns: table => new
                {
                    SourceAndDerivedEntityID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    SourceEntityID = table.Column<int>(nullable: false),
                    DerivedEntityID = table.Column<int>(nullable: false),
                    DerivedUDFTableID = table.Column<int>(nullable: true),
                    Level = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SourceAndDerivedEntity", x => x.SourceAndDerivedEntityID);
                });

            // WorkflowId and WorkflowEntityTypeId are required, so a row always names both.
            // IsDeafult is an ordinary per-row bit, and the database does not limit how many rows
            // of one workflow have it set.
            migrationBuilder.CreateTable(
                name: "Status",
                columns: table => new
                {
                    StatusId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    Description = table.Column<string>(nullable: true),
                    IsDeafult = table.Column<bool>(type: "bit", nullable: false),
                    TrackSwitchTypeId = table.Column<int>(nullable: true),
                    WorkflowId = table.Column<int>(nullable: false),
                    WorkflowEntityTypeId = table.Column<int>(nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    WorkflowStatusTypeId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Status", x => x.StatusId);
                });

            // UserEmailId and UserMobile are nullable nvarchar(max) columns while UserReceiveEmail
            // and UserReceiveSMS are required bits, so the database does not check that a row
            // flagged for email or SMS also holds an address or number. IsSent and CreatedOn must
            // be given on every insert.
            migrationBuilder.CreateTable(
                name: "UserAccountNotification",
                columns: table => new
                {
                    UserAccountNotificationId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    UserAccountName = table.Column<string>(nullable: true),
                    UserAccountTableId = table.Column<int>(nullable: false),
                    UserEmailId = table.Column<string>(nullable: true),
                    UserMobile = table.Column<string>(nullable: true),
                    UserReceiveEmail = table.Column<bool>(nullable: false),
                    UserReceiveSMS = table.Column<bool>(nullable: false),
                    ApplicationID = table.Column<int>(nullable: true),
                    ApplicationAlertID = table.Column<int>(nullable: true),
                    NotificationTemplateId = table.Column<int>(nullable: true),
                    IsSent = table.Column<bool>(nullable: false),
                    CreatedOn = table.Column<DateTime>(nullable: false)
                },
                constraints: table =>
                {
                    // ApplicationAlertID is indexed below without a foreign key to
                    // ApplicationAlert, so deleting an alert leaves these rows in place with their
                    // id unchanged.
                    table.PrimaryKey("PK_UserAccountNotification", x => x.UserAccountNotificationId);
                });

            // The identity key of this table is CompanyTypeId. The two template ids are nullable
            // ints, while the two Sending flags and Active are required bits.
            migrationBuilder.CreateTable(
                name: "UserAccountType",
                columns: table => new
                {
                    CompanyTypeId = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn),
                    ProfileFormName = table.Column<string>(nullable: true),
                    DestinationTableId = table.Column<int>(nullable: true),
                    WorkflowLandingPageTypeId = table.Column<int>(nullable: true),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    TaskName = table.Column<string>(nullable: true),
                    TaskStatus = table.Column<string>(nullable: true),
                    SendingEmailNotificationOnAccountCreation = table.Column<bool>(type: "bit", nullable: false),
                    SendingEmailNotificationOnAccountUpdation = table.Column<bool>(type: "bit", nullable: false),
                    TemplateOnAccountCreationId = table.Column<int>(nullable: true),
                    TemplateOnAccountUpdationId = table.Column<int>(nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_UserAccountType", x => x.CompanyTypeId);
                });

            // Neither key column has an identity annotation, so both values come from the caller
            // and only the pair of them is required to be unique.
            migrationBuilder.CreateTable(
                name: "UserAccountTypeTransfer",
                columns: table => new
                {
                    UserTransferID = table.Column<int>(nullable: false),
                    CompanyUserTypeId = table.Column<int>(nullable: false)
                },
                constraints: table =>
                {
                    // The composite key is ordered UserTransferID first, so its index serves
                    // lookups by UserTransferID or by both columns, while lookups by
                    // CompanyUserTypeId alone rely on the separate index created last in Up. For
                    // example, inserting (5, 2) twice fails on the key, while (5, 2) and (5, 3)
                    // are both accepted.
                    table.PrimaryKey("PK_UserAccountTypeTransfer", x => new { x.UserTransferID, x.CompanyUserTypeId });
                });

            // None of the indexes from here on passes unique: true, so each is non-unique and
            // repeated values, including many NULLs in these nullable columns, are allowed. Each
            // name follows EF Core's IX_table_column pattern, which the model below reproduces
            // from its HasIndex calls.
            migrationBuilder.CreateIndex(
                name: "IX_ApplicationAlert_AlertConfigurationID",
                table: "ApplicationAlert",
                column: "AlertConfigurationID");

            // AlertConfiguration gets two separate single-column indexes, this one and the one on
            // StateId, rather than one index over both columns.
            migrationBuilder.CreateIndex(
                name: "IX_AlertConfiguration_CompanyUserTypeId",
                table: "AlertConfiguration",
                column: "CompanyUserTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_AlertConfiguration_StateId",
                table: "AlertConfiguration",
                column: "StateId");

            // Supports finding the permission rows of one CompanyUserTypeId, which has no
            // constraint back to CompanyUserType.
            migrationBuilder.CreateIndex(
                name: "IX_CompanyUserTypePermissions_CompanyUserTypeId",
                table: "CompanyUserTypePermissions",
                column: "CompanyUserTypeId");

            // First of three single-column indexes on DelegationDetail, one for each link column
            // it stores.
            migrationBuilder.CreateIndex(
                name: "IX_DelegationDetail_PermissionId",
                table: "DelegationDetail",
                column: "PermissionId");

            migrationBuilder.CreateIndex(
                name: "IX_DelegationDetail_WorkflowEventId",
                table: "DelegationDetail",
                column: "WorkflowEventId");

            migrationBuilder.CreateIndex(
                name: "IX_DelegationDetail_WorkflowRoleId",
                table: "DelegationDetail",
                column: "WorkflowRoleId");

            // EntityWorkFlowStep and EntityWorkFlowStepSummary each get the same pair of indexes,
            // on the delegated role and the delegated user.
            migrationBuilder.CreateIndex(
                name: "IX_EntityWorkFlowStep_CurrentDelegatedRoleID",
                table: "EntityWorkFlowStep",
                column: "CurrentDelegatedRoleID");

            migrationBuilder.CreateIndex(
                name: "IX_EntityWorkFlowStep_CurrentDelegatedUserID",
                table: "EntityWorkFlowStep",
                column: "CurrentDelegatedUserID");

            // Mirrors the EntityWorkFlowStep role index for the summary table.
            migrationBuilder.CreateIndex(
                name: "IX_EntityWorkFlowStepSummary_CurrentDelegatedRoleID",
                table: "EntityWorkFlowStepSummary",
                column: "CurrentDelegatedRoleID");

            migrationBuilder.CreateIndex(
                name: "IX_EntityWorkFlowStepSummary_CurrentDelegatedUserID",
                table: "EntityWorkFlowStepSummary",
                column: "CurrentDelegatedUserID");

            // The only index on NotificationTrigger besides its primary key.
            migrationBuilder.CreateIndex(
                name: "IX_NotificationTrigger_WorkflowEntityTypeId",
                table: "NotificationTrigger",
                column: "WorkflowEntityTypeId");

            // The only index on Permission besides its primary key.
            migrationBuilder.CreateIndex(
                name: "IX_Permission_PermissionTypeID",
                table: "Permission",
                column: "PermissionTypeID");

            // Supports finding the notification rows created for one ApplicationAlertID.
            migrationBuilder.CreateIndex(
                name: "IX_UserAccountNotification_ApplicationAlertID",
                table: "UserAccountNotification",
                column: "ApplicationAlertID");

            // Covers lookups by CompanyUserTypeId alone, which the composite primary key cannot
            // serve efficiently because its leading column is UserTransferID.
            migrationBuilder.CreateIndex(
                name: "IX_UserAccountTypeTransfer_CompanyUserTypeId",
                table: "UserAccountTypeTransfer",
                column: "CompanyUserTypeId");
        }

        /// <summary>
        /// Runs when the migration is rolled back and drops all eighteen tables created in Up. SQL
        /// Server removes each table's indexes along with it, so no DropIndex calls are needed, and
        /// because no foreign keys were created the drop order has no effect. Any rows stored in
        /// these tables are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops follow the order in which Up created the tables.
            migrationBuilder.DropTable(
                name: "ApplicationAlert");

            migrationBuilder.DropTable(
                name: "AlertConfiguration");

            migrationBuilder.DropTable(
                name: "CompanyUserType");

            migrationBuilder.DropTable(
                name: "CompanyUserTypePermissions");

            migrationBuilder.DropTable(
                name: "DelegationDetail");

            migrationBuilder.DropTable(
                name: "EmailConfigurationSchedule");

            migrationBuilder.DropTable(
                name: "EntityFilter");

            // EntityWorkFlowStep and its summary table are dropped one after the other, as they
            // were created.
            migrationBuilder.DropTable(
                name: "EntityWorkFlowStep");

            migrationBuilder.DropTable(
                name: "EntityWorkFlowStepSummary");

            migrationBuilder.DropTable(
                name: "LICVariable");

            migrationBuilder.DropTable(
                name: "LicenceApplicationOptionsAudit");

            migrationBuilder.DropTable(
                name: "NotificationTrigger");

            migrationBuilder.DropTable(
                name: "Permission");

            migrationBuilder.DropTable(
                name: "SourceAndDerivedEntity");

            migrationBuilder.DropTable(
                name: "Status");

            migrationBuilder.DropTable(
                name: "UserAccountNotification");

            migrationBuilder.DropTable(
                name: "UserAccountType");

            // After this last drop none of the tables created in Up remains.
            migrationBuilder.DropTable(
                name: "UserAccountTypeTransfer");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // The default schema puts every table in this model under dbo. The identifier limit of
            // 128 matches SQL Server's maximum length for object names, and the identity strategy
            // is the model-wide default for every key marked ValueGeneratedOnAdd.
            modelBuilder
                .HasDefaultSchema("dbo")
                .HasAnnotation("ProductVersion", "3.1.23")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // The entity is registered under the name DAL.Workflow.ApplicationaAlert, and ToTable
            // at the end of this block binds it to the ApplicationAlert table; the table binding,
            // not the entity name, decides which columns it reads and writes.
            modelBuilder.Entity("DAL.Workflow.ApplicationaAlert", b =>
                {
                    // ValueGeneratedOnAdd combined with the model-wide identity default tells EF
                    // Core to leave this key out of INSERT statements and read back the value SQL
                    // Server generates.
                    b.Property<int>("ApplicationAlertID")
                        .ValueGeneratedOnAdd();

                    // Properties are listed alphabetically after the key, not in column order; the
                    // column order in the table comes from Up.
                    b.Property<int?>("AlertConfigurationID");

                    b.Property<int?>("ForEntityID");

                    b.Property<int?>("InitiatedBy");

                    b.Property<DateTime?>("InitiatedDateTime");

                    b.Property<int?>("WorkflowEntityTypeID");

                    b.Property<int?>("WorkflowEventTypeID");

                    b.HasKey("ApplicationAlertID");

                    // Matches IX_ApplicationAlert_AlertConfigurationID created in Up.
                    b.HasIndex("AlertConfigurationID");

                    b.ToTable("ApplicationAlert");
                });

            // Registered as ApplicationAlertConfiguration and mapped by ToTable at the end of this
            // block to the AlertConfiguration table.
            modelBuilder.Entity("DAL.Workflow.ApplicationAlertConfiguration", b =>
                {
                    b.Property<int?>("ConfigurationId")
                        .ValueGeneratedOnAdd();

                    // Each HasColumnType("bit") here matches the type: "bit" given to the same
                    // column in Up.
                    b.Property<bool>("Active")
                        .HasColumnType("bit");

                    b.Property<int?>("CompanyUserTypeId");

                    b.Property<bool>("DefaultSelected")
                        .HasColumnType("bit");

                    b.Property<bool>("IsHidden")
                        .HasColumnType("bit");

                    b.Property<bool>("NotificationEligible")
                        .HasColumnType("bit");

                    b.Property<bool>("ReceiveSMS")
                        .HasColumnType("bit");

                    b.Property<bool>("ReceiveSystemMessage")
                        .HasColumnType("bit");

                    b.Property<bool>("SendEmail")
                        .HasColumnType("bit");

                    b.Property<int?>("StateId");

                    b.Property<int?>("WorkflowEntityTypeID");

                    b.Property<int?>("WorkflowEventTypeID");

                    b.Property<int?>("WorkflowID");

                    // ConfigurationId is both the key and, through ValueGeneratedOnAdd, a
                    // database-generated value.
                    b.HasKey("ConfigurationId");

                    // The two HasIndex calls match IX_AlertConfiguration_CompanyUserTypeId and
                    // IX_AlertConfiguration_StateId from Up.
                    b.HasIndex("CompanyUserTypeId");

                    b.HasIndex("StateId");

                    b.ToTable("AlertConfiguration");
                });

            // Describes CompanyUserType; it has no index besides its key, matching Up.
            modelBuilder.Entity("DAL.Workflow.CompanyUserType", b =>
                {
                    b.Property<int?>("CompanyUserTypeId")
                        .ValueGeneratedOnAdd();

                    b.Property<int?>("CompanyTypeId");

                    b.Property<int?>("UserAccessTypeID");

                    b.Property<int?>("WorkflowId");

                    b.Property<int?>("WorkflowUserTypeId");

                    b.HasKey("CompanyUserTypeId");

                    b.ToTable("CompanyUserType");
                });

            // Describes CompanyUserTypePermissions, with its one index on CompanyUserTypeId.
            modelBuilder.Entity("DAL.Workflow.CompanyUserTypePermissions", b =>
                {
                    b.Property<int?>("CompanyUserTypePermissionId")
                        .ValueGeneratedOnAdd();

                    b.Property<int?>("CompanyUserTypeId");

                    b.Property<int?>("PermissionId");

                    b.Property<int?>("WorkflowEventId");

                    b.Property<int?>("WorkflowRoleId");

                    b.HasKey("CompanyUserTypePermissionId");

                    b.HasIndex("CompanyUserTypeId");

                    b.ToTable("CompanyUserTypePermissions");
                });

            // Describes DelegationDetail; of its fourteen properties only Active is a non-nullable
            // value type apart from the key.
            modelBuilder.Entity("DAL.Workflow.DelegationDetail", b =>
                {
                    b.Property<int?>("DetailID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active")
                        .HasColumnType("bit");

                    b.Property<int?>("ApplicantID");

                    b.Property<int?>("AssigneeUserID");

                    b.Property<int?>("CreatedBy");

                    b.Property<DateTime?>("CreatedDateTime");

                    b.Property<DateTime?>("ExpiryDateTime");

                    b.Property<int?>("ForEntityID");

                    b.Property<int?>("ForWorkflowID");

                    b.Property<int?>("PermissionId");

                    b.Property<int?>("UpdatedBy");

                    b.Property<DateTime?>("UpdatedDateTime");

                    b.Property<int?>("WorkflowEventId");

                    b.Property<int?>("WorkflowRoleId");

                    // The key and the three HasIndex calls after it match the primary key and the
                    // three DelegationDetail indexes created in Up.
                    b.HasKey("DetailID");

                    b.HasIndex("PermissionId");

                    b.HasIndex("WorkflowEventId");

                    b.HasIndex("WorkflowRoleId");

                    b.ToTable("DelegationDetail");
                });

            // Describes EmailConfigurationSchedule, whose three string properties are all
            // required.
            modelBuilder.Entity("DAL.Workflow.EmailConfigurationSchedule", b =>
                {
                    b.Property<int?>("EmailConfigurationScheduleId")
                        .ValueGeneratedOnAdd();

                    b.Property<DateTime?>("AddedOn");

                    b.Property<int?>("AddedOnStepId");

                    b.Property<int?>("EntityId");

                    // IsRequired on a string matches nullable: false in Up, so a null value is
                    // rejected by the database on insert.
                    b.Property<string>("EntityResourceMap")
                        .IsRequired();

                    b.Property<bool>("IsEmailSent");

                    // IsRequired together with HasMaxLength(10) corresponds to the non-nullable
                    // nvarchar(10) column in Up.
                    b.Property<string>("LeadTimeInterval")
                        .IsRequired()
                        .HasMaxLength(10);

                    b.Property<int?>("NotificationTemplateId");

                    b.Property<DateTime?>("NotificationTriggerDateTime");

                    b.Property<string>("ScheduleEntityChangeMap")
                        .IsRequired();

                    // TemplateId is a plain int and so required, while NotificationTemplateId
                    // above is nullable.
                    b.Property<int>("TemplateId");

                    b.Property<int?>("WorkflowEntityTypeId");

                    b.HasKey("EmailConfigurationScheduleId");

                    b.ToTable("EmailConfigurationSchedule");
                });

            // Describes EntityFilter, with two nullable ids and no index besides its key.
            modelBuilder.Entity("DAL.Workflow.EntityFilter", b =>
                {
                    b.Property<int?>("EntityFilterId")
                        .ValueGeneratedOnAdd();

                    b.Property<int?>("WorkflowComponentTypeId");

                    b.Property<int?>("WorkflowEventTypeId");

                    b.HasKey("EntityFilterId");

                    b.ToTable("EntityFilter");
                });

            // Describes EntityWorkFlowStep, whose key the caller has to supply.
            modelBuilder.Entity("DAL.Workflow.EntityWorkFlowStep", b =>
                {
                    // StepId has no ValueGeneratedOnAdd, so EF Core sends whatever value the
                    // entity holds. An unset int key is 0, so the first such row is stored with
                    // StepId 0 and a second unset row fails on the primary key.
                    b.Property<int>("StepId");

                    b.Property<DateTime>("ActivatedOn");

                    b.Property<DateTime?>("CompletedOn");

                    b.Property<int?>("CurrentDelegatedRoleID");

                    b.Property<int?>("CurrentDelegatedUserID");

                    // HasMaxLength(32) matches maxLength: 32 on EntityGuid in Up.
                    b.Property<string>("EntityGuid")
                        .HasMaxLength(32);

                    b.Property<int>("EntityID");

                    b.Property<int>("EntityWorkFlowStatusID");

                    b.Property<int>("WorkflowEntityTypeID");

                    b.Property<int>("WorkflowEventTypeID");

                    b.HasKey("StepId");

                    // These two indexes match the delegated role and user indexes created for
                    // EntityWorkFlowStep in Up.
                    b.HasIndex("CurrentDelegatedRoleID");

                    b.HasIndex("CurrentDelegatedUserID");

                    b.ToTable("EntityWorkFlowStep");
                });

            // Describes EntityWorkFlowStepSummary, shaped like EntityWorkFlowStep without
            // WorkflowEventTypeID.
            modelBuilder.Entity("DAL.Workflow.EntityWorkFlowStepSummary", b =>
                {
                    // Like StepId, SummaryId has no ValueGeneratedOnAdd, so an unset key is sent
                    // as 0 and a second such row fails on the primary key.
                    b.Property<int>("SummaryId");

                    b.Property<DateTime>("ActivatedOn");

                    b.Property<DateTime?>("CompletedOn");

                    b.Property<int?>("CurrentDelegatedRoleID");

                    b.Property<int?>("CurrentDelegatedUserID");

                    b.Property<string>("EntityGuid")
                        .HasMaxLength(32);

                    b.Property<int>("EntityID");

                    b.Property<int>("EntityWorkFlowStatusID");

                    b.Property<int>("WorkflowEntityTypeID");

                    b.HasKey("SummaryId");

                    b.HasIndex("CurrentDelegatedRoleID");

                    b.HasIndex("CurrentDelegatedUserID");

                    b.ToTable("EntityWorkFlowStepSummary");
                });

            // Describes LICVariable, a generated key plus one unbounded nullable string.
            modelBuilder.Entity("DAL.Workflow.LICVariable", b =>
                {
                    b.Property<int?>("LICVariableID")
                        .ValueGeneratedOnAdd();

                    b.Property<string>("LICVariableFieldResource");

                    b.HasKey("LICVariableID");

                    b.ToTable("LICVariable");
                });

            // Describes LicenceApplicationOptionsAudit, whose properties are all non-nullable.
            modelBuilder.Entity("DAL.Workflow.LicenceApplicationOptionsAudit", b =>
                {
                    // The identity annotation repeats the model-wide default set at the top, so
                    // key generation works the same as for keys that carry only
                    // ValueGeneratedOnAdd.
                    b.Property<int>("AuditLogId")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Every property in this block is a non-nullable int or DateTime, matching the
                    // eleven NOT NULL columns in Up.
                    b.Property<int>("ApplicationStatusId");

                    b.Property<int>("ApplicationWorkflowStepId");

                    b.Property<int>("CreatedBy");

                    b.Property<DateTime>("CreatedDateTime");

                    b.Property<int>("EntityID");

                    b.Property<int>("EntityOptionsId");

                    b.Property<int>("EntityWorkflowId");

                    b.Property<int>("EntityWorkflowStepId");

                    b.Property<int>("EntityWorkflowSummaryId");

                    b.Property<int>("PortalEntityId");

                    b.HasKey("AuditLogId");

                    b.ToTable("LicenceApplicationOptionsAudit");
                });

            // Describes NotificationTrigger, indexed only on WorkflowEntityTypeId.
            modelBuilder.Entity("DAL.Workflow.NotificationTrigger", b =>
                {
                    // As with AuditLogId, the explicit identity annotation matches the model-wide
                    // default.
                    b.Property<int?>("NotificationTriggerID")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Active")
                        .HasColumnType("bit");

                    // String properties without HasMaxLength correspond to the nvarchar(max)
                    // columns in Up.
                    b.Property<string>("ApplicableToCondition");

                    b.Property<string>("ApplicableUserCondition");

                    b.Property<bool>("ApplyGenericCondition")
                        .HasColumnType("bit");

                    b.Property<string>("Description");

                    b.Property<int?>("EvaluationSequence");

                    b.Property<bool>("IsSystemGenerated")
                        .HasColumnType("bit");

                    b.Property<int?>("ManageFormID");

                    b.Property<int?>("NotificationTemplateId");

                    b.Property<int?>("TriggerTypeID");

                    b.Property<int?>("ValidFor");

                    b.Property<int?>("WorkflowEntityTypeId");

                    b.HasKey("NotificationTriggerID");

                    b.HasIndex("WorkflowEntityTypeId");

                    b.ToTable("NotificationTrigger");
                });

            // Describes Permission, with its index on PermissionTypeID.
            modelBuilder.Entity("DAL.Workflow.Permission", b =>
                {
                    b.Property<int>("PermissionID")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active")
                        .HasColumnType("bit");

                    b.Property<bool>("IsHidden")
                        .HasColumnType("bit");

                    b.Property<int?>("PermissionTypeID");

                    b.Property<int?>("SortKey");

                    // HasMaxLength(50) matches the nvarchar(50) column in Up.
                    b.Property<string>("WorkflowEntityNameSpace")
                        .HasMaxLength(50);

                    b.HasKey("PermissionID");

                    b.HasIndex("PermissionTypeID");

                    b.ToTable("Permission");
                });

            // Describes SourceAndDerivedEntity; the two entity ids are required ints, and Level
            // and DerivedUDFTableID are nullable.
            modelBuilder.Entity("DAL.Workflow.SourceAndDerivedEntity", b =>
                {
                    b.Property<int>("SourceAndDerivedEntityID")
                        .ValueGeneratedOnAdd();

                    b.Property<int>("DerivedEntityID");

                    b.Property<int?>("DerivedUDFTableID");

                    b.Property<int?>("Level");

                    b.Property<int>("SourceEntityID");

                    b.HasKey("SourceAndDerivedEntityID");

                    b.ToTable("SourceAndDerivedEntity");
                });

            // Describes Status, whose WorkflowId and WorkflowEntityTypeId are required ints.
            modelBuilder.Entity("DAL.Workflow.Status", b =>
                {
                    b.Property<int>("StatusId")
                        .ValueGeneratedOnAdd();

                    b.Property<bool>("Active")
                        .HasColumnType("bit");

                    b.Property<string>("Description");

                    b.Property<bool>("IsDeafult")
                        .HasColumnType("bit");

                    b.Property<int?>("TrackSwitchTypeId");

                    b.Property<int>("WorkflowEntityTypeId");

                    b.Property<int>("WorkflowId");

                    b.Property<int?>("WorkflowStatusTypeId");

                    b.HasKey("StatusId");

                    b.ToTable("Status");
                });

            // Describes UserAccountNotification, indexed on ApplicationAlertID.
            modelBuilder.Entity("DAL.Workflow.UserAccountNotification", b =>
                {
                    b.Property<int>("UserAccountNotificationId")
                        .ValueGeneratedOnAdd();

                    b.Property<int?>("ApplicationAlertID");

                    b.Property<int?>("ApplicationID");

                    // CreatedOn is a non-nullable DateTime, so an entity that never sets it is
                    // saved with DateTime's default value rather than NULL.
                    b.Property<DateTime>("CreatedOn");

                    b.Property<bool>("IsSent");

                    b.Property<int?>("NotificationTemplateId");

                    b.Property<string>("UserAccountName");

                    b.Property<int>("UserAccountTableId");

                    b.Property<string>("UserEmailId");

                    b.Property<string>("UserMobile");

                    // UserReceiveEmail and UserReceiveSMS have no column type set here; a C# bool
                    // maps to bit on SQL Server, the same as in Up.
                    b.Property<bool>("UserReceiveEmail");

                    b.Property<bool>("UserReceiveSMS");

                    b.HasKey("UserAccountNotificationId");

                    b.HasIndex("ApplicationAlertID");

                    b.ToTable("UserAccountNotification");
                });

            // Describes UserAccountTypeTransfer, whose whole row is its composite key.
            modelBuilder.Entity("DAL.Workflow.UserAccountTypeTransfer", b =>
                {
                    // Neither key property is ValueGeneratedOnAdd, so both values come from the
                    // entity as set by the caller.
                    b.Property<int>("UserTransferID");

                    b.Property<int>("CompanyUserTypeId");

                    // The key lists UserTransferID before CompanyUserTypeId, the same order as the
                    // PrimaryKey in Up; swapping them would describe a key whose index leads with
                    // the other column.
                    b.HasKey("UserTransferID", "CompanyUserTypeId");

                    // Matches IX_UserAccountTypeTransfer_CompanyUserTypeId, the index that serves
                    // lookups by the key's second column.
                    b.HasIndex("CompanyUserTypeId");

                    b.ToTable("UserAccountTypeTransfer");
                });

            // Describes UserAccountType, keyed by CompanyTypeId.
            modelBuilder.Entity("DAL.Workflow.UserAccountType", b =>
                {
                    // The key is generated by SQL Server as an identity, so inserts leave it unset
                    // and EF Core reads the new value back.
                    b.Property<int>("CompanyTypeId")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<bool>("Active")
                        .HasColumnType("bit");

                    b.Property<int?>("DestinationTableId");

                    b.Property<string>("ProfileFormName");

                    // Both notification flags are required bits, while the template ids further
                    // down may be NULL.
                    b.Property<bool>("SendingEmailNotificationOnAccountCreation")
                        .HasColumnType("bit");

                    b.Property<bool>("SendingEmailNotificationOnAccountUpdation")
                        .HasColumnType("bit");

                    b.Property<string>("TaskName");

                    b.Property<string>("TaskStatus");

                    b.Property<int?>("TemplateOnAccountCreationId");

                    b.Property<int?>("TemplateOnAccountUpdationId");

                    b.Property<int?>("WorkflowLandingPageTypeId");

                    // The key and the table mapping match the UserAccountType table and its
                    // primary key created in Up.
                    b.HasKey("CompanyTypeId");

                    b.ToTable("UserAccountType");
                });
#pragma warning restore 612, 618
        }
    }
}
