/*
 * Finds the renderer to use for a given native artifact descriptor.
 */
using Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Rendering;

public interface INativeArtifactRendererRegistry
{
    INativeArtifactRenderer Resolve(NativeArtifactDescriptor descriptor);
}
