using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// One actionable choice offered to the user. Selecting it sends back a user message
/// using <c>Value</c>; the <c>Label</c> is what gets shown.
/// </summary>
public sealed record ContentActionChoice(string Label, string Value);

/// <summary>
/// A set of actionable choices — quick replies / suggestions / "run this" affordances. Selecting a
/// choice sends it back to the model as a normal user message; it never executes anything locally.
/// </summary>
/// <param name="Trust"><c>"model"</c> for app-synthesized suggestions, <c>"user"</c> for content the
/// user typed (still just a message — there is no consent bypass).</param>
public sealed record ActionContentBlock(
    IReadOnlyList<ContentActionChoice> Choices,
    string Trust = ContentActionTrustNames.Model) : ContentBlock
{
    /// <summary>
    /// The tag is fixed per type and shared by the front and back ends, so "action" must not change
    /// alone; JsonIgnore keeps it out of the JSON properties.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "action";
}
