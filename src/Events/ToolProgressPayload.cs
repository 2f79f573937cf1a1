namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Payload for <see cref="ChatRunEventKind.ToolProgress"/> — a mid-flight progress update for a
/// long-running bridge tool (screenshot, visual diff, locator wait). The shape mirrors
/// MCP <c>notifications/progress</c> so the same value can be lifted directly into a
/// <c>notifications/progress</c> frame when the chat hosts an MCP transport. Renderers consume
/// the progress / total fields to drive an <c>ProgressBar</c>; when <see cref="Total"/> is
/// <see langword="null"/> the renderer treats the value as indeterminate (spinner-only).
/// <para />
/// <b>Field semantics.</b>
/// <list type="bullet">
///   <item><description><see cref="ToolUseId"/> correlates the progress frame back to in-flight tool call.</description></item>
///   <item><description><see cref="Progress"/> is the current step value (e.g. screenshot frame count, bytes transferred).</description></item>
///   <item><description><see cref="Total"/> is the known total when the bridge tool can compute one; <see langword="null"/> signals indeterminate progress.</description></item>
///   <item><description><see cref="Message"/> is an optional short human-readable label (<c>"Capturing frame 7 of 60"</c>); renderers may surface it as a tooltip / status line.</description></item>
/// </list>
/// </summary>
public sealed record ToolProgressPayload(
    string ToolUseId,
    double Progress,
    double? Total,
    string? Message);
