using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>One cited source: title + the URL it links to, with an optional excerpt.</summary>
public sealed record ContentCitation(string Title, string Url, string? Snippet = null);

/// <summary>
/// Sources cited for the text around the block. URLs are used as given; a renderer that displays
/// them should sanitize them for the output surface.
/// </summary>
public sealed record CitationContentBlock(IReadOnlyList<ContentCitation> Citations) : ContentBlock
{
    /// <summary>
    /// One block carries every source under a single "citation" tag, and that tag is not written as
    /// a JSON property.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "citation";
}
