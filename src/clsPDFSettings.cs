namespace JPG_to_Word_Converter
{
    /// <summary>
    /// The PDF options set in frmPDFOptions; ApplyPdfSettings uses them while frmMain.SetPDFSettings is set.
    /// </summary>
    public static class clsPDFSettings
    {
        public static string sAuthor = string.Empty;
        public static string sTitle = string.Empty;
        public static string sSubject = string.Empty;
        public static string sKeywords = string.Empty;
        public static string sCreator = string.Empty;
        public static bool EncryptPDF;
        public static string sUserPassword = string.Empty;
        public static string sOwnerPassword = string.Empty;
    }
}
