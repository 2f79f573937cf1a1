namespace Fenbetra.AI.EmbeddedChat.Contracts.Context;

/// <summary>
/// Privacy-minimized host context sent with a chat turn. It never contains an
/// authenticated subject identifier, bearer credentials, or raw DOM serialization.
/// </summary>
public sealed record HostContextEnvelope(
    string ContractVersion,
    string SystemId,
    Guid InteractionId,
    string Route,
    string PageKind,
    IReadOnlyList<HostContextEntity> Entities,
    IReadOnlyList<ContextFilter> Filters,
    IReadOnlyList<ContextSelection> Selection,
    string Locale,
    DateTimeOffset CapturedAt);

/// <summary>Business entity identified by a stable host-owned kind and identifier.</summary>
public sealed record HostContextEntity(string Kind, string Id);

/// <summary>Host filter; free-form keys require agreement on the host system's filter-key taxonomy.</summary>
public sealed record ContextFilter(string Key, string Operator, IReadOnlyList<string> Values);
