/*
 * Immutable record pairing an instance identifier with a chat identifier.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

public sealed record EmbeddedChatBootstrap(Guid InstanceId, Guid ChatId);
