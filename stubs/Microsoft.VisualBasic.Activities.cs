// Stand-in for Windows Workflow Foundation (not served here): the members this project calls.
namespace Microsoft.VisualBasic.Activities;

using System.Activities;

/// <summary>A Visual Basic expression text whose value the compiled root in scope computes.</summary>
public sealed class VisualBasicValue<TResult> : Activity<TResult>
{
    private readonly string expressionText;

    public VisualBasicValue(string expressionText) => this.expressionText = expressionText;

    internal override TResult Evaluate(Scope scope) => (TResult)scope.Invoke(expressionText, false);
}

/// <summary>A Visual Basic expression text whose location the compiled root in scope yields.</summary>
public sealed class VisualBasicReference<TResult> : Activity<Location<TResult>>
{
    public string ExpressionText { get; set; }

    internal override Location<TResult> Evaluate(Scope scope) => (Location<TResult>)scope.Invoke(ExpressionText, true);
}
