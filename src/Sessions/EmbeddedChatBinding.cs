namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// Return value produced when a host system is connected and an instance is bound
/// </summary>
/// <param name="ChatId">Unique ID of chat</param>
/// <param name="InstanceId">Unique ID of session instance connected</param>
/// <param name="User">User this session instance was connected to</param>
public sealed record EmbeddedChatBinding(Guid ChatId, Guid InstanceId, EmbeddedChatUser User);
