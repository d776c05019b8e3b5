namespace Namespace_8c90;

using System;
using System.Activities;
using System.Activities.XamlIntegration;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Compiled form of the Visual Basic expression texts in MailBodyGenerator's implementation
///</summary>
public class MailBodyGenerator_Expressions : ICompiledExpressionRoot
{
    // The names in scope, in the order they are read: the sequence's variable, then the arguments.
    private static readonly string[] Scope = { "HtmlTable", "in_HtmlTable", "in_SuccessMessage", "in_ReceiverName", "in_ProcessName", "out_SuccessBody", "out_ExceptionBody" };

    private const string GreetingText = "\"Vedrørende \" + in_ProcessName + \"<br><br>Kære \" + in_ReceiverName + \"<br><br>";

    private const string Failure = "Processen er fejlet med en ukendt fejl.<br><br>TALDAVIO's supportteam er underrettet, og kigger på fejlen hurtigst muligt.<br>";

    private const string Signature = "<br>Venlig hilsen<br>TALDAVIO<br><br><font size='2' color='black'><strong>*Denne e-mail er autogenereret og kan ikke besvares. Oplever du fejl, eller har du spørgsmål til produktet, kan TALDAVIO support & DevOps team kontaktes på mail: support@helpdesk.example</strong></font>";

    // Each text exactly as GetImplementation writes it; its index is its expression id.
    private static readonly (string Text, bool IsReference)[] Expressions =
    {
        ("HtmlTable", true),
        ("out_SuccessBody", true),
        ("out_ExceptionBody", true),
        ("if(string.IsNullOrEmpty(in_HtmlTable),\"\",\"<br>\" + in_HtmlTable)", false),
        (GreetingText + "\" + in_SuccessMessage + \"<br>\" + HtmlTable +  \"" + Signature + "\"", false),
        (GreetingText + Failure + Signature + "\"", false),
    };

    /// <summary>
    /// The texts are the same for every instance of the activity, so the activity isn't kept.
    /// </summary>
    public MailBodyGenerator_Expressions(Activity rootActivity)
    {
    }

    public bool CanExecuteExpression(string expressionText, bool isReference, IList<LocationReference> locations, out int expressionId)
    {
        expressionId = Array.IndexOf(Expressions, (expressionText, isReference));
        return expressionId >= 0
            && locations.Select(l => l.Name).SequenceEqual(Scope)
            && locations.All(l => l.Type == typeof(string));
    }

    /// <summary>
    /// Gives a reference's location, or joins a value's strings as its Visual Basic text does,
    /// where a missing argument joins as empty.
    /// </summary>
    public object InvokeExpression(int expressionId, IList<Location> locations)
    {
        Location At(string name) => locations[Array.IndexOf(Scope, name)];
        string Read(string name) => (string)At(name).Value;
        string Greeting() => "Vedrørende " + Read("in_ProcessName") + "<br><br>Kære " + Read("in_ReceiverName") + "<br><br>";
        return expressionId switch
        {
            3 => string.IsNullOrEmpty(Read("in_HtmlTable")) ? "" : "<br>" + Read("in_HtmlTable"),
            4 => Greeting() + Read("in_SuccessMessage") + "<br>" + Read("HtmlTable") + Signature,
            5 => Greeting() + Failure + Signature,
            _ => At(Expressions[expressionId].Text),
        };
    }
}
