namespace XPVisiteMediche.Module.Win
{
    // The names, captions and messages of the send-e-mail controller. Their texts are not in the
    // code: they stay empty, except the settings file's name and the success message's size.
    public static class StaticVariabiliEmailSpedizione { public const string VariabiliEmailSpedizione = "VariabiliEmailSpedizione.ini"; }
    public static class StaticHelpMessages { public const string HelpInvioEmailAllegatoAction = ""; }
    public static class StaticImagesStandard { public const string Ok16x16ImageFile = "", SendEmailOkNo16x16ImageFile = ""; }
    public static class StaticActionOperationsCaption { public const string emailOperationCaption = ""; }
    public static class StaticActionAndMessages
    {
        public const string OtherTypeSendEmailErrorMessage = "", MessageBodyIsEmpty = "", MessageAction = "", StringMessageWarning = "";
        public const string MessageSuccessAction = "{0}";
    }
}
