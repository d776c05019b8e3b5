// Stand-in for Windows Workflow Foundation (not served here): the members this project calls.
namespace System.Activities.Statements;

using System.Collections.ObjectModel;
using System.Linq;

/// <summary>Runs its activities in order, with its variables in scope while they run.</summary>
public sealed class Sequence : Activity
{
    public Collection<Variable> Variables { get; } = new();

    public Collection<Activity> Activities { get; } = new();

    internal override void Execute(Scope scope)
    {
        var inner = new Scope(scope.Root, Variables.Select(v => ((LocationReference)v, Location.Of(v.Type))).Concat(scope.Entries));
        foreach (var activity in Activities)
        {
            activity.Execute(inner);
        }
    }
}

/// <summary>Stores the value of Value in the location that To yields.</summary>
public sealed class Assign : Activity
{
    public OutArgument To { get; set; }

    public InArgument Value { get; set; }

    internal override void Execute(Scope scope) => To.Locate(scope).Value = Value.Evaluate(scope);
}
