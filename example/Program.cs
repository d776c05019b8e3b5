// Stands in for the robot, which isn't on these machines: maps the workflow path to its activity,
// runs it with the In arguments given after the path and prints each Out argument by name.
// Usage: <workflow path> <process name> <receiver name> <success message> [<HTML table>]
using System.Activities;
using static UiPath.MapFilePathToActivity_93063903935340c8aab522ec692cb083;

var activity = MapFilePathToActivity(args.FirstOrDefault());
if (activity == null)
{
    Console.Error.WriteLine($"No workflow is mapped to '{args.FirstOrDefault()}'.");
    return 1;
}
string[] names = { "in_ProcessName", "in_ReceiverName", "in_SuccessMessage", "in_HtmlTable" };
var inputs = names.Zip(args.Skip(1)).ToDictionary(input => input.First, input => (object)input.Second);
foreach (var (name, value) in WorkflowInvoker.Invoke(activity, inputs))
{
    Console.WriteLine($"{name}: {value}");
}
return 0;
