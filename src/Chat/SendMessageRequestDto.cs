namespace Fenbetra.AI.EmbeddedChat.Contracts.Chat;

/// <summary>
/// Client → host: write a new user message, optionally referencing attached files by id.
/// </summary>
public sealed record SendMessageRequestDto(string Content, IReadOnlyList<MessageAttachmentDto>? Attachments = null);

/// <summary>
/// Attachments may be null, which means no files. Each entry identifies one file by FileId.
/// </summary>
public sealed record MessageAttachmentDto(string FileId, string OriginalName);
