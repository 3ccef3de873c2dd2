using System.Net.Http;
using System.Text;
using Mitalia.Api;
using Mitalia.Contracts.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Mitalia.Services;

/// <summary>
/// The user is paid only when the Mitalia API's licence endpoint confirms the licence key kept
/// in local settings. No key, a refusal, an error or no answer all leave the user unpaid; this
/// service never makes or stores a key. It asks the API's own address whatever the settings
/// hold: only upload follows the ApiBaseUrl setting.
/// </summary>
public class LicenseService : ILicenseService
{
    public const string LICENSE_KEY = "LicenseKey";
    private const string VERIFY_ENDPOINT = "license/verify";

    private readonly ILocalSettingsService _localSettingsService;
    private readonly Uri _apiAddress;
    private volatile bool _isPaidActive;

    public LicenseService(ILocalSettingsService localSettingsService)
        : this(localSettingsService, new Uri(ApiService.DEFAULT_BASE_URL))
    {
    }

    /// <summary>
    /// Only a test's own call points the check at another address.
    /// </summary>
    internal LicenseService(ILocalSettingsService localSettingsService, Uri apiAddress)
    {
        _localSettingsService = localSettingsService;
        _apiAddress = apiAddress;
    }

    /// <summary>
    /// False until InitializeAsync has had the stored key confirmed.
    /// </summary>
    public bool IsPaidActive => _isPaidActive;

    /// <summary>
    /// Posts the stored key as JSON {"key": ...} and is paid only on a success status whose JSON
    /// answer says "valid": true. Without a stored key nothing is sent.
    /// </summary>
    public async Task InitializeAsync()
    {
        _isPaidActive = false;

        var key = _localSettingsService.ReadString(LICENSE_KEY);
        if (string.IsNullOrWhiteSpace(key))
        {
            return;
        }

        try
        {
            using var client = new HttpClient { BaseAddress = _apiAddress };
            var json = JsonConvert.SerializeObject(new { key });
            using var content = new StringContent(json, Encoding.UTF8, "application/json");
            using var response = await client.PostAsync(VERIFY_ENDPOINT, content);
            if (!response.IsSuccessStatusCode)
            {
                return;
            }

            var answer = JObject.Parse(await response.Content.ReadAsStringAsync());
            _isPaidActive = answer["valid"] is JValue { Type: JTokenType.Boolean } valid && (bool)valid;
        }
        catch (Exception)
        {
            // No answer, or one that cannot be read, confirms nothing.
            _isPaidActive = false;
        }
    }
}
