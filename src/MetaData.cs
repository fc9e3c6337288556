/*
 * Holds system metadata, turning version strings into System.Version and keeping license, settings
 * and binary storage details as given.
 */
using System;

namespace Renraro.Model
{
    public class MetaData
    {
        public Version DatabaseVersion { get; set; }
        public Version MinimumRequiredVersion { get; set; }
        public Guid SystemIdentity { get; set; }
        public string License { get; set; }
        public string Settings { get; set; }
        public int BinaryStorage { get; set; }
        public string BinaryStorageServer { get; set; }
        public Guid? BinaryStorageAPIKey { get; set; }

        /// <summary>
        /// databaseVersion must be a valid version string such as "2.1.0". new Version throws on
        /// null or badly formed text.
        /// </summary>
        public MetaData(string databaseVersion, string minimumRequiredVersion, Guid systemIdentity, string license, string settings, int binaryStorage, string binaryStorageServer, Guid? binaryStorageAPIKey)
        {
            DatabaseVersion = new Version(databaseVersion);
            // Only the minimum version may be null; it then stays null and is not parsed.
            MinimumRequiredVersion = minimumRequiredVersion == null ? null : new Version(minimumRequiredVersion);
            SystemIdentity = systemIdentity;
            License = license;
            Settings = settings;
            BinaryStorage = binaryStorage;
            BinaryStorageServer = binaryStorageServer;
            BinaryStorageAPIKey = binaryStorageAPIKey;
        }
    }
}
