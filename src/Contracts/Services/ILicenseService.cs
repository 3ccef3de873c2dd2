namespace Mitalia.Contracts.Services;

/// <summary>
/// Whether this user holds a paid licence, as the Mitalia API confirms it.
/// </summary>
public interface ILicenseService
{
    bool IsPaidActive { get; }

    Task InitializeAsync();
}
