namespace Fenbetra.AI.EmbeddedChat.Contracts.Chat;

/// <summary>
/// Host → client acknowledgement of a sent user message: the chat, the user turn's id and its index.
/// </summary>
public sealed record SendMessageResponseDto(Guid ChatId, Guid UserTurnId, int TurnIndex);
