using System.Text.Json;
using Fenbetra.AI.EmbeddedChat.Contracts.Content;

// Decodes the blocks array of an assistant message, read from the file named on the command line,
// and prints each decoded block written back as JSON.
using var document = JsonDocument.Parse(File.ReadAllText(args[0]));
var blocks = ContentBlockCodec.ReadBlocks(document.RootElement);
if (blocks.Count == 0)
{
    Console.WriteLine("No block decoded.");
}

foreach (var block in blocks)
{
    Console.WriteLine(JsonSerializer.Serialize<ContentBlock>(block));
}
