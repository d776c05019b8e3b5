// Stand-in for Windows Workflow Foundation (not served here): the members this project calls.
namespace System.Activities.XamlIntegration;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>Runs the expression texts that an activity's implementation was compiled from.</summary>
public interface ICompiledExpressionRoot
{
    bool CanExecuteExpression(string expressionText, bool isReference, IList<LocationReference> locations, out int expressionId);

    object InvokeExpression(int expressionId, IList<Location> locations);
}

public static class CompiledExpressionInvoker
{
    private static readonly ConditionalWeakTable<object, ICompiledExpressionRoot> Roots = new();

    public static void SetCompiledExpressionRootForImplementation(object target, ICompiledExpressionRoot compiledExpressionRoot) =>
        Roots.AddOrUpdate(target, compiledExpressionRoot);

    internal static ICompiledExpressionRoot RootFor(object target) => Roots.TryGetValue(target, out var root) ? root : null;
}
