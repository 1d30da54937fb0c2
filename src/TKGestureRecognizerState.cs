/// <summary>
/// States a TouchKit gesture recognizer moves through, from possible to recognized.
/// </summary>
public enum TKGestureRecognizerState
{
    Possible,
    Began,
    FailedOrEnded,
    RecognizedAndStillRecognizing,
    Recognized,
}
