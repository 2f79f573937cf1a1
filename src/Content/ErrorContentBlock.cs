using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>A displayable error block: a message and an optional detail.</summary>
/// <remarks>
/// <para><b>Presentation only.</b> This block is what the chat UI shows as an error message; it
/// carries no recovery or retry classification.</para>
/// </remarks>
public sealed record ErrorContentBlock(string Message, string? Detail = null) : ContentBlock
{
    /// <summary>
    /// The tag is fixed, so every error block reports "error" whatever its Message or Detail.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "error";
}
