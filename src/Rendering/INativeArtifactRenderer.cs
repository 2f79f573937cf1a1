/*
 * Renderers report whether they handle a descriptor and build a Blazor fragment from a render
 * context.
 */
using Microsoft.AspNetCore.Components;
using Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Rendering;

public interface INativeArtifactRenderer
{
    bool CanRender(NativeArtifactDescriptor descriptor);
    RenderFragment Render(NativeArtifactRenderContext context);
}
