/*
 * Reply to a form submission, naming the chat, tool use and turn.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Chat;

public sealed record FormSubmissionResponseDto(
    Guid ChatId,
    string ToolUseId,
    Guid ToolTurnId,
    int TurnIndex);
