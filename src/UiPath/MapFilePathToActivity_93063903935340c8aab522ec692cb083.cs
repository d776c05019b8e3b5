/*
 * Maps a workflow file path to a new activity instance, or null.
 */
namespace UiPath;
using System.Activities;

public static class MapFilePathToActivity_93063903935340c8aab522ec692cb083
{
    public static Activity MapFilePathToActivity(string relativePath)
    {
        // Ordinal, case-sensitive comparison; null or any other path returns null.
        if (relativePath == "MailBodyGenerator.xaml")
        {
            return new MailbodyGenerator.MailBodyGenerator();
        }
        return null;
    }
}
