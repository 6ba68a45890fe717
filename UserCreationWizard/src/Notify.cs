namespace Brarelor.DsTools {
    /// <summary>
    /// Callback with no arguments.
    /// </summary>
    public delegate void Notify();
    /// <summary>
    /// Callback that carries one piece of text.
    /// </summary>
    public delegate void NotifyText(string Text);
    /// <summary>
    /// Enables or disables one wizard button, or all of them.
    /// </summary>
    public delegate void NotifyEnableControl(PageControl Control, bool Enabled);
}
