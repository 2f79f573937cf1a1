/*
 * Holds the contract version string stamped onto new artifact descriptors.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts;

public static class ContractVersions
{
    public const string Current = "1.0";
}
