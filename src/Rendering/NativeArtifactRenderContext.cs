/*
 * Bundles a native artifact descriptor with a locale and right-to-left flag.
 */
using Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Rendering;

public sealed record NativeArtifactRenderContext(
    NativeArtifactDescriptor Descriptor,
    string Locale,
    bool IsRtl);
