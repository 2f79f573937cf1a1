namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Data payload of the <c>toolUse/image</c> SignalR event.
/// </summary>
/// <param name="ToolUseId">The unique identifier of the tool use that produced the image.</param>
/// <param name="FileId">The identifier of the image file.</param>
/// <param name="Path">The path to the image file.</param>
/// <param name="Caption">Optional caption describing the image.</param>
/// <param name="MimeType">The MIME type of the image (e.g. image/png).</param>
public sealed record ToolUseImagePayload(
    string ToolUseId,
    string FileId,
    string Path,
    string Caption,
    string MimeType);
