using System.Text.Json;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Data payload of the <c>assistant/content</c> event.
/// </summary>
/// <param name="TurnIndex">The sequential zero-based index of the corresponding assistant turn.</param>
/// <param name="Blocks">The raw JSON array representing the typed content blocks.</param>
public sealed record AssistantContentPayload(
    int TurnIndex,
    JsonElement Blocks);
