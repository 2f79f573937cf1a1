/*
 * Reasons an embedded session is refreshed: initial, proactive expiry, or chat binding change.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

public enum EmbeddedSessionRefreshReason
{
    Initial,
    ProactiveExpiry,
    ChatBindingChanged,
}
