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
    }
}
