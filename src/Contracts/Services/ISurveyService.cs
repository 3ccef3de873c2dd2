namespace Mitalia.Contracts.Services;

/// <summary>
/// Asks the user a short survey once, after a few runs.
/// </summary>
public interface ISurveyService
{
    Task InitializeAsync();
}
