/*
 * Request and response records for trading an embedded chat session for an expiring token, plus
 * chat, instance, user and an optional credential lease.
 */
using Fenbetra.AI.Integration.Contracts;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// Both fields are nullable, so a request may leave out either one.
/// </summary>
public sealed record ExchangeEmbeddedSessionRequest(
    string? SystemId,
    Guid? ChatId);

/// <summary>
/// CredentialLease defaults to null when the constructor is not given one.
/// </summary>
public sealed record ExchangeEmbeddedSessionResponse(
    string Token,
    DateTime ExpiresAtUtc,
    Guid ChatId,
    Guid InstanceId,
    EmbeddedSessionExchangeUser User,
    ExternalCredentialLeaseReference? CredentialLease = null);

public sealed record EmbeddedSessionExchangeUser(Guid Id, string Username);
