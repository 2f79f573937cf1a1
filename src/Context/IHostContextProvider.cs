/*
 * Contract for asynchronously capturing a host context envelope, accepting a cancellation token.
 */
namespace Fenbetra.AI.EmbeddedChat.Contracts.Context;

public interface IHostContextProvider
{
    ValueTask<HostContextEnvelope> CaptureAsync(CancellationToken cancellationToken);
}
