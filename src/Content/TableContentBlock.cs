using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// A table — columns + string-celled rows (cells are pre-rendered strings).
/// </summary>
public sealed record TableContentBlock(
    IReadOnlyList<string> Columns,
    IReadOnlyList<IReadOnlyList<string>> Rows,
    string? Caption = null) : ContentBlock
{
    /// <summary>
    /// The tag stays "table" whatever the number of columns or rows.
    /// </summary>
    [JsonIgnore]
    public override string Kind => "table";
}
