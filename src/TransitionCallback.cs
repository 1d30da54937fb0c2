/// <summary>
/// Callback that Transition runs once a wipe's fixed delay has elapsed.
/// </summary>
public delegate void TransitionCallback();
