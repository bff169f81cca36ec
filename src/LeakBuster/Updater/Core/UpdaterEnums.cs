/*
 * Updater progress stages and error kinds, each with explicit values.
 */
namespace LeakBuster.Updater.Core
{
    public enum OperationStatus
    {
        None = 0,
        Getting = 1,
        Downloading = 2,
        Computing = 3,
        Deleting = 4,
        Unzipping = 5,
        Copying = 6,
    }

    /// <summary>
    /// Errors are numbered 0 to 10, and InvalidAppInfoPath is 0, so a default UpdaterError value
    /// reads as that error rather than as no error.
    /// </summary>
    public enum UpdaterError
    {
        InvalidAppInfoPath = 0,
        AppInfoLoadingFailed = 1,
        InvalidXmlFormat = 2,
        DeserializingFailed = 3,
        DownloadingFailed = 4,
        ComputingHashingFailed = 5,
        InvalidHash = 6,
        UnzippingFailed = 7,
        VerifyingFailed = 8,
        CopyingFailed = 9,
        Unexpected = 10,
    }
}
