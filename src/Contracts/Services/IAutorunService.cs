namespace Mitalia.Contracts.Services;

/// <summary>
/// Whether the app starts with Windows.
/// </summary>
public interface IAutorunService
{
    Task<bool> IsEnabledAsync();

    Task EnableAsync();

    Task DisableAsync();
}
