/*
 * Implements the license service contract with fixed answers, so callers always see a paid,
 * verified license and no key is stored or checked. One static state object is shared by every
 * instance. The async methods complete at once with success, and neither event is raised in this
 * class.
 */
using Mitalia.Contracts.Services;
using Mitalia.Models;

namespace Mitalia.Services;

/// <summary>
/// No-op license service used when licensing enforcement is intentionally disabled.
/// </summary>
public sealed class DisabledLicenseService : ILicenseService
{
    /// <summary>
    /// CurrentState returns this same instance on every read; it reports verified with no key
    /// present.
    /// </summary>
    private static readonly LicenseState _state = new()
    {
        HasKey = false,
        IsVerified = true,
        IsInGracePeriod = true,
        StatusMessage = "Licensing disabled",
        MaskedKey = string.Empty,
        LastVerifiedAtUtc = null,
        LastCheckAtUtc = null
    };

    public LicenseState CurrentState => _state;
    public bool IsPaidActive => true;

#pragma warning disable CS0067
    /// <summary>
    /// CS0067 is suppressed because nothing here raises these events, so subscribers are kept but
    /// never called.
    /// </summary>
    public event EventHandler<LicenseState>? LicenseStatusChanged;
    public event EventHandler<string>? LicenseInvalidated;
#pragma warning restore CS0067

    public Task InitializeAsync() => Task.CompletedTask;

    /// <summary>
    /// Both licenseKey and force are ignored, and the call reports success whatever key is passed.
    /// </summary>
    public Task<LicenseOperationResult> AssignLicenseAsync(string licenseKey, bool force = false)
        => Task.FromResult(new LicenseOperationResult { IsSuccess = true, Message = "Licensing disabled" });

    public Task<LicenseOperationResult> VerifyLicenseAsync()
        => Task.FromResult(new LicenseOperationResult { IsSuccess = true, Message = "Licensing disabled" });

    public Task ClearLicenseAsync() => Task.CompletedTask;
}
