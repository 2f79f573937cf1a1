/*
 * Immutable record identifying one selected item by its kind and id.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Context;

public sealed record ContextSelection(string Kind, string Id);
