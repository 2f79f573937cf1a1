using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// A reference to an uploaded/pinned file: the app shows a file icon (by type) with the file name and
/// makes it clickable to open the workspace's file browser at that location.
/// </summary>
/// <param name="Path">Workspace path of the containing folder (empty/<c>"/"</c> = root) — the click target.</param>
/// <param name="FileId"><c>null</c> = navigate to the path; non-null = also ask the file-browser viewer to open/preview this
/// file.</param>
/// <param name="FileTypeShortName">Type label for the icon/tooltip; null → derived from <c>FileName</c>'s extension.</param>
/// <param name="Description">Optional short blurb shown by the icon's tooltip in the chat UI; presentational
/// only.</param>
public sealed record FileContentBlock(
    string FileId,
    string Path,
    string FileName,
    string? FileTypeShortName = null,
    string? Description = null) : ContentBlock
{
    /// <summary>
    /// This is the fixed tag for the type. JsonIgnore stops System.Text.Json writing or reading it
    /// as a normal property, and it is get-only, so a payload field cannot set it.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "file";
}
