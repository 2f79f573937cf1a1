using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Platform-independent event envelope emitted by the turn loop SSE stream.
/// Carries the event type, optional sequence/id metadata (for buffer-backed events),
/// and the raw JSON payload so the embedded chat adapter can dispatch to the appropriate
/// SignalR method without needing per-event-type contract types at the backend boundary.
/// </summary>
public sealed class TurnLoopEventEnvelope
{
    /// <summary>
    /// Gets the SSE event type string (e.g. <c>"assistant/content"</c>, <c>"toolUse/file"</c>).
    /// </summary>
    [JsonPropertyName("eventType")]
    public string EventType { get; set; } = string.Empty;

    /// <summary>
    /// Gets the per-session event identifier, when present.
    /// </summary>
    [JsonPropertyName("eventId")]
    public Guid? EventId { get; set; }

    /// <summary>
    /// Gets the monotonic server-assigned sequence number, when present.
    /// </summary>
    [JsonPropertyName("sequence")]
    public long? Sequence { get; set; }

    /// <summary>
    /// Gets the raw JSON element carrying the event-specific payload.
    /// The shape depends on <see cref="EventType"/>; adapters deserialize via the
    /// matching strongly typed payload record in this contract package.
    /// </summary>
    [JsonPropertyName("payload")]
    public JsonElement Payload { get; set; }
}
