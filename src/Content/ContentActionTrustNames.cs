/*
 * String constants naming two content action trust levels, model and platform.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Content;

public static class ContentActionTrustNames
{
    public const string Model = "model";
    public const string Platform = "platform";
}
