/*
 * Positional records describing how a turn ended: completed with final text and token counts,
 * failed, cancelled, or over its iteration limit.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

public sealed record TurnCompletedPayload(
    string FinalText,
    int Iterations,
    int InputTokens,
    int OutputTokens,
    int CachedInputTokens);

public sealed record TurnFailedPayload(
    string Reason,
    int Iterations);

public sealed record TurnCancelledPayload(
    string Reason);

public sealed record MaxIterationsExceededPayload(
    int Iterations);
