/*
 * Single-method contract that asynchronously resolves a request into an embedded session and
 * accepts a cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

public interface IFenbetraSessionProvider
{
    ValueTask<FenbetraEmbeddedSession> GetOrRefreshAsync(EmbeddedSessionRequest request, CancellationToken cancellationToken);
}
