/*
 * Builds native artifact descriptors stamped with the current contract version and a new random
 * id.
 */
using System.Text.Json;
using Fenbetra.AI.Integration.Contracts;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Artifacts;

public static class NativeArtifact
{
    public static NativeArtifactDescriptor Create(
        string systemId,
        string kind,
        string title,
        object resource,
        string height = "medium") =>
        new(
            ContractVersions.Current,
            Guid.NewGuid(),
            systemId,
            kind,
            title.Length > 512 ? title[..512] : title,
            JsonSerializer.SerializeToElement(resource, McpToolResult.WireOptions),
            new NativePresentation(height));
}
