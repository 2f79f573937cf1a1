using Fenbetra.AI.EmbeddedChat.Contracts.Context;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Rendering;

/// <summary>Host entity or context filter selected by a native artifact component.</summary>
public sealed record NativeArtifactInteraction(
    Guid DescriptorId,
    string EventName,
    IReadOnlyList<HostContextEntity> Entities,
    IReadOnlyList<ContextFilter> Filters);
