/*
 * Immutable navigation target: a route key plus string-keyed route parameters.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

public sealed record NativeNavigation(
    string RouteKey,
    IReadOnlyDictionary<string, string> Parameters);
