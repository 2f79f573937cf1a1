namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// Represents a standard Markdown text layout block.
/// </summary>
/// <param name="Text">The raw Markdown text.</param>
public sealed record TextContentBlock(
    string Text) : ContentBlock
{
    /// <inheritdoc />
    [System.Text.Json.Serialization.JsonIgnore]
    public override string Kind => "text";
}
