// Stand-in for the robot's activity packages (not served here): imported, unused namespaces.
namespace UiPath.Core.Activities.Storage
{
}

namespace UiPath.Orchestrator.Client.Models
{
}

namespace UiPath.UIAutomationNext.API.Contracts
{
}

namespace UiPath.UIAutomationNext.API.Models
{
}

namespace UiPath.UIAutomationNext.Enums
{
}
