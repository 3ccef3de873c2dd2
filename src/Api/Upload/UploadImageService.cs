using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json.Linq;

namespace Mitalia.Api.Upload;

/// <summary>
/// Uploads a PNG image to the Mitalia API and returns the URL where it can be viewed.
/// </summary>
public class UploadImageService
{
    private const string UPLOAD_ENDPOINT = "upload";

    private readonly HttpClient _httpClient;

    public UploadImageService(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    /// <summary>
    /// Posts the image as multipart/form-data (field "image") and reads the "url" of the JSON
    /// answer. The whole stream is sent: a seekable one is rewound first, since UploadWindow
    /// hands over the stream it has just copied for Retry. A non-success status throws
    /// HttpRequestException; an answer without a URL throws InvalidOperationException. The stream
    /// stays the caller's to dispose.
    /// </summary>
    public async Task<string> UploadImageAsync(Stream image)
    {
        if (image.CanSeek)
        {
            image.Position = 0;
        }

        var imageContent = new StreamContent(image);
        imageContent.Headers.ContentType = new MediaTypeHeaderValue("image/png");
        // Not disposed here: that would dispose the caller's stream with it.
        var form = new MultipartFormDataContent
        {
            { imageContent, "image", "image.png" }
        };

        using var response = await _httpClient.PostAsync(UPLOAD_ENDPOINT, form);
        response.EnsureSuccessStatusCode();

        var body = await response.Content.ReadAsStringAsync();
        var url = JObject.Parse(body).Value<string>("url");
        if (string.IsNullOrEmpty(url))
        {
            throw new InvalidOperationException("The upload answer holds no image URL.");
        }

        return url;
    }
}
