/*
 * Immutable records carrying event payloads: iteration start and completion with token counts,
 * text and reasoning deltas, and tool-use start and completion, which share a ToolUseId; tool
 * arguments are optional JSON with a truncation flag.
 */
using System.Text.Json;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

public sealed record IterationStartedPayload(int Iteration);

public sealed record TextDeltaPayload(string Text);

public sealed record ReasoningDeltaPayload(string Text);

public sealed record ToolUseStartedPayload(
    string ToolUseId,
    string ToolName,
    JsonElement? Arguments,
    bool ArgumentsTruncated);

public sealed record ToolUseCompletedPayload(
    string ToolUseId,
    bool IsError,
    string Preview);

public sealed record IterationCompletedPayload(
    int Iteration,
    string StopReason,
    int InputTokens,
    int OutputTokens,
    int CachedInputTokens);
