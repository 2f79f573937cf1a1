/*
 * Contract for embedded file movement: uploads take a stream with a declared name, content type
 * and length, while previews and raw byte downloads address content by file id plus path.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Fenbetra.AI.EmbeddedChat.Contracts.Sessions;

public interface IEmbeddedFileTransfer
{
    Task<EmbeddedUpload> UploadAsync(string fileName, string contentType, long length, Stream content, CancellationToken cancellationToken);

    Task<EmbeddedFilePreview> GetImagePreviewAsync(string fileId, string path, CancellationToken cancellationToken);

    Task<byte[]> DownloadAsync(string fileId, string path, CancellationToken cancellationToken);
}
