/*
 * Layout choices for the embedded chat, numbered explicitly zero through two.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

public enum EmbeddedChatLayoutMode
{
    Panel = 0,
    Inline = 1,
    FullPage = 2,
}
