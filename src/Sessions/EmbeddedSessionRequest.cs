namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// Request to start an embedded session
/// </summary>
/// <param name="Reason">Reason for this request</param>
/// <param name="RequestedChatId">Optional chat ID to connect to what is expected to be a repeat/refresh request</param>
public sealed record EmbeddedSessionRequest(
    EmbeddedSessionRefreshReason Reason,
    Guid? RequestedChatId = null);
