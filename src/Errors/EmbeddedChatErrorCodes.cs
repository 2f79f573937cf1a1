/*
 * Error code strings for expired or invalid sessions and for chats not found.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Errors;

public static class EmbeddedChatErrorCodes
{
    public const string SessionExpired = "session_expired";
    public const string SessionInvalid = "session_invalid";
    public const string ChatNotFound = "chat_not_found";
}
