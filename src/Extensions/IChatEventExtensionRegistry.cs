/*
 * Contract mapping event type strings to handlers; Resolve may return null.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Extensions;

public interface IChatEventExtensionRegistry
{
    void Register(string eventType, IChatEventExtensionHandler handler);
    IChatEventExtensionHandler? Resolve(string eventType);
}
