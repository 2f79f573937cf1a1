using System.Text.Json;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Payload for the <see cref="ChatRunEventKind.FormOpened"/> event the provider publishes when
/// the model calls <see cref="UI.FormToolNames.Open"/>. The renderer reads <see cref="ToolUseId"/>
/// and <see cref="FormSchema"/> to drive <c>ControlledRenderer</c>; both are required because
/// the matching <see cref="FormSubmittedPayload"/> / <see cref="FormCancelledPayload"/> carries
/// the same <see cref="ToolUseId"/> so the provider can route the submission back to the
/// suspended handler.
/// </summary>
public sealed record FormOpenedPayload(
    string ToolUseId,
    JsonElement FormSchema);

/// <summary>
/// Payload for the <see cref="ChatRunEventKind.FormSubmitted"/> event the provider publishes
/// after the host's <c>SubmitForm</c> resolves the correlation. The actual user-supplied
/// arguments live on the provider's session state keyed by <see cref="ToolUseId"/> — the wire
/// shape only carries the identifier so payloads stay framework-free.
/// </summary>
public sealed record FormSubmittedPayload(
    string ToolUseId);

/// <summary>
/// Payload for the <see cref="ChatRunEventKind.FormCancelled"/> event. The <see cref="Reason"/>
/// vocabulary is fixed: <c>"user_cancelled"</c>, <c>"new_turn"</c>,
/// <c>"timeout"</c>. Consumers may switch on the literal — adding a new reason is a breaking
/// wire change.
/// </summary>
public sealed record FormCancelledPayload(
    string ToolUseId,
    string Reason);
