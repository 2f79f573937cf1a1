using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// Binds an existing host system to a chat.
/// </summary>
/// <param name="SystemId">Client authoritative identifier of the system</param>
/// <param name="ChatId">Optional chat identifier. When supplied, host reuses existing chat instead of creating new one.</param> 
public sealed record BindEmbeddedChatRequest(string SystemId, Guid? ChatId);
