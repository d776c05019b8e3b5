// Stand-in for Windows Workflow Foundation (not served here): an imported, unused namespace.
namespace System.Activities.Validation
{
}
