/*
 * Immutable filter description: a key, an operator string, and its values.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

public sealed record NativeFilter(
    string Key,
    string Operator,
    IReadOnlyList<string> Values);
