/*
 * String constants name the eight kinds of content block, from plain text through charts, files
 * and tables to citations and errors.
 */
using System.Text.Json;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

public static class ContentBlockKindNames
{
    public const string Text = "text";
    public const string Action = "action";
    public const string Chart = "chart";
    public const string Artifact = "artifact";
    public const string File = "file";
    public const string Table = "table";
    public const string Citation = "citation";
    public const string Error = "error";
}
