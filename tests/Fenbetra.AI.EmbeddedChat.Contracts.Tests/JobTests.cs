/*
 * Exercises each public job of the contracts library once: building a native artifact descriptor,
 * decoding content blocks, checking link safety, round-tripping the tagged ContentBlock hierarchy,
 * and binding configuration, session, turn-event and form types from JSON. Some calls pass
 * JsonSerializerOptions.Web and others use the defaults, so each test also fixes which naming its
 * type expects. The Json helper at the end parses a string to its root element for these tests and
 * for ContentBlockCodecTests.
 */
using System.Text.Json;
using Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;
using Fenbetra.AI.EmbeddedChat.Contracts.Chat;
using Fenbetra.AI.EmbeddedChat.Contracts.Content;
using Fenbetra.AI.EmbeddedChat.Contracts.Events;
using Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Tests;

/// <summary>One test a job of the library, through its public calls.</summary>
public class JobTests
{
    [Fact]
    public void NativeArtifactCreate_StampsIdVersionTitleResourceAndHeight()
    {
        // The 600-character title comes back cut to 512, and the anonymous resource's RouteKey is
        // stored under routeKey. The second call, with the same resource, shows that each Create
        // gets a fresh DescriptorId.
        var first = NativeArtifact.Create("crm", "mermaid", new string('t', 600), new { RouteKey = "orders" });
        var second = NativeArtifact.Create("crm", "mermaid", "Flow", new { RouteKey = "orders" });

        Assert.NotEqual(first.DescriptorId, second.DescriptorId);
        Assert.Equal("1.0", first.SchemaVersion);
        Assert.Equal(new string('t', 512), first.Title);
        Assert.Equal("orders", first.Resource.GetProperty("routeKey").GetString());
        // No height is passed, and Presentation.Height still reads medium.
        Assert.Equal("medium", first.Presentation.Height);
    }

    [Fact]
    public void ReadBlocks_DecodesEveryKindInOrder()
    {
        var id = Guid.NewGuid();
        // Eight blocks, one per kind tested. The $$ raw string keeps single braces literal, so
        // only {{id}} is interpolated, giving the artifact a real GUID to bind.
        var blocks = ContentBlockCodec.ReadBlocks(Json($$"""
            [
              { "kind": "text", "text": "Hello" },
              { "kind": "action", "choices": [{ "label": "Yes", "value": "yes" }], "trust": "platform" },
              { "kind": "chart", "spec": { "mark": "bar" }, "title": "Sales" },
              { "kind": "artifact", "descriptor": { "schemaVersion": "1.0", "descriptorId": "{{id}}", "systemId": "crm",
                "kind": "mermaid", "title": "Flow", "resource": { "code": "graph" }, "presentation": { "height": "large" } } },
              { "kind": "file", "fileId": "f1", "path": "/docs", "fileName": "a.pdf", "fileTypeShortName": "PDF" },
              { "kind": "table", "columns": ["A"], "rows": [["1"]], "caption": "T" },
              { "kind": "citation", "citations": [{ "title": "Doc", "url": "https://example.com", "snippet": "s" }] },
              { "kind": "error", "message": "Failed", "detail": "timeout" }
            ]
            """));

        // Assert.Collection checks both the count and the order, so a dropped or reordered block
        // fails here.
        Assert.Collection(blocks,
            b => Assert.Equal("Hello", Assert.IsType<TextContentBlock>(b).Text),
            b =>
            {
                var action = Assert.IsType<ActionContentBlock>(b);
                Assert.Equal(new ContentActionChoice("Yes", "yes"), Assert.Single(action.Choices));
                Assert.Equal("platform", action.Trust);
            },
            b =>
            {
                var chart = Assert.IsType<ChartContentBlock>(b);
                Assert.Equal("bar", chart.Spec.GetProperty("mark").GetString());
                Assert.Equal("Sales", chart.Title);
            },
            b =>
            {
                var descriptor = Assert.IsType<ArtifactContentBlock>(b).Descriptor;
                // The descriptor fields are compared as one tuple, so a failure shows all five
                // values together.
                Assert.Equal((id, "crm", "mermaid", "Flow", "large"),
                    (descriptor.DescriptorId, descriptor.SystemId, descriptor.Kind, descriptor.Title, descriptor.Presentation.Height));
                Assert.Equal("graph", descriptor.Resource.GetProperty("code").GetString());
            },
            b => Assert.Equal(new FileContentBlock("f1", "/docs", "a.pdf", "PDF"), b),
            b =>
            {
                var table = Assert.IsType<TableContentBlock>(b);
                Assert.Equal(["A"], table.Columns);
                Assert.Equal(["1"], Assert.Single(table.Rows));
                Assert.Equal("T", table.Caption);
            },
            b => Assert.Equal(new ContentCitation("Doc", "https://example.com", "s"), Assert.Single(Assert.IsType<CitationContentBlock>(b).Citations)),
            b => Assert.Equal(new ErrorContentBlock("Failed", "timeout"), b));
    }

    [Theory]
    [InlineData("http://example.com/a", true)]
    [InlineData("https://example.com", true)]
    [InlineData("/relative/path", false)]
    [InlineData("javascript:alert(1)", false)]
    public void IsSafeHttpUrl_AcceptsAbsoluteHttpOnly(string url, bool safe)
    {
        // Only absolute http and https URLs pass. A relative path or another scheme is rejected.
        Assert.Equal(safe, ContentBlockCodec.IsSafeHttpUrl(url));
    }

    [Fact]
    public void ContentBlock_RoundTripsThroughSystemTextJsonTaggedByKind()
    {
        ContentBlock block = new ErrorContentBlock("Failed", "timeout");

        // Serializing through the base type ContentBlock with default options writes the kind
        // discriminator, error here. Both the serializer and the codec read it back to a record
        // equal by value.
        var json = JsonSerializer.Serialize(block);

        Assert.Equal("error", Json(json).GetProperty("kind").GetString());
        Assert.Equal(block, JsonSerializer.Deserialize<ContentBlock>(json));
        Assert.Equal(block, Assert.Single(ContentBlockCodec.ReadBlocks(Json($"[{json}]"))));
    }

    [Fact]
    public void ChatConfiguration_BindsFromJsonWithConstructorDefaults()
    {
        // Only the base URI and the timeout are given. The string 00:00:30 parses as thirty
        // seconds, while ChatApiPath and ExperienceMode come from the constructor's defaults.
        var configuration = JsonSerializer.Deserialize<FenbetraChatConfiguration>(
            """{ "apiBaseUri": "https://chat.example.com/", "requestTimeout": "00:00:30" }""", JsonSerializerOptions.Web)!;

        Assert.Equal(new Uri("https://chat.example.com/"), configuration.ApiBaseUri);
        Assert.Equal(TimeSpan.FromSeconds(30), configuration.RequestTimeout);
        Assert.Equal("api/Chats", configuration.ChatApiPath);
        Assert.Equal(FenbetraChatExperienceMode.StandaloneManaged, configuration.ExperienceMode);
    }

    [Fact]
    public void EmbeddedSession_ReadsFromJson()
    {
        var (instanceId, chatId) = (Guid.NewGuid(), Guid.NewGuid());
        // Both timestamps carry an explicit zero offset, so they compare equal to the
        // DateTimeOffset values built with TimeSpan.Zero below.
        var session = JsonSerializer.Deserialize<FenbetraEmbeddedSession>($$"""
            { "accessToken": "tok", "accessTokenExpiresAt": "2026-12-13T10:00:00+00:00", "refreshAfter": "2026-12-13T09:00:00+00:00",
              "bootstrap": { "instanceId": "{{instanceId}}", "chatId": "{{chatId}}" } }
            """, JsonSerializerOptions.Web)!;

        Assert.Equal("tok", session.AccessToken);
        Assert.Equal(new DateTimeOffset(2026, 12, 13, 10, 0, 0, TimeSpan.Zero), session.AccessTokenExpiresAt);
        Assert.Equal(new DateTimeOffset(2026, 12, 13, 9, 0, 0, TimeSpan.Zero), session.RefreshAfter);
        // Bootstrap compares by value, as a record.
        Assert.Equal(new EmbeddedChatBootstrap(instanceId, chatId), session.Bootstrap);
    }

    [Fact]
    public void TurnLoopEnvelope_CarriesPayloadsOfItsEventType()
    {
        var eventId = Guid.NewGuid();
        // The envelope is read with default, case-sensitive options, and its payload stays a raw
        // JsonElement. The test then binds that element, with the web options, to the payload type
        // matching its eventType.
        var envelope = JsonSerializer.Deserialize<TurnLoopEventEnvelope>($$"""
            { "eventType": "{{TurnEventTypeNames.AssistantContent}}", "eventId": "{{eventId}}", "sequence": 7,
              "payload": { "turnIndex": 2, "blocks": [{ "kind": "text", "text": "Hi" }] } }
            """)!;
        var payload = envelope.Payload.Deserialize<AssistantContentPayload>(JsonSerializerOptions.Web)!;
        // The review and the outcome are empty objects, which is enough to bind the member-less
        // mutation records.
        var review = JsonSerializer.Deserialize<TurnLoopEventEnvelope>("""
            { "eventType": "MutationReviewResolvedEvent", "payload": { "toolUseId": "t1",
              "operationId": "6f9619ff-8b86-d011-b42d-00cf4fc964ff", "review": {}, "status": "accepted", "outcome": {} } }
            """)!.Payload.Deserialize<MutationReviewResolvedPayload>(JsonSerializerOptions.Web)!;

        Assert.Equal((TurnEventTypeNames.AssistantContent, eventId, 7L), (envelope.EventType, envelope.EventId, envelope.Sequence));
        Assert.Equal(2, payload.TurnIndex);
        // The payload's blocks stay raw JSON and go through ContentBlockCodec, not the serializer.
        Assert.Equal(new TextContentBlock("Hi"), Assert.Single(ContentBlockCodec.ReadBlocks(payload.Blocks)));
        Assert.Equal(("t1", "accepted"), (review.ToolUseId, review.Status));
        Assert.NotNull(review.Outcome);
    }

    [Fact]
    public void FormSchema_WritesFieldTypeByMemberName()
    {
        // One required text-area field with a custom submit label.
        var schema = new FormSchema([new FormField("notes", "Notes", FormFieldType.TextArea, Required: true)], SubmitLabel: "Send");

        var json = JsonSerializer.Serialize(schema);
        var read = JsonSerializer.Deserialize<FormSchema>(json)!;

        // Default options write the PascalCase names Fields and Type, and write the enum as its
        // member name TextArea rather than a number. Reading it back restores the same value.
        Assert.Equal("TextArea", Json(json).GetProperty("Fields")[0].GetProperty("Type").GetString());
        Assert.Equal(FormFieldType.TextArea, Assert.Single(read.Fields).Type);
        Assert.Equal("Send", read.SubmitLabel);
    }

    /// <summary>
    /// Parses a string and returns its root element, shared with the other test class through using
    /// static.
    /// </summary>
    internal static JsonElement Json(string json) => JsonDocument.Parse(json).RootElement;
}
