using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LeakBuster.Updater.Core
{
    /// <summary>
    /// One application as the update server describes it: its id, its newest version and every
    /// version it offers.
    /// </summary>
    public class ApplicationInfo
    {
        [XmlAttribute]
        public string Guid { get; set; }

        public VersionInfo Version { get; set; }

        [XmlArrayItem("Version")]
        public List<VersionInfo> Versions { get; set; } = new List<VersionInfo>();

        /// <summary>
        /// The versions newer than the installed one; filled by AppUpdater.GetApplicationInfo.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<VersionInfo> VersionsSinceLastUpdate { get; set; }
    }

    public class VersionInfo
    {
        [XmlAttribute]
        public string Version { get; set; }

        public string ReleaseNotes { get; set; }

        /// <summary>
        /// Address of the zip package, absolute or relative to the application info.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// SHA-256 of the package, hex.
        /// </summary>
        public string Hash { get; set; }
    }

    public class UpdateException : Exception
    {
        public UpdateException(UpdaterError failedReason, Exception innerException = null)
            : base("Update failed: " + failedReason, innerException)
        {
            FailedReason = failedReason;
        }

        public UpdaterError FailedReason { get; }
    }

    public enum Operation
    {
        None,
        Checking,
        Downloading,
        Installing,
    }

    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(OperationStatus currentDownloadStatus, string receivBytesPerSecondString)
        {
            CurrentDownloadStatus = currentDownloadStatus;
            ReceivBytesPerSecondString = receivBytesPerSecondString;
        }

        public OperationStatus CurrentDownloadStatus { get; }

        public string ReceivBytesPerSecondString { get; }
    }

    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int progressPercentage)
        {
            ProgressPercentage = progressPercentage;
        }

        public int ProgressPercentage { get; }
    }

    public class DownloadProgressEventArgs : ProgressEventArgs
    {
        public DownloadProgressEventArgs(int progressPercentage, long bytesReceived)
            : base(progressPercentage)
        {
            BytesReceived = bytesReceived;
        }

        public long BytesReceived { get; }
    }

    public class FileExtractEventArgs : EventArgs
    {
        public FileExtractEventArgs(OperationStatus status)
        {
            Status = status;
        }

        public OperationStatus Status { get; }
    }
}
