/*
 * Checks the mail body workflow end to end and its compiled expression root directly. Run maps the
 * workflow file to its activity, invokes it with fixed process, receiver and success-message
 * inputs plus a chosen table, and returns the Out arguments by name. Expected bodies are built by
 * hand from the greeting, message and signature texts.
 */
namespace MailbodyGenerator.Tests;

using System.Activities;
using Xunit;
using static UiPath.MapFilePathToActivity_93063903935340c8aab522ec692cb083;

public class MailBodyGeneratorTests
{
    private const string Greeting = "Vedrørende Fakturering<br><br>Kære Anne<br><br>";

    private const string Signature = "<br>Venlig hilsen<br>TALDAVIO<br><br><font size='2' color='black'><strong>*Denne e-mail er autogenereret og kan ikke besvares. Oplever du fejl, eller har du spørgsmål til produktet, kan TALDAVIO support & DevOps team kontaktes på mail: support@helpdesk.example</strong></font>";

    private static IDictionary<string, object> Run(string htmlTable) => WorkflowInvoker.Invoke(
        MapFilePathToActivity("MailBodyGenerator.xaml"),
        new Dictionary<string, object>
        {
            ["in_ProcessName"] = "Fakturering",
            ["in_ReceiverName"] = "Anne",
            ["in_SuccessMessage"] = "Alle fakturaer er sendt.",
            ["in_HtmlTable"] = htmlTable,
        });

    [Fact]
    public void SuccessBodyAddsTheTableOnlyWhenOneIsGiven()
    {
        // The table expression prefixes its own "<br>", so two breaks separate the message from
        // the table.
        Assert.Equal(Greeting + "Alle fakturaer er sendt.<br><br><table><tr><td>42</td></tr></table>" + Signature, Run("<table><tr><td>42</td></tr></table>")["out_SuccessBody"]);
        // An empty table leaves HtmlTable empty, so only the message's one "<br>" precedes the
        // signature.
        Assert.Equal(Greeting + "Alle fakturaer er sendt.<br>" + Signature, Run("")["out_SuccessBody"]);
    }

    [Fact]
    public void ExceptionBodyReportsTheUnknownFailure()
    {
        // The failure body ignores the table and success message entirely.
        Assert.Equal(Greeting + "Processen er fejlet med en ukendt fejl.<br><br>TALDAVIO's supportteam er underrettet, og kigger på fejlen hurtigst muligt.<br>" + Signature, Run("<table></table>")["out_ExceptionBody"]);
    }

    [Fact]
    public void RootRunsOnlyTheTextsAndScopeItWasCompiledFrom()
    {
        var root = new Namespace_8c90.MailBodyGenerator_Expressions(new MailBodyGenerator());
        var scope = new[] { "HtmlTable", "in_HtmlTable", "in_SuccessMessage", "in_ReceiverName", "in_ProcessName", "out_SuccessBody", "out_ExceptionBody" }
            .Select(name => new LocationReference { Name = name, Type = typeof(string) }).ToList();
        const string table = "if(string.IsNullOrEmpty(in_HtmlTable),\"\",\"<br>\" + in_HtmlTable)";
        Assert.True(root.CanExecuteExpression(table, false, scope, out _));
        // Texts match ordinally, so changing the case of one tag finds no expression id.
        Assert.False(root.CanExecuteExpression(table.Replace("<br>", "<bR>"), false, scope, out _));
        // The same text asked for as a reference is not compiled.
        Assert.False(root.CanExecuteExpression(table, true, scope, out _));
        scope.Reverse();
        // Scope names must match in order, not just as a set.
        Assert.False(root.CanExecuteExpression(table, false, scope, out _));
    }

    [Fact]
    public void MapsOnlyTheMailBodyGeneratorWorkflow()
    {
        Assert.IsType<MailBodyGenerator>(MapFilePathToActivity("MailBodyGenerator.xaml"));
        Assert.Null(MapFilePathToActivity("Main.xaml"));
    }
}
