namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// Placeholder for a block whose discriminator this version does not know; it keeps only that
/// discriminator, which is reported as <see cref="Kind"/>.
/// </summary>
public sealed record UnknownContentBlock(string UnknownKind) : ContentBlock
{
    /// <summary>
    /// Excluded from JSON because Kind only repeats UnknownKind, so serializing it would write the
    /// same value twice.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public override string Kind => UnknownKind;
}
