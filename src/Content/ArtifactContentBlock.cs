using Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;
using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// A native, typed <c>artifact</c> content block — an editable / executable / interactive object
/// (mermaid, math, run, react, drawio, editable-image, …) described by a
/// <see cref="NativeArtifactDescriptor"/>.
/// </summary>
public sealed record ArtifactContentBlock(NativeArtifactDescriptor Descriptor) : ContentBlock
{
    /// <summary>
    /// Every artifact block gets the same tag, whichever descriptor it carries; it is excluded from
    /// the JSON properties.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "artifact";
}
