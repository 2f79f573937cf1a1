namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Payload for <see cref="ChatRunEventKind.ToolUseLivePreview"/> — announces which live-preview
/// surface a bridge tool wants the renderer to mount for the in-flight call identified by
/// <see cref="ToolUseId"/>. The renderer (chat panel, MCP App-style host, or any other
/// consumer of <see cref="ChatRunEvent"/>) inspects <see cref="Kind"/> and dispatches to the
/// matching ViewKit fragment:
/// <list type="bullet">
///   <item><description><c>"diagram"</c> → <c>StudioDiagramCanvasRenderer</c> + <c>DiagramHubClient</c>.</description></item>
///   <item><description><c>"screencast"</c> → <c>StudioScreencastCanvasRenderer</c> + <c>BrowserPreviewHubClient</c>.</description></item>
/// </list>
/// Unknown kinds MUST be ignored gracefully (no exception, no event drop) so future bridge
/// tools can ship new surfaces without breaking older renderer builds.
/// </summary>
public sealed record ToolUseLivePreviewPayload(
    string ToolUseId,
    string Kind,
    string SessionId,
    string HubUrl,
    string TargetUrl);
