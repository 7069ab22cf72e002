// Stand-in for the IZ framework's file upload argument: a named file with its contents, as sent in a multipart request.
using System.IO;

namespace IZ.Core.Api;

public interface IFileUpload {
  string Name { get; }

  string ContentType { get; }

  Stream OpenReadStream();
}

public class FileUploadArg : IFileUpload {
  private readonly byte[] _contents;

  public string Name { get; }

  public string ContentType { get; }

  public FileUploadArg(string name, byte[] contents, string contentType) {
    Name = name;
    _contents = contents ?? System.Array.Empty<byte>();
    ContentType = contentType;
  }

  public Stream OpenReadStream() => new MemoryStream(_contents, false);
}
