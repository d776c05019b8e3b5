// Stand-in for Windows Workflow Foundation (not served here): the members this project calls.
namespace System.Activities.Expressions;

using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Keeps the imports and assembly references that a runtime Visual Basic compiler resolves
/// expression texts against. The stand-in has no such compiler and runs expressions only through
/// a compiled root, so it accepts these and reads none of them.
/// </summary>
public static class TextExpression
{
    public static void SetNamespacesForImplementation(object target, IList<string> namespaces)
    {
    }

    public static void SetReferencesForImplementation(object target, IList<AssemblyReference> references)
    {
    }
}

public class AssemblyReference
{
    public AssemblyName AssemblyName { get; set; }
}
