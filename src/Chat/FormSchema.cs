/*
 * Groups a form's fields with optional prefill data and a submit label.
 */
using System.Text.Json;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Chat;

public sealed record FormSchema(
    IReadOnlyList<FormField> Fields,
    JsonElement? Prefill = null,
    string? SubmitLabel = null);
