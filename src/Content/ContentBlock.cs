using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// Represents a semantic building block of a conversation turn in a structured layout.
/// </summary>
[JsonPolymorphic(TypeDiscriminatorPropertyName = "kind")]
[JsonDerivedType(typeof(TextContentBlock), "text")]
[JsonDerivedType(typeof(ActionContentBlock), "action")]
[JsonDerivedType(typeof(ChartContentBlock), "chart")]
[JsonDerivedType(typeof(ArtifactContentBlock), "artifact")]
[JsonDerivedType(typeof(FileContentBlock), "file")]
[JsonDerivedType(typeof(TableContentBlock), "table")]
[JsonDerivedType(typeof(CitationContentBlock), "citation")]
[JsonDerivedType(typeof(ErrorContentBlock), "error")]
public abstract record ContentBlock
{
    /// <summary>
    /// Gets the block kind discriminator (text, action, chart, artifact, file, table, citation, error).
    /// </summary>
    [JsonIgnore]
    public abstract string Kind { get; }
}
