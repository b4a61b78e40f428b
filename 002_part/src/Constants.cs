public static class Constants
{

    /// <summary>
    /// Clients must open a pipe with this exact name.
    /// </summary>
    public const string PipeName = "INPOS_HELPER";
    public const string LogDirName = "log";
    public const string PaymentLogPrefix = "PaymentLog";
    /// <summary>
    /// Sixty dashes used to frame each payment log block.
    /// </summary>
    public const string SeparatorLine = "------------------------------------------------------------";

}
