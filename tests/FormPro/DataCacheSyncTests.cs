using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using PelvoRo;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// FormPro's table cache against the content stand-in (http://127.0.0.1:8731, started by
    /// run-tests.sh). App.config names the cache files relative to the working directory
    /// (data/...), so each test runs in a fresh working directory with an empty data folder: a new
    /// install.
    /// </summary>
    public class DataCacheSyncTests : IDisposable
    {
        private readonly string previousDirectory = Environment.CurrentDirectory;
        private readonly string workDirectory = Path.Combine(Path.GetTempPath(), "formpro-cache-" + Guid.NewGuid().ToString("N"));
        private readonly TableUpdateManager tManage = new TableUpdateManager();

        /// <summary>The stand-in's data set, as the service host laid it out next to the site.</summary>
        internal static readonly string SiteData = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(DataCacheSyncTests).Assembly.Location), "..", "ServiceHost", "site-8731", "App_Data"));

        public DataCacheSyncTests()
        {
            // FormProRun sets the configuration up for FormPro's code under the test runner.
            RuntimeHelpers.RunClassConstructor(typeof(FormProRun).TypeHandle);
            Directory.CreateDirectory(Path.Combine(workDirectory, "data"));
            Environment.CurrentDirectory = workDirectory;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(workDirectory, true);
        }

        [Fact]
        public void StartUpSync_WritesEveryTableFromTheService_AndASecondRunDownloadsNothing()
        {
            // StartUp_Load: every group request begins with EnsureVitalLocalFilesIntegrity, which
            // fetches the version tables (group 0) and the common tables (group 1).
            Assert.Equal(1, DataCache.EnsureVitalLocalFilesIntegrity(true, false));
            Assert.True(DataCache.CheckExistanceOfLocalFiles(ref tManage.tmArrayList, 0));
            Assert.True(DataCache.CheckExistanceOfLocalFiles(ref tManage.tmArrayList, 1));
            Assert.False(DataCache.CheckExistanceOfLocalFiles(ref tManage.tmArrayList, 2));
            Assert.Equal(1, DataCache.DataBaseSyncState());

            // Groups 2 and 3 are missing, so their requests start the worker, and the next request
            // writes what it fetched.
            SyncGroup(2);
            SyncGroup(3);

            foreach (string table in AllTables())
                AssertCachedFromService(table);
            Assert.Equal(3, DataCache.GetDocumentMasterCategories().Count);

            Dictionary<string, byte[]> firstRun = AllTables().ToDictionary(t => t, t => File.ReadAllBytes(CacheFile(t)));

            // Second start against the same data version: nothing is out of date, nothing is fetched.
            Assert.Equal(1, DataCache.EnsureVitalLocalFilesIntegrity(true, false));
            Assert.Equal(1, DataCache.DataBaseSyncState());
            for (int group = 1; group <= 3; group++)
            {
                Assert.False(DataCache.IsOutOfDateTableGroup(ref tManage.tmArrayList, group));
                Assert.True(DataCache.IsLocalDataVersionTableSyncCurrent(ref tManage.tmArrayList, group));
            }
            foreach (string table in AllTables())
                Assert.Equal(firstRun[table], File.ReadAllBytes(CacheFile(table)));
        }

        [Fact]
        public void DataBaseSyncState_AfterTheServiceDataVersionChanges_ReportsOutdatedAndResyncs()
        {
            Assert.Equal(1, DataCache.EnsureVitalLocalFilesIntegrity(true, false));
            int version = LocalDataVersion();

            string versionFile = Path.Combine(SiteData, "calsarixDatabaseVersion.xml");
            string original = File.ReadAllText(versionFile);
            try
            {
                File.WriteAllText(versionFile, original.Replace("version=\"" + version + "\"", "version=\"" + (version + 1) + "\""));

                Assert.Equal(2, DataCache.DataBaseSyncState());
                Assert.Equal(version + 1, LocalDataVersion());
                // The group was synced at the old version, so its request syncs it again.
                Assert.False(DataCache.IsLocalDataVersionTableSyncCurrent(ref tManage.tmArrayList, 1));

                SyncGroup(1);
                Assert.True(DataCache.IsLocalDataVersionTableSyncCurrent(ref tManage.tmArrayList, 1));
                Assert.Equal(1, DataCache.DataBaseSyncState());
            }
            finally
            {
                File.WriteAllText(versionFile, original);
            }
        }

        [Fact]
        public void Offline_NewInstallCannotStart_AndCachedInstallCarriesOn()
        {
            PelvoRo.Properties.Settings settings = PelvoRo.Properties.Settings.Default;
            string url = settings.PelvoRo_localhost_webservice_WebServices;
            try
            {
                settings["PelvoRo_localhost_webservice_WebServices"] = "http://127.0.0.1:1/CALSARIXFormsWebservice.asmx";
                // 4 makes AccessTableVersionRequest throw: no data and no service.
                Assert.Equal(4, DataCache.EnsureVitalLocalFilesIntegrity(true, false));
                Assert.Equal(0, DataCache.DataBaseSyncState());
                Assert.False(File.Exists(CacheFile("calsarixDatabaseVersion")));

                settings["PelvoRo_localhost_webservice_WebServices"] = url;
                Assert.Equal(1, DataCache.EnsureVitalLocalFilesIntegrity(true, false));

                settings["PelvoRo_localhost_webservice_WebServices"] = "http://127.0.0.1:1/CALSARIXFormsWebservice.asmx";
                // 3: timeout with the local files present; the cached data stays usable.
                Assert.Equal(3, DataCache.EnsureVitalLocalFilesIntegrity(true, false));
                Assert.Equal(0, DataCache.DataBaseSyncState());
                Assert.Equal(3, DataCache.GetDocumentMasterCategories().Count);
            }
            finally
            {
                settings["PelvoRo_localhost_webservice_WebServices"] = url;
            }
        }

        [Fact]
        public void GetLocalLicenseHash_NewInstall_SavesTheUnknownTrialDefaults()
        {
            Hashtable defaults = DataCache.GetLocalLicenseHash();
            Assert.Equal(CommonData.CONST_BLANK_REGCODE, defaults["RegCode"]);
            Assert.Equal((int)EU.C.UserStates.Unknown, defaults["UserState"]);
            Assert.Equal(0, defaults["NumTrials"]);
            Assert.Equal(LicenseData.defaultAppVersion, defaults["appVersion"]);
            Assert.True(File.Exists(CacheFile("calsarixLLocalData")));

            // Read back from the saved file.
            Hashtable saved = DataCache.GetLocalLicenseHash();
            Assert.Equal(LicenseData.trialDefaultCode, saved["RegCode"]);
            Assert.Equal("4", saved["UserState"]);
            Assert.Equal("0", saved["NumTrials"]);
            Assert.Equal("0.0.0.1", saved["appVersion"]);

            // StartUp_Load's first call rewrites the file with the running version.
            DataCache.SaveCurrentAppVersion();
            Hashtable current = DataCache.GetLocalLicenseHash();
            // Application.ProductVersion names the calling assembly's version: here FormPro's.
            Assert.Equal(typeof(DataCache).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, current["appVersion"]);
            Assert.Equal(LicenseData.trialDefaultCode, current["RegCode"]);
            Assert.Equal("4", current["UserState"]);
        }

        [Fact]
        public void ValidateAndPullServerRegData_RefusedByTheService_SavesNoServerLicence()
        {
            Assert.False(DataCache.ValidateAndPullServerRegData("R20261215ABCD"));
            Assert.False(DataCache.ValidateAndPullServerRegData(CommonData.CONST_BLANK_REGCODE));
            Assert.False(File.Exists(CacheFile("calsarixLServerData")));
            Assert.Empty(DataCache.GetServerLicenseHash());
        }

        /// <summary>
        /// A table sent with its checksum (the MD5 of its XML, in the extended property
        /// "Checksum") is saved when the two agree, and refused when they do not.
        /// </summary>
        [Fact]
        public void EncryptFile_ATableWithItsChecksumIsSaved_AMismatchIsRefused()
        {
            DataSet table = new DataSet();
            table.Tables.Add("results").Columns.Add("ID");
            table.Tables[0].Rows.Add("1");
            MemoryStream xml = new MemoryStream();
            table.WriteXml(xml);
            table.ExtendedProperties["Checksum"] = Convert.ToBase64String(MD5.Create().ComputeHash(xml.ToArray()));

            DataCache.EncryptFile(CacheFile("calsarixNews"), table);
            Assert.Equal("1", DataCache.DecryptFile(CacheFile("calsarixNews")).CreateNavigator().SelectSingleNode("//ID").Value);

            table.Tables[0].Rows.Add("2");
            Assert.Throws<Exception>(() => DataCache.EncryptFile(CacheFile("calsarixNews"), table));
        }

        /// <summary>
        /// What a group request does when the group is missing or out of date: the worker fetches
        /// the tables into the overwrite DataSet (bw_*_DoWork), and the next request for the group
        /// writes them to the files (AccessTableVersionRequest's overwrite pass).
        /// </summary>
        private void SyncGroup(int group)
        {
            Assert.Equal(1, DataCache.processTableVersionsGroup(true, 2, ref tManage.dsOverWriteDataSet, ref tManage.tmArrayList, group));
            Assert.True(DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, group, ref tManage.dsOverWriteDataSet));
            foreach (string table in (string[])tManage.tmArrayList[group])
            {
                DataSet unused = new DataSet();
                DataCache.AccessDataVersionOptions(ref tManage.dsOverWriteDataSet, table, 0, ref unused);
            }
            Assert.False(DataCache.ContainsNeededTableOverwrite(ref tManage.tmArrayList, group, ref tManage.dsOverWriteDataSet));
        }

        /// <summary>
        /// The cache file holds the service's rows: the first column's values, in order, are those
        /// of the stand-in's data file.
        /// </summary>
        private static void AssertCachedFromService(string table)
        {
            XmlDocument source = new XmlDocument();
            source.Load(Path.Combine(SiteData, table + ".xml"));
            XmlNodeList rows = source.DocumentElement.SelectNodes("results");
            Assert.True(rows.Count > 0, table);
            string column = rows[0].Attributes[0].Name;

            XPathNodeIterator cached = DataCache.DecryptFile(CacheFile(table)).CreateNavigator().Select("//" + column);
            List<string> values = new List<string>();
            while (cached.MoveNext())
                values.Add(cached.Current.Value);
            Assert.Equal(rows.Cast<XmlNode>().Select(r => r.Attributes[0].Value), values);
        }

        private static int LocalDataVersion()
        {
            return int.Parse(DataCache.DecryptFile(CacheFile("calsarixDatabaseVersion")).CreateNavigator().SelectSingleNode("//version").Value);
        }

        private IEnumerable<string> AllTables()
        {
            return tManage.tmArrayList.Cast<string[]>().SelectMany(g => g);
        }

        private static string CacheFile(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
