using Mitalia.Api;
using Mitalia.Api.Upload;
using Mitalia.Services;
using MitaliaApi;
using Xunit;

namespace Mitalia.Tests;

/// <summary>
/// Upload and licence against the loopback stand-in of the Mitalia API (stubs/MitaliaApi): upload
/// pointed at it through the ApiBaseUrl setting, the licence check only through the test's own call.
/// </summary>
public sealed class ApiTests : TempSettings
{
    private readonly ApiServer _server = new();
    private readonly LocalSettingsService _settings;

    public ApiTests()
    {
        _server.Start();
        _settings = OpenSettings();
    }

    public override void Dispose()
    {
        _server.Dispose();
        base.Dispose();
    }

    [Fact]
    public async Task UploadedImageIsServedAtTheReturnedUrl()
    {
        await _settings.SaveString(ApiService.BASE_URL_KEY, _server.BaseUri.ToString());
        var image = new byte[4096];
        Random.Shared.NextBytes(image);
        // UploadWindow hands over the stream positioned at its end, after copying it for Retry.
        using var stream = new MemoryStream(image);
        stream.Position = stream.Length;

        var url = await new UploadImageService(new ApiService(_settings).CreateHttpClient()).UploadImageAsync(stream);

        using var client = new HttpClient();
        Assert.Equal(image, await client.GetByteArrayAsync(url));
    }

    [Fact]
    public async Task UploadThrowsWhenTheServerRefuses()
    {
        // The stand-in answers 404 under an address with no upload endpoint.
        await _settings.SaveString(ApiService.BASE_URL_KEY, new Uri(_server.BaseUri, "missing/").ToString());
        var service = new UploadImageService(new ApiService(_settings).CreateHttpClient());

        await Assert.ThrowsAsync<HttpRequestException>(() => service.UploadImageAsync(new MemoryStream(new byte[] { 1, 2, 3 })));
    }

    [Fact]
    public async Task StoredKeyStaysUnpaidWhenTheLicenceIsRefused()
    {
        await _settings.SaveString(LicenseService.LICENSE_KEY, "STORED-KEY");
        var license = new LicenseService(_settings, _server.BaseUri);

        await license.InitializeAsync();

        Assert.False(license.IsPaidActive);
    }
}
