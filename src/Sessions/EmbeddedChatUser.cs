using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// User record returned from user creation
/// </summary>
/// <param name="Id">User ID</param>
/// <param name="Username">Username</param>
public sealed record EmbeddedChatUser(Guid Id, string Username);
