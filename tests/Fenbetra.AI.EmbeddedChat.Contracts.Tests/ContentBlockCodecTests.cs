/*
 * Pins down how ContentBlockCodec decodes untrusted JSON: ReadBlocks empties the whole list when
 * any element fails or the array is too long, and ReadBlock returns null for a block it cannot
 * decode. The tests below also check each kind's own rules.
 */
using Fenbetra.AI.EmbeddedChat.Contracts.Content;
using static Fenbetra.AI.EmbeddedChat.Contracts.Tests.JobTests;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Tests;

/// <summary>The codec's rules and error paths.</summary>
public class ContentBlockCodecTests
{
    /// <summary>
    /// One valid text block, repeated to build the arrays in the tests below.
    /// </summary>
    private const string Good = """{ "kind": "text", "text": "ok" }""";

    /// <summary>
    /// The rows are an object root instead of an array, a second kind that differs only in case,
    /// and an error block without a message. In the last two, the valid first block is not kept
    /// either.
    /// </summary>
    [Theory]
    [InlineData("""{ "blocks": [] }""")]
    [InlineData($"[{Good}, " + """{ "kind": "Text", "text": "ok" }]""")]
    [InlineData($"[{Good}, " + """{ "kind": "error" }]""")]
    public void ReadBlocks_EmptiesTheWholeListOnBadInput(string json)
    {
        Assert.Empty(ContentBlockCodec.ReadBlocks(Json(json)));
    }

    [Fact]
    public void ReadBlocks_RefusesMoreThan64Blocks()
    {
        // Sixty-four blocks decode in full, and a sixty-fifth empties the list rather than
        // truncating it to 64.
        Assert.Equal(64, ContentBlockCodec.ReadBlocks(Json($"[{string.Join(",", Enumerable.Repeat(Good, 64))}]")).Count);
        Assert.Empty(ContentBlockCodec.ReadBlocks(Json($"[{string.Join(",", Enumerable.Repeat(Good, 65))}]")));
    }

    [Theory]
    [InlineData("""{ "text": "ok" }""")]
    [InlineData("""{ "kind": 3, "text": "ok" }""")]
    [InlineData("""{ "kind": "", "text": "ok" }""")]
    public void ReadBlock_GivesNullWithoutAStringKind(string json)
    {
        Assert.Null(ContentBlockCodec.ReadBlock(Json(json)));
    }

    /// <summary>
    /// Only the exact lower-case trust platform sends the choice's value. Platform or no trust at
    /// all sends the label, and a missing trust reads back as model.
    /// </summary>
    [Theory]
    [InlineData(""", "trust": "Platform" """, "Delete", "Platform")]
    [InlineData(""", "trust": "platform" """, "rm -rf", "platform")]
    [InlineData("", "Delete", "model")]
    public void ReadAction_SendsTheLabelUnlessThePlatformVouchesForTheValue(string trust, string sent, string readTrust)
    {
        // The first choice has no label and is dropped, which is why Assert.Single finds only the
        // Delete choice.
        var action = Assert.IsType<ActionContentBlock>(ContentBlockCodec.ReadBlock(Json(
            $$"""{ "kind": "action", "choices": [{ "value": "x" }, { "label": "Delete", "value": "rm -rf" }] {{trust}} }""")));

        Assert.Equal(new ContentActionChoice("Delete", sent), Assert.Single(action.Choices));
        Assert.Equal(readTrust, action.Trust);
        // A whitespace-only label counts as missing, and a block with no choice left is null.
        Assert.Null(ContentBlockCodec.ReadBlock(Json("""{ "kind": "action", "choices": [{ "label": " ", "value": "x" }] }""")));
    }

    [Fact]
    public void ReadCitation_KeepsSafeLinksAndFallsBackToTheUrlForTitle()
    {
        // The first citation is dropped for its scheme. The second has no title, so its URL fills
        // both fields.
        var citations = Assert.IsType<CitationContentBlock>(ContentBlockCodec.ReadBlock(Json("""
            { "kind": "citation", "citations": [{ "title": "Bad", "url": "javascript:alert(1)" }, { "url": "https://example.com" }] }
            """))).Citations;

        Assert.Equal(new ContentCitation("https://example.com", "https://example.com"), Assert.Single(citations));
        // A relative URL fails the same check, so no citation is left and the block is null.
        Assert.Null(ContentBlockCodec.ReadBlock(Json("""{ "kind": "citation", "citations": [{ "title": "Bad", "url": "/local" }] }""")));
    }

    [Theory]
    [InlineData("""{ "kind": "file", "fileId": "f1", "fileName": "a.pdf" }""", true)]
    [InlineData("""{ "kind": "file", "path": "/docs", "fileName": "a.pdf" }""", true)]
    [InlineData("""{ "kind": "file", "fileId": "f1", "path": "/docs" }""", false)]
    [InlineData("""{ "kind": "file", "fileName": "a.pdf" }""", false)]
    public void ReadFile_NeedsANameAndAnIdOrPath(string json, bool decodes)
    {
        Assert.Equal(decodes, ContentBlockCodec.ReadBlock(Json(json)) is FileContentBlock);
    }

    [Fact]
    public void ReadTable_KeepsRawHeadersAndNullCells()
    {
        // The numeric header 3 comes back as the text 3, and the null cell stays null rather than
        // becoming empty text.
        var table = Assert.IsType<TableContentBlock>(ContentBlockCodec.ReadBlock(Json(
            """{ "kind": "table", "columns": ["Name", 3], "rows": [["a", null]] }""")));
        var empty = Assert.IsType<TableContentBlock>(ContentBlockCodec.ReadBlock(Json("""{ "kind": "table", "columns": ["A"] }""")));

        Assert.Equal(["Name", "3"], table.Columns);
        Assert.Null(Assert.Single(table.Rows)[1]);
        Assert.Empty(empty.Rows);
        // A missing rows property gives an empty list, but empty columns make the block null.
        Assert.Null(ContentBlockCodec.ReadBlock(Json("""{ "kind": "table", "columns": [], "rows": [] }""")));
    }

    [Fact]
    public void ReadArtifact_GivesNullForADescriptorThatDoesNotBind()
    {
        // A descriptorId that is not a GUID yields null rather than an exception.
        Assert.Null(ContentBlockCodec.ReadBlock(Json(
            """{ "kind": "artifact", "descriptor": { "descriptorId": "not-a-guid", "title": "Flow" } }""")));
    }

    [Fact]
    public void ReadBlocks_ReadsPascalCasePropertyNames()
    {
        // PascalCase names bind as well: Text, Choices, Label, Value and Trust. Because Trust is
        // platform, the value go is kept.
        var blocks = ContentBlockCodec.ReadBlocks(Json("""
            [{ "kind": "text", "Text": "Hi" }, { "kind": "action", "Choices": [{ "Label": "Go", "Value": "go" }], "Trust": "platform" }]
            """));

        Assert.Equal(new TextContentBlock("Hi"), blocks[0]);
        Assert.Equal(new ContentActionChoice("Go", "go"), Assert.Single(Assert.IsType<ActionContentBlock>(blocks[1]).Choices));
    }
}
