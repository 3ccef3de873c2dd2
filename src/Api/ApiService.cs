using System.Net.Http;
using Mitalia.Contracts.Services;

namespace Mitalia.Api;

/// <summary>
/// Hands out HttpClients aimed at the Mitalia web API. The address is read from the local
/// setting ApiBaseUrl on every call, so a changed setting (a test, or a try against the
/// loopback stand-in in stubs/MitaliaApi) takes effect on the next client; unset, it is the
/// production address.
/// </summary>
public class ApiService
{
    public const string BASE_URL_KEY = "ApiBaseUrl";
    public const string DEFAULT_BASE_URL = "https://api.mitalia.example/";

    private readonly ILocalSettingsService _localSettingsService;

    /// <summary>
    /// One handler shared by every client, so clients that are never disposed do not each hold
    /// their own connections.
    /// </summary>
    private readonly HttpMessageHandler _handler = new SocketsHttpHandler();

    public ApiService(ILocalSettingsService localSettingsService)
    {
        _localSettingsService = localSettingsService;
    }

    /// <summary>
    /// A client whose BaseAddress is the API's root, ending in '/' so that relative endpoints
    /// such as "upload" are appended to it rather than replacing its last segment.
    /// </summary>
    public HttpClient CreateHttpClient()
    {
        var baseUrl = _localSettingsService.ReadString(BASE_URL_KEY);
        if (string.IsNullOrWhiteSpace(baseUrl))
        {
            baseUrl = DEFAULT_BASE_URL;
        }
        if (!baseUrl.EndsWith('/'))
        {
            baseUrl += "/";
        }

        return new HttpClient(_handler, disposeHandler: false)
        {
            BaseAddress = new Uri(baseUrl)
        };
    }
}
