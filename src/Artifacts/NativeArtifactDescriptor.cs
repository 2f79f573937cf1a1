/*
 * Immutable records carry a native artifact's identity, its JSON resource and its display height,
 * plus the event that ties a descriptor to a tool use id.
 */
using System.Text.Json;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

public sealed record NativeArtifactDescriptor(
    string SchemaVersion,
    Guid DescriptorId,
    string SystemId,
    string Kind,
    string Title,
    JsonElement Resource,
    NativePresentation Presentation);

public sealed record NativePresentation(string Height);

public sealed record NativeArtifactAvailableEvent(
    string ToolUseId,
    NativeArtifactDescriptor Descriptor);
