namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>Reference to gateway-visible external credential material bound to a session commitment.</summary>
public sealed record ExternalCredentialLeaseReference(
    string Id,
    string Audience,
    DateTimeOffset ExpiresAt);
