using Fenbetra.AI.Integration.Contracts.Mutations;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Data payload of the <c>mutation_review_resolved</c> event emitted by the SSE route after
/// accept, decline, or cancel.
/// </summary>
/// <param name="ToolUseId">The tool call identifier whose gate was resolved.</param>
/// <param name="OperationId">The pending mutation operation identifier.</param>
/// <param name="Review">The normalized review contract.</param>
/// <param name="Status">The terminal outcome status description.</param>
/// <param name="Outcome">The full mutation outcome.</param>
public sealed record MutationReviewResolvedPayload(
    string ToolUseId,
    Guid OperationId,
    MutationReviewV1 Review,
    string Status,
    MutationOutcomeV1 Outcome);
