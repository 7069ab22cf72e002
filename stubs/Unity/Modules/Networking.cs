// Stand-in for UnityEngine.Networking: UnityWebRequest makes real HTTP calls (System.Net.Http) and completes on the frame loop.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    /// <summary>
    /// Each call is sent through one shared HttpClient on a worker task. The response is written to
    /// result, error and downloadHandler only when the operation's completed event runs on the
    /// frame loop. Until then, result stays InProgress.
    /// </summary>
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        private static readonly HttpClient _http = new(new HttpClientHandler { UseCookies = false })
            { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        private readonly Dictionary<string, string> _headers = new();
        private CancellationTokenSource _cancel;

        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            ProtocolError
        }

        public UnityWebRequest(string url) : this(url, kHttpVerbGET)
        {
        }

        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler = null,
            UploadHandler uploadHandler = null)
        {
            this.url = url;
            this.method = method;
            this.downloadHandler = downloadHandler;
            this.uploadHandler = uploadHandler;
        }

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }

        /// <summary>seconds before the request is aborted (0: no limit)</summary>
        public int timeout { get; set; }

        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }

        public static UnityWebRequest Get(string uri) => new(uri, kHttpVerbGET, new DownloadHandlerBuffer());

        public static UnityWebRequest Post(string uri, List<IMultipartFormSection> multipartFormSections, byte[] boundary)
        {
            var body = SerializeFormSections(multipartFormSections, boundary);
            return new UnityWebRequest(uri, kHttpVerbPOST, new DownloadHandlerBuffer(),
                new UploadHandlerRaw(body)
                    { contentType = "multipart/form-data; boundary=" + Encoding.ASCII.GetString(boundary) });
        }

        public static byte[] GenerateBoundary() => Encoding.ASCII.GetBytes(Guid.NewGuid().ToString("N"));

        /// <summary>the multipart body of the sections (System.Net.Http writes it)</summary>
        private static byte[] SerializeFormSections(List<IMultipartFormSection> multipartFormSections, byte[] boundary)
        {
            using var form = new MultipartFormDataContent(Encoding.ASCII.GetString(boundary));
            foreach (var section in multipartFormSections)
            {
                var part = new ByteArrayContent(section.sectionData ?? Array.Empty<byte>());
                if (section.contentType != null)
                    part.Headers.TryAddWithoutValidation("Content-Type", section.contentType);
                if (section.fileName != null)
                    form.Add(part, section.sectionName, section.fileName);
                else
                    form.Add(part, section.sectionName);
            }

            return form.ReadAsByteArrayAsync().GetAwaiter().GetResult();
        }

        public void SetRequestHeader(string name, string value) => _headers[name] = value;

        /// <summary>starts the HTTP call; the operation is done (on the frame loop) once the response has been read</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            _cancel = new CancellationTokenSource();
            if (timeout > 0)
                _cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            var task = Task.Run(() => Send(_cancel.Token));
            return new UnityWebRequestAsyncOperation(this, task);
        }

        private async Task<Action> Send(CancellationToken token)
        {
            try
            {
                using var msg = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler != null)
                {
                    msg.Content = new ByteArrayContent(uploadHandler.data ?? Array.Empty<byte>());
                    if (uploadHandler.contentType != null)
                        msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
                }

                foreach (var (k, v) in _headers)
                    if (!msg.Headers.TryAddWithoutValidation(k, v))
                        msg.Content?.Headers.TryAddWithoutValidation(k, v);

                using var resp = await _http.SendAsync(msg, token);
                var bytes = await resp.Content.ReadAsByteArrayAsync(token);
                var code = (long)resp.StatusCode;
                var reason = resp.ReasonPhrase;
                return () =>
                {
                    downloadHandler?.Receive(bytes);
                    if (code >= 400)
                    {
                        result = Result.ProtocolError;
                        error = $"HTTP/1.1 {code} {reason}";
                    }
                    else
                        result = Result.Success;
                };
            }
            catch (Exception e)
            {
                var message = e is OperationCanceledException ? "Request timeout" : e.InnerException?.Message ?? e.Message;
                return () =>
                {
                    result = Result.ConnectionError;
                    error = message;
                };
            }
        }

        /// <summary>
        /// In this stub, Dispose only releases the timeout's cancellation source. It neither aborts
        /// a request that is still running nor disposes the handlers, unlike Unity, which does
        /// both.
        /// </summary>
        public void Dispose()
        {
            _cancel?.Dispose();
            _cancel = null;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest request, Task<Action> task) : base(() => task.IsCompleted)
        {
            webRequest = request;
            completed += _ => task.Result(); // the response's result, error and data, set on the main thread
        }

        public UnityWebRequest webRequest { get; }
    }

    public abstract class DownloadHandler : IDisposable
    {
        public byte[] data { get; private set; }

        public string text => data == null ? null : Encoding.UTF8.GetString(data);

        internal void Receive(byte[] bytes) => data = bytes;

        public void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public abstract class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }

        public string contentType { get; set; }

        public void Dispose()
        {
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data) => this.data = data;
    }

    public interface IMultipartFormSection
    {
        string sectionName { get; }
        byte[] sectionData { get; }
        string fileName { get; }
        string contentType { get; }
    }

    public class MultipartFormDataSection : IMultipartFormSection
    {
        public MultipartFormDataSection(string name, byte[] data, string contentType = null)
        {
            sectionName = name;
            sectionData = data;
            this.contentType = contentType;
        }

        public MultipartFormDataSection(string name, string data, string contentType = "text/plain; encoding=utf-8")
            : this(name, Encoding.UTF8.GetBytes(data), contentType)
        {
        }

        public string sectionName { get; }
        public byte[] sectionData { get; }
        public string fileName => null;
        public string contentType { get; }
    }

    public class MultipartFormFileSection : IMultipartFormSection
    {
        public MultipartFormFileSection(string name, byte[] data, string fileName, string contentType)
        {
            sectionName = name;
            sectionData = data;
            this.fileName = fileName ?? "file.dat";
            this.contentType = contentType ?? "application/octet-stream";
        }

        public string sectionName { get; }
        public byte[] sectionData { get; }
        public string fileName { get; }
        public string contentType { get; }
    }
}
