namespace Brarelor.DsTools {
    /// <summary>
    /// All targets every button at once in EnableButton.
    /// </summary>
    public enum PageControl { NextButton, BackButton, CancelButton, All }
}
