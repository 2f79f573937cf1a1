// Stand-in for the Fenbetra.AI.Integration.Contracts package, which cannot be had here: only the
// member that the embedded chat contracts use.
using System.Text.Json;

namespace Fenbetra.AI.Integration.Contracts;

public static class McpToolResult
{
    /// <summary>Wire names are lower camelCase (System.Text.Json's web defaults).</summary>
    public static readonly JsonSerializerOptions WireOptions = new(JsonSerializerDefaults.Web);
}
