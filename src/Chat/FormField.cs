/*
 * Describes one form input by its name, label, kind and optional hints, and writes the field kinds
 * to JSON as their names.
 */
using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Chat;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum FormFieldType
{
    Text,
    TextArea,
    Number,
    Email,
    Date,
    DateTime,
    Enum,
    FileUpload,
}

public sealed record FormField(
    string Name,
    string Label,
    FormFieldType Type,
    bool Required = false,
    string? Placeholder = null,
    string? HelpText = null,
    IReadOnlyList<string>? Options = null);
