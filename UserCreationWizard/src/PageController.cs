namespace Brarelor.DsTools
{
    /// <summary>
    /// Lets a page drive the wizard form, which handles these delegates.
    /// </summary>
    public static class PageController
    {
        public static NotifyText TitleChanged;
        public static NotifyText PageTextChanged;
        public static NotifyEnableControl ButtonEnabled;
        public static Notify NextPageRequested;

        public static void SetTitle(string Title)
        {
            TitleChanged?.Invoke(Title);
        }

        public static void SetPageText(string Text)
        {
            PageTextChanged?.Invoke(Text);
        }

        public static void EnableButton(PageControl Control, bool Enabled)
        {
            ButtonEnabled?.Invoke(Control, Enabled);
        }

        /// <summary>
        /// Shows the next page without asking the current one.
        /// </summary>
        public static void NextPage()
        {
            NextPageRequested?.Invoke();
        }
    }
}
