// Stand-in for the Fenbetra.AI.Integration.Contracts package, which cannot be had here: the types
// that the mutation-review payloads carry. Nothing reads a member of either, so they declare none.
namespace Fenbetra.AI.Integration.Contracts.Mutations;

public sealed record MutationReviewV1;

public sealed record MutationOutcomeV1;
