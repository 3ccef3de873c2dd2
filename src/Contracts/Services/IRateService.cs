namespace Mitalia.Contracts.Services;

/// <summary>
/// Asks the user once, some runs after the survey, to rate the app.
/// </summary>
public interface IRateService
{
    Task InitializeAsync();
}
