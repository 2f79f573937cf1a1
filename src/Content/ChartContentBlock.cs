using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// A chart described as a chart SPEC (an Altair/Vega-Lite/Plotly shape: <c>{ mark|"$schema"…, data,
/// encoding }</c>) rather than an image, so it re-renders crisp at any size/theme and the user can
/// "expand" it.
/// </summary>
/// <param name="Spec">The chart spec, verbatim.</param>
/// <param name="Title">Optional title.</param>
public sealed record ChartContentBlock(JsonElement Spec, string? Title = null) : ContentBlock
{
    /// <summary>
    /// The tag stays constant for this type and is ignored by the serializer, whatever the incoming
    /// JSON holds.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "chart";
}
