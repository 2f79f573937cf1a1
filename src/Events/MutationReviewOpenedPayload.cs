using Fenbetra.AI.Integration.Contracts.Mutations;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

/// <summary>
/// Data payload of the <c>mutation_review_opened</c> event emitted by the SSE route.
/// </summary>
/// <param name="ToolUseId">The tool call identifier that holds this gate.</param>
/// <param name="OperationId">The pending mutation operation identifier.</param>
/// <param name="Review">The normalized review contract.</param>
/// <param name="Status">The gate status — <c>pending_review</c>.</param>
public sealed record MutationReviewOpenedPayload(
    string ToolUseId,
    Guid OperationId,
    MutationReviewV1 Review,
    string Status = "pending_review");
