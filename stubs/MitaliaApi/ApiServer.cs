// Stands in for the Mitalia web API (upload and licence), which is not to be had here.
// A loopback HTTP server: it keeps uploaded images in memory and serves them back, and refuses
// every licence.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace MitaliaApi;

/// <summary>
/// Answers the endpoints the app calls, relative to <see cref="BaseUri"/>:
/// POST upload (multipart/form-data, the PNG in the field "image") stores the image and answers
/// {"url": "{base}i/{id}.png"}; GET i/{id}.png serves the stored bytes; POST license/verify
/// answers 403 {"valid": false} whatever the key. Anything else is 404.
/// </summary>
public sealed class ApiServer : IDisposable
{
    private readonly ConcurrentDictionary<string, byte[]> _images = new();
    private readonly HttpListener _listener = new();

    public Uri BaseUri { get; private set; } = null!;

    /// <summary>
    /// Listens on loopback at the given port, or at a free one when it is 0. The prefix names
    /// localhost, which Windows lets a user without admin rights listen on.
    /// </summary>
    public void Start(int port = 0)
    {
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }

        BaseUri = new Uri($"http://localhost:{port}/");
        _listener.Prefixes.Add(BaseUri.ToString());
        _listener.Start();
        _ = Task.Run(ListenAsync);
    }

    public void Dispose() => _listener.Close();

    private async Task ListenAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }
            catch (HttpListenerException)
            {
                continue;
            }

            _ = Task.Run(() => Handle(context));
        }
    }

    private void Handle(HttpListenerContext context)
    {
        var request = context.Request;
        var response = context.Response;
        try
        {
            var path = request.Url!.AbsolutePath.TrimStart('/');
            if (request.HttpMethod == "POST" && path == "upload")
            {
                var image = ReadFormFile(request, "image");
                if (image == null)
                {
                    WriteJson(response, 400, new { error = "no image" });
                    return;
                }

                var id = Guid.NewGuid().ToString("N");
                _images[id] = image;
                WriteJson(response, 200, new { url = new Uri(BaseUri, $"i/{id}.png").ToString() });
            }
            else if (request.HttpMethod == "GET" && path.StartsWith("i/") && path.EndsWith(".png")
                && _images.TryGetValue(path[2..^4], out var bytes))
            {
                response.StatusCode = 200;
                response.ContentType = "image/png";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes);
            }
            else if (request.HttpMethod == "POST" && path == "license/verify")
            {
                WriteJson(response, 403, new { valid = false });
            }
            else
            {
                WriteJson(response, 404, new { error = "not found" });
            }
        }
        finally
        {
            response.Close();
        }
    }

    private static void WriteJson(HttpListenerResponse response, int status, object body)
    {
        var bytes = JsonSerializer.SerializeToUtf8Bytes(body);
        response.StatusCode = status;
        response.ContentType = "application/json";
        response.ContentLength64 = bytes.Length;
        response.OutputStream.Write(bytes);
    }

    /// <summary>
    /// The bytes of the multipart/form-data part with the given name, or null. The body is read
    /// as Latin-1, one char per byte, so string offsets are byte offsets.
    /// </summary>
    private static byte[]? ReadFormFile(HttpListenerRequest request, string name)
    {
        if (request.ContentType == null
            || !MediaTypeHeaderValue.TryParse(request.ContentType, out var type)
            || type.MediaType != "multipart/form-data")
        {
            return null;
        }

        var boundary = type.Parameters.FirstOrDefault(p => p.Name == "boundary")?.Value?.Trim('"');
        if (string.IsNullOrEmpty(boundary))
        {
            return null;
        }

        using var buffer = new MemoryStream();
        request.InputStream.CopyTo(buffer);
        var body = buffer.ToArray();
        var text = Encoding.Latin1.GetString(body);
        var delimiter = "--" + boundary;

        var start = text.IndexOf(delimiter, StringComparison.Ordinal);
        while (start >= 0)
        {
            var headersStart = start + delimiter.Length + 2;
            var next = text.IndexOf("\r\n" + delimiter, headersStart, StringComparison.Ordinal);
            if (next < 0)
            {
                return null;
            }

            var headersEnd = text.IndexOf("\r\n\r\n", headersStart, StringComparison.Ordinal);
            if (headersEnd >= 0 && headersEnd < next)
            {
                var headers = text[headersStart..headersEnd];
                if (headers.Contains($"name={name};") || headers.Contains($"name=\"{name}\""))
                {
                    return body[(headersEnd + 4)..next];
                }
            }

            start = next + 2;
        }

        return null;
    }
}
