namespace ArcClientUi {
    /// <summary>
    /// Texts, file names and addresses used by the main window.
    /// </summary>
    internal static class ClientUiStrings {
        /// <summary>The call while none has been set (the connect check treats empty as no call).</summary>
        internal const string NO_CALL = "";
        /// <summary>Program that opens the help site's pages.</summary>
        internal const string SITE_HELP = "explorer.exe";
        internal const string UEXPERIENCE_URL_PATH = "http://www.example.org/arcclient/help/user-experience.html";
        internal const string FAQ_URL_PATH = "http://www.example.org/arcclient/help/faq.html";
        /// <summary>Appended to the program folder: the Accelerate CW help program and its argument.</summary>
        internal const string ACCELERATE_CW_URL_PATH_HELP = @"\AccelerateCW.exe";
        internal const string PATH_HELP = "/help";
        /// <summary>Appended to the program folder: the Internet shortcut to the Accelerate CW web page.</summary>
        internal const string ACCELERATE_CW_URL_PATH = @"\AccelerateCW.url";
    }
}
