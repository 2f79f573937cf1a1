namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Data payload of the <c>toolUse/file</c> event emitted when a tool produces a file artifact.
/// </summary>
/// <param name="ToolUseId">The unique identifier of the tool use that produced the file.</param>
/// <param name="FileId">The identifier of the file.</param>
/// <param name="Path">The absolute or storage-relative path to the file.</param>
/// <param name="FileName">The display file name.</param>
/// <param name="FileTypeShortName">The file type (PDF, XLSX, HTML, etc.).</param>
/// <param name="Description">User-friendly content description.</param>
public sealed record ToolUseFilePayload(
    string ToolUseId,
    string FileId,
    string Path,
    string FileName,
    string FileTypeShortName,
    string Description);
