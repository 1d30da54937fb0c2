/// <summary>
/// Outcome of a Google Play sign-in: not yet tried, failed or succeeded.
/// </summary>
public enum GooglePlayLoginStatus
{
    NeverTried,
    Failed,
    Success,
}
