using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// Fenbetra session, containing access information and bootstrap information
/// </summary>
public sealed record FenbetraEmbeddedSession
{
    /// <summary>
    /// Fenbetra session, containing access information and bootstrap information
    /// </summary>
    /// <param name="AccessToken">Access token for user</param>
    /// <param name="AccessTokenExpiresAt">Time this token expires</param>
    /// <param name="RefreshAfter">Time to refresh session</param>
    /// <param name="Bootstrap">Data bootstrap session to create client context</param>
    [JsonConstructor]
    public FenbetraEmbeddedSession(
        string AccessToken,
        DateTimeOffset AccessTokenExpiresAt,
        DateTimeOffset RefreshAfter,
        EmbeddedChatBootstrap Bootstrap)
    {
        // Parameter names must keep matching the property names for JsonConstructor binding. No
        // ordering between RefreshAfter and AccessTokenExpiresAt is checked here.
        this.AccessToken = AccessToken;
        // The three-argument constructor sets this to DateTimeOffset.MaxValue, so adding any
        // positive offset to it throws ArgumentOutOfRangeException.
        this.AccessTokenExpiresAt = AccessTokenExpiresAt;
        this.RefreshAfter = RefreshAfter;
        this.Bootstrap = Bootstrap;
    }

    /// <summary>
    /// Access token for user
    /// </summary>
    public string AccessToken { get; init; }

    /// <summary>
    /// Time this token expires
    /// </summary>
    public DateTimeOffset AccessTokenExpiresAt { get; init; }

    /// <summary>
    /// Time to refresh session
    /// </summary>
    public DateTimeOffset RefreshAfter { get; init; }

    /// <summary>
    /// Data bootstrap session to create client context
    /// </summary>
    public EmbeddedChatBootstrap Bootstrap { get; init; }

    /// <summary>
    /// The out order matches the JsonConstructor parameters, so positional deconstruction lines up
    /// with construction.
    /// </summary>
    public void Deconstruct(
        out string AccessToken,
        out DateTimeOffset AccessTokenExpiresAt,
        out DateTimeOffset RefreshAfter,
        out EmbeddedChatBootstrap Bootstrap)
    {
        AccessToken = this.AccessToken;
        AccessTokenExpiresAt = this.AccessTokenExpiresAt;
        RefreshAfter = this.RefreshAfter;
        Bootstrap = this.Bootstrap;
    }

    #region Utility

    /// <summary>
    /// Create session. Use if token does not need to be refreshed independently from <see cref="RefreshAfter"/>
    /// </summary>
    /// <param name="accessToken">Access token for user</param>
    /// <param name="refreshAfter">Time to refresh session</param>
    /// <param name="bootstrap">Data bootstrap session to create client context</param>
    public FenbetraEmbeddedSession(
        string accessToken,
        DateTimeOffset refreshAfter,
        EmbeddedChatBootstrap bootstrap)
        : this(accessToken, DateTimeOffset.MaxValue, refreshAfter, bootstrap)
    { }

    #endregion
}
