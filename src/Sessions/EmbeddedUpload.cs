using System.Text.Json;
using System.Text.Json.Serialization;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

/// <summary>
/// Information about an upload
/// </summary>
/// <param name="FileId">ID of file uploaded</param>
public sealed record EmbeddedUpload(string FileId);

/// <summary>
/// Record detailing the preview for a file
/// </summary>
/// <param name="ImageBase64">Null if preview was unable to be generated</param>
/// <param name="MimeType">MIME type of image</param>
public sealed record EmbeddedFilePreview(
    string ImageBase64,
    string MimeType);

/// <summary>
/// Configuration for the client used to communicate with embedded API endpoint
/// </summary>
public sealed record FenbetraChatConfiguration
{
    /// <summary>
    /// Configuration for the client used to communicate with embedded API endpoint
    /// </summary>
    /// <param name="ApiBaseUri">Endpoint base URI that must map to the API endpoint which has been setup</param>
    /// <param name="ChatApiPath">Path to embedded chat API</param>
    /// <param name="HubPath">Path to embedded chat SignalR hub</param>
    /// <param name="EnableAttachments">Enables user the ability to attach files</param>
    /// <param name="EnableReasoningToggle">Enables user the ability to toggle thinking/reasoning for the model</param>
    /// <param name="RequestTimeout">Timeout for requests made to server</param>
    /// <param name="ExperienceMode">Determines session creation vs binding behavior</param>
    [JsonConstructor]
    public FenbetraChatConfiguration(
        Uri ApiBaseUri,
        string ChatApiPath = "api/Chats",
        string HubPath = "notificationhub",
        bool EnableAttachments = true,
        bool EnableReasoningToggle = false,
        TimeSpan? RequestTimeout = null,
        FenbetraChatExperienceMode ExperienceMode = FenbetraChatExperienceMode.StandaloneManaged)
    {
        // JsonConstructor makes System.Text.Json bind JSON values to these parameters by name, so
        // each parameter must keep matching a property name (case-insensitively); renaming one
        // side alone makes deserialization throw. Values are stored without validation.
        this.ApiBaseUri = ApiBaseUri;
        this.ChatApiPath = ChatApiPath;
        this.HubPath = HubPath;
        this.EnableAttachments = EnableAttachments;
        this.EnableReasoningToggle = EnableReasoningToggle;
        // A null timeout is stored as null; nothing here puts a default in its place.
        this.RequestTimeout = RequestTimeout;
        this.ExperienceMode = ExperienceMode;
    }

    /// <summary>
    /// Create configuration with an explicit experience mode
    /// </summary>
    /// <param name="apiBaseUri">Endpoint base URI that must map to the API endpoint which has been setup</param>
    /// <param name="experienceMode">Determines session creation vs binding behavior</param>
    /// <param name="chatApiPath">Path to embedded chat API</param>
    /// <param name="hubPath">Path to embedded chat SignalR hub</param>
    /// <param name="enableAttachments">Enables user the ability to attach files</param>
    /// <param name="enableReasoningToggle">Enables user the ability to toggle thinking/reasoning for the model</param>
    /// <param name="requestTimeout">Timeout for requests made to server</param>
    public FenbetraChatConfiguration(
        Uri apiBaseUri,
        FenbetraChatExperienceMode experienceMode,
        string chatApiPath = "api/Chats",
        string hubPath = "notificationhub",
        bool enableAttachments = true,
        bool enableReasoningToggle = false,
        TimeSpan? requestTimeout = null)
        : this(apiBaseUri, chatApiPath, hubPath, enableAttachments, enableReasoningToggle, requestTimeout, experienceMode)
    { }

    /// <summary>
    /// Endpoint base URI that must map to the API endpoint which has been setup
    /// </summary>
    public Uri ApiBaseUri { get; init; }

    /// <summary>
    /// Path to embedded chat API
    /// </summary>
    public string ChatApiPath { get; init; }

    /// <summary>
    /// Path to embedded chat SignalR hub
    /// </summary>
    public string HubPath { get; init; }

    /// <summary>
    /// Enables user the ability to attach files
    /// </summary>
    public bool EnableAttachments { get; init; }

    /// <summary>
    /// Enables user the ability to toggle thinking/reasoning for the model
    /// </summary>
    public bool EnableReasoningToggle { get; init; }

    /// <summary>
    /// Timeout for requests made to server
    /// </summary>
    public TimeSpan? RequestTimeout { get; init; }

    /// <summary>
    /// Determines session creation vs binding behavior
    /// </summary>
    public FenbetraChatExperienceMode ExperienceMode { get; init; }

    /// <summary>
    /// A record with its own body gets no positional Deconstruct, so this one supplies it. The out
    /// parameters follow the JsonConstructor parameter order, so a new property must be added to
    /// both in the same position.
    /// </summary>
    public void Deconstruct(
        out Uri ApiBaseUri,
        out string ChatApiPath,
        out string HubPath,
        out bool EnableAttachments,
        out bool EnableReasoningToggle,
        out TimeSpan? RequestTimeout,
        out FenbetraChatExperienceMode ExperienceMode)
    {
        // Copies each property in constructor order, so the deconstructed tuple lines up with the
        // primary constructor's arguments.
        ApiBaseUri = this.ApiBaseUri;
        ChatApiPath = this.ChatApiPath;
        HubPath = this.HubPath;
        EnableAttachments = this.EnableAttachments;
        EnableReasoningToggle = this.EnableReasoningToggle;
        RequestTimeout = this.RequestTimeout;
        ExperienceMode = this.ExperienceMode;
    }
}
