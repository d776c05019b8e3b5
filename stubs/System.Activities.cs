// Stand-in for Windows Workflow Foundation (not served here): the members this project calls.
namespace System.Activities;

using System.Activities.XamlIntegration;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A unit of work. One with an Implementation runs the tree that it returns, and that tree's
/// expressions are evaluated through the root registered for this activity.
/// </summary>
public abstract class Activity
{
    public string DisplayName { get; set; }

    protected Func<Activity> Implementation { get; set; }

    internal virtual void Execute(Scope scope) =>
        Implementation?.Invoke().Execute(new Scope(CompiledExpressionInvoker.RootFor(this), scope.Entries));
}

public abstract class Activity<TResult> : Activity
{
    public OutArgument<TResult> Result { get; set; }

    internal abstract TResult Evaluate(Scope scope);
}

public abstract class Argument
{
    public int EvaluationOrder { get; set; }
}

public abstract class InArgument : Argument
{
    internal abstract object Evaluate(Scope scope);
}

public sealed class InArgument<T> : InArgument
{
    public InArgument() { }

    public InArgument(Activity<T> expression) => Expression = expression;

    public Activity<T> Expression { get; set; }

    internal override object Evaluate(Scope scope) => Expression.Evaluate(scope);
}

public abstract class OutArgument : Argument
{
    internal abstract Location Locate(Scope scope);
}

public sealed class OutArgument<T> : OutArgument
{
    public Activity<Location<T>> Expression { get; set; }

    internal override Location Locate(Scope scope) => Expression.Evaluate(scope);
}

/// <summary>Where the value of a variable or argument is kept while the workflow runs.</summary>
public class Location
{
    public object Value { get; set; }

    internal static Location Of(Type type) => (Location)Activator.CreateInstance(typeof(Location<>).MakeGenericType(type));
}

public class Location<T> : Location
{
}

public class LocationReference
{
    public string Name { get; set; }

    public Type Type { get; set; }
}

public abstract class Variable : LocationReference
{
    public VariableModifiers Modifiers { get; set; }
}

public sealed class Variable<T> : Variable
{
    public Variable() => Type = typeof(T);
}

public enum VariableModifiers
{
    None,
}

/// <summary>
/// The names visible where an activity runs, innermost first, with their locations, and the
/// compiled root that evaluates the expressions there.
/// </summary>
internal sealed class Scope(ICompiledExpressionRoot root, IEnumerable<(LocationReference Reference, Location Location)> entries)
{
    internal ICompiledExpressionRoot Root { get; } = root;

    internal List<(LocationReference Reference, Location Location)> Entries { get; } = entries.ToList();

    /// <summary>
    /// Runs an expression text through the compiled root. The stand-in never evaluates Visual
    /// Basic itself, so a text that the root wasn't compiled from can't run.
    /// </summary>
    internal object Invoke(string expressionText, bool isReference)
    {
        if (Root == null || !Root.CanExecuteExpression(expressionText, isReference, Entries.Select(e => e.Reference).ToList(), out int expressionId))
        {
            throw new NotSupportedException($"The expression '{expressionText}' wasn't compiled for this workflow.");
        }
        return Root.InvokeExpression(expressionId, Entries.Select(e => e.Location).ToList());
    }
}

public static class WorkflowInvoker
{
    /// <summary>
    /// Binds the workflow's In arguments by name from inputs, runs it to its end and returns its
    /// Out arguments by name.
    /// </summary>
    public static IDictionary<string, object> Invoke(Activity workflow, IDictionary<string, object> inputs)
    {
        var scope = new Scope(null, []);
        var outputs = new List<(string Name, Location Location)>();
        foreach (var property in workflow.GetType().GetProperties().Where(p => typeof(Argument).IsAssignableFrom(p.PropertyType)))
        {
            var type = property.PropertyType.GetGenericArguments()[0];
            var location = Location.Of(type);
            if (!typeof(InArgument).IsAssignableFrom(property.PropertyType))
            {
                outputs.Add((property.Name, location));
            }
            else if (inputs.TryGetValue(property.Name, out var value))
            {
                location.Value = value;
            }
            scope.Entries.Add((new LocationReference { Name = property.Name, Type = type }, location));
        }
        workflow.Execute(scope);
        return outputs.ToDictionary(output => output.Name, output => output.Location.Value);
    }
}
