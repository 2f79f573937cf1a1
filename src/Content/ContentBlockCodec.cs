/*
 * Turns a JSON array of assistant content blocks into typed ContentBlock records. ReadBlocks
 * checks the array's kind and length, then passes each element to ReadBlock, which dispatches on
 * the "kind" string to one private reader per kind. Every reader pulls properties through TryProp
 * and Str, which try an exact name first and then a case-insensitive one, and returns null when a
 * required property is missing or empty. Action choices have their value forced to the label
 * unless trust is the platform name, and citation URLs are filtered through IsSafeHttpUrl. The
 * only other shared state is the read-only serializer options used for artifact descriptors.
 */
using System.Text.Json;
using Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

/// <summary>
/// Decodes the loose <c>blocks</c> array out of an assistant message's <c>BlocksJson</c> element.
/// Never throws on bad input: a malformed block decodes to null and an unrecognized kind to an
/// <see cref="UnknownContentBlock"/>; if any block is either, the whole array yields an empty list.
/// Bounded by <see cref="MaxBlocks"/>.
/// </summary>
public static class ContentBlockCodec
{
    /// <summary>
    /// The length is checked before any element is decoded: an array of 64 blocks is read, while
    /// one of 65 yields an empty list at once.
    /// </summary>
    public const int MaxBlocks = 64;

    /// <summary>
    /// Only the artifact descriptor goes through the serializer; every other block is read by hand,
    /// so these options affect that path alone.
    /// </summary>
    private static readonly JsonSerializerOptions ReadOptions = new()
    {
        PropertyNameCaseInsensitive = true,
    };

    /// <summary>Reads the blocks array; returns an empty list when absent, too long or malformed.</summary>
    public static IReadOnlyList<ContentBlock> ReadBlocks(JsonElement blocks)
    {
        // A null, an object or a default element with kind Undefined all give the empty list, so
        // callers need no separate absent check.
        if (blocks.ValueKind != JsonValueKind.Array)
        {
            return Array.Empty<ContentBlock>();
        }

        if (blocks.GetArrayLength() > MaxBlocks)
        {
            return Array.Empty<ContentBlock>();
        }

        var list = new List<ContentBlock>(blocks.GetArrayLength());
        foreach (var element in blocks.EnumerateArray())
        {
            var block = ReadBlock(element);
            if (block is null or UnknownContentBlock)
            {
                // A single malformed or unknown block discards the whole array.
                return Array.Empty<ContentBlock>();
            }

            list.Add(block);
        }

        return list;
    }

    /// <summary>Decodes one block by its discriminator. Returns null for malformed shapes.</summary>
    public static ContentBlock? ReadBlock(JsonElement element)
    {
        // Non-objects are rejected first because TryGetProperty and EnumerateObject throw on any
        // other value kind.
        if (element.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        if (!TryProp(element, "kind", out var kindEl))
        {
            return null;
        }

        if (kindEl.ValueKind != JsonValueKind.String)
        {
            return null;
        }

        var kind = kindEl.GetString();
        // An empty kind string counts as malformed and gives null, not an UnknownContentBlock.
        if (string.IsNullOrEmpty(kind))
        {
            return null;
        }

        try
        {
            // The string switch compares ordinally against the kind-name constants, so a kind
            // spelled in a different case than its constant becomes an UnknownContentBlock, even
            // though property names are matched loosely.
            return kind switch
            {
                ContentBlockKindNames.Text => ReadText(element),
                ContentBlockKindNames.Action => ReadAction(element),
                ContentBlockKindNames.Chart => ReadChart(element),
                ContentBlockKindNames.Artifact => ReadArtifact(element),
                ContentBlockKindNames.File => ReadFile(element),
                ContentBlockKindNames.Table => ReadTable(element),
                ContentBlockKindNames.Citation => ReadCitation(element),
                ContentBlockKindNames.Error => ReadError(element),
                _ => new UnknownContentBlock(kind),
            };
        }
        catch (JsonException)
        {
            // JsonException is what artifact descriptor deserialization raises on a mismatched
            // shape; catching it turns that into the null result.
            return null;
        }
    }

    private static ContentBlock? ReadText(JsonElement e)
    {
        var text = Str(e, "text");
        // Empty or missing text gives null, but whitespace-only text is kept, unlike labels and
        // error messages, which are checked with IsNullOrWhiteSpace.
        return string.IsNullOrEmpty(text) ? null : new TextContentBlock(text);
    }

    private static ContentBlock? ReadAction(JsonElement e)
    {
        if (!TryProp(e, "choices", out var choicesEl) || choicesEl.ValueKind != JsonValueKind.Array)
        {
            return null;
        }

        // A missing trust defaults to the model name, and any value not ordinally equal to the
        // platform name turns strict mode on; the raw trust string is stored on the block.
        var trust = Str(e, "trust") ?? ContentActionTrustNames.Model;
        var strict = !string.Equals(trust, ContentActionTrustNames.Platform, StringComparison.Ordinal);

        var choices = new List<ContentActionChoice>(choicesEl.GetArrayLength());
        foreach (var c in choicesEl.EnumerateArray())
        {
            if (c.ValueKind != JsonValueKind.Object)
            {
                continue;
            }

            var label = Str(c, "label");
            if (string.IsNullOrWhiteSpace(label))
            {
                continue; // an unlabeled choice is never shown
            }

            // A missing or non-string value falls back to the label. For example,
            // {"label":"Yes","value":"delete all"} becomes ("Yes","Yes") under model trust but
            // keeps "delete all" under platform trust.
            var value = Str(c, "value") ?? label;
            if (strict && !string.Equals(value, label, StringComparison.Ordinal))
            {
                // Trust boundary: a non-platform choice whose value diverges from its label is
                // coerced to send exactly what it shows.
                value = label;
            }

            choices.Add(new ContentActionChoice(label, value));
        }

        // If every choice was skipped, the block is null, and ReadBlocks then drops the whole
        // array.
        return choices.Count == 0 ? null : new ActionContentBlock(choices, trust);
    }

    private static ContentBlock? ReadChart(JsonElement e)
    {
        if (!TryProp(e, "spec", out var specEl) || specEl.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        // Deep-copied: the element may live in a document that is disposed later.
        return new ChartContentBlock(specEl.Clone(), Str(e, "title"));
    }

    private static ContentBlock? ReadArtifact(JsonElement e)
    {
        if (!TryProp(e, "descriptor", out var descEl) || descEl.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        var descriptor = JsonSerializer.Deserialize<NativeArtifactDescriptor>(descEl, ReadOptions);
        return descriptor is null ? null : new ArtifactContentBlock(descriptor);
    }

    private static ContentBlock? ReadFile(JsonElement e)
    {
        var fileName = Str(e, "fileName");
        if (string.IsNullOrWhiteSpace(fileName))
        {
            return null;
        }

        var fileId = Str(e, "fileId");
        var path = Str(e, "path");
        // Either an id or a path is enough; when both are present, both are kept.
        if (string.IsNullOrEmpty(fileId) && string.IsNullOrEmpty(path))
        {
            return null; // neither a file id nor a path to point at
        }

        return new FileContentBlock(
            fileId,
            path,
            fileName,
            Str(e, "fileTypeShortName"),
            Str(e, "description"));
    }

    private static ContentBlock? ReadTable(JsonElement e)
    {
        if (!TryProp(e, "columns", out var colsEl) || colsEl.ValueKind != JsonValueKind.Array)
        {
            return null;
        }

        // Non-string headers become their raw JSON text, so the number 3 becomes "3".
        var columns = colsEl.EnumerateArray()
            .Select(c => c.ValueKind == JsonValueKind.String ? c.GetString() ?? string.Empty : c.ToString())
            .ToList();
        if (columns.Count == 0)
        {
            return null;
        }

        // Rows are optional and are not checked against the column count, so a row may be shorter
        // or longer than the headers.
        var rows = new List<IReadOnlyList<string>>();
        if (TryProp(e, "rows", out var rowsEl) && rowsEl.ValueKind == JsonValueKind.Array)
        {
            foreach (var row in rowsEl.EnumerateArray())
            {
                if (row.ValueKind != JsonValueKind.Array)
                {
                    continue;
                }

                // JSON null cells stay null; the null-forgiving operator only lets a list of
                // nullable strings be stored as a row of strings, so consumers can still meet null
                // cells.
                rows.Add(row.EnumerateArray()
                    .Select(cell => cell.ValueKind switch
                    {
                        JsonValueKind.String => cell.GetString(),
                        JsonValueKind.Null => null,
                        _ => cell.ToString(),
                    })
                    .ToList()!);
            }
        }

        return new TableContentBlock(columns, rows, Str(e, "caption"));
    }

    private static ContentBlock? ReadCitation(JsonElement e)
    {
        if (!TryProp(e, "citations", out var citesEl) || citesEl.ValueKind != JsonValueKind.Array)
        {
            return null;
        }

        var citations = new List<ContentCitation>(citesEl.GetArrayLength());
        foreach (var c in citesEl.EnumerateArray())
        {
            if (c.ValueKind != JsonValueKind.Object)
            {
                continue;
            }

            var url = Str(c, "url");
            if (!IsSafeHttpUrl(url))
            {
                continue; // only safe http(s) ever becomes a link
            }

            var title = Str(c, "title");
            // A missing or blank title falls back to the URL itself; url cannot be null here
            // because IsSafeHttpUrl has already returned true.
            citations.Add(new ContentCitation(
                string.IsNullOrWhiteSpace(title) ? url! : title!,
                url!,
                Str(c, "snippet")));
        }

        return citations.Count == 0 ? null : new CitationContentBlock(citations);
    }

    private static ContentBlock? ReadError(JsonElement e)
    {
        var message = Str(e, "message");
        return string.IsNullOrWhiteSpace(message) ? null : new ErrorContentBlock(message, Str(e, "detail"));
    }

    /// <summary>Absolute http(s) only — the check applied before a URL becomes a link.</summary>
    public static bool IsSafeHttpUrl(string? url)
    {
        return !string.IsNullOrWhiteSpace(url)
            && Uri.TryCreate(url, UriKind.Absolute, out var u)
            && (u.Scheme == Uri.UriSchemeHttp || u.Scheme == Uri.UriSchemeHttps);
    }

    /// <summary>Case-tolerant property lookup (declared names are canonical lower camelCase, but
    /// human-typed/PascalCase payloads are tolerated).</summary>
    private static bool TryProp(JsonElement e, string name, out JsonElement value)
    {
        // The exact match is tried first, so when both "kind" and "Kind" are present, the
        // canonical one wins; otherwise the scan returns the first case-insensitive match in
        // document order.
        if (e.TryGetProperty(name, out value))
        {
            return true;
        }

        foreach (var prop in e.EnumerateObject())
        {
            if (string.Equals(prop.Name, name, StringComparison.OrdinalIgnoreCase))
            {
                value = prop.Value;
                return true;
            }
        }

        // The default element has ValueKind Undefined, which fails every kind check that callers
        // make.
        value = default;
        return false;
    }

    private static string? Str(JsonElement e, string name)
    {
        // Non-string values, such as a number given for "text", read as null rather than being
        // converted, so readers treat them as absent.
        return TryProp(e, name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
    }
}
