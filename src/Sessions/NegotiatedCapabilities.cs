namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>Capabilities accepted by the gateway for a client session.</summary>
public sealed record NegotiatedCapabilities(
    string TurnEvents,
    string NativeArtifacts,
    string Forms);
