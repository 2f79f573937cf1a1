/*
 * Gives each kind of turn event its type name string, and each value is the constant's own name
 * followed by an Event suffix. The names follow a turn from its iterations starting and ending,
 * through streamed text and reasoning deltas, tool use with its progress, previews, images and
 * files, forms and mutation reviews, to artifacts and assistant content. A turn can end as
 * completed, failed, cancelled or over its iteration limit.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Events;

public static class TurnEventTypeNames
{
    public const string IterationStarted = "IterationStartedEvent";
    public const string TextDelta = "TextDeltaEvent";
    public const string ReasoningDelta = "ReasoningDeltaEvent";
    public const string ToolUseStarted = "ToolUseStartedEvent";
    public const string ToolUseCompleted = "ToolUseCompletedEvent";
    public const string IterationCompleted = "IterationCompletedEvent";
    public const string TurnCompleted = "TurnCompletedEvent";
    public const string TurnFailed = "TurnFailedEvent";
    public const string TurnCancelled = "TurnCancelledEvent";
    public const string MaxIterationsExceeded = "MaxIterationsExceededEvent";
    public const string FormOpened = "FormOpenedEvent";
    public const string MutationReviewOpened = "MutationReviewOpenedEvent";
    public const string MutationReviewResolved = "MutationReviewResolvedEvent";
    public const string FormSubmitted = "FormSubmittedEvent";
    public const string FormCancelled = "FormCancelledEvent";
    public const string ToolProgress = "ToolProgressEvent";
    public const string ToolUseLivePreview = "ToolUseLivePreviewEvent";
    public const string ToolUseImage = "ToolUseImageEvent";
    public const string ToolUseFile = "ToolUseFileEvent";
    /// <summary>
    /// Matches the type name of the NativeArtifactAvailableEvent record.
    /// </summary>
    public const string NativeArtifactAvailable = "NativeArtifactAvailableEvent";
    public const string AssistantContent = "AssistantContentEvent";
}
