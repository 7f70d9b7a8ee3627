using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.Workflow.ApplicationContext;

#nullable disable

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20220511122859_UpdateProfDevCommunityServiceReqPartnerTitle")]
    public partial class UpdateProfDevCommunityServiceReqPartnerTitle : Migration
    {
    }
}
