using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Security.Policy;
using TALDANEX.TALDANEXClient.ClientStorage;
using Ws = Client.TaldanexWebService;

namespace Tests.Client
{
    /// <summary>
    /// What the part 002 tests share: the licence store of this user, the stand-in's URL and
    /// store folder.
    /// </summary>
    internal static class ClientTestSupport
    {
        internal const string UrlSetting = "Client_TaldanexWebService_TaldanexWebService";

        /// <summary>
        /// Points the library at a closed port until disposed (the licence service is down).
        /// </summary>
        internal static IDisposable ServiceDown()
        {
            return new UrlOverride("http://127.0.0.1:1/TaldanexWebService.asmx");
        }

        /// <summary>
        /// Deletes DataStore.dat from the isolated store DataStore uses (user, domain and the
        /// library's assembly), so the next DataStore starts as on a first run.
        /// </summary>
        internal static void RemoveStore()
        {
            using (IsolatedStorageFile store = Store())
            {
                if (store.GetFileNames("DataStore.dat").Length > 0)
                    store.DeleteFile("DataStore.dat");
            }
        }

        /// <summary>
        /// DataStore.dat as it is on disk (encrypted).
        /// </summary>
        internal static byte[] StoreBytes()
        {
            using (IsolatedStorageFile store = Store())
            using (IsolatedStorageFileStream file = new IsolatedStorageFileStream("DataStore.dat", FileMode.Open, FileAccess.Read, store))
            using (MemoryStream copy = new MemoryStream())
            {
                file.CopyTo(copy);
                return copy.ToArray();
            }
        }

        private static IsolatedStorageFile Store()
        {
            return IsolatedStorageFile.GetStore(
                IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                AppDomain.CurrentDomain.Evidence, typeof(Url), typeof(DataStore).Assembly.Evidence, typeof(Url));
        }

        /// <summary>
        /// The configuration a DataStore holds in memory.
        /// </summary>
        internal static Ws.ClientAppConfig Storage(DataStore dataStore)
        {
            return (Ws.ClientAppConfig)typeof(DataStore).GetField("m_storage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dataStore);
        }

        internal static string StubFolder(string kind)
        {
            string store = Environment.GetEnvironmentVariable("STUB_STORE") ?? Path.GetTempPath();
            return Path.Combine(Path.Combine(store, "TaldanexWebService"), kind);
        }

        private class UrlOverride : IDisposable
        {
            private readonly object _saved;

            public UrlOverride(string url)
            {
                _saved = global::Client.Properties.Settings.Default[UrlSetting];
                global::Client.Properties.Settings.Default[UrlSetting] = url;
            }

            public void Dispose()
            {
                global::Client.Properties.Settings.Default[UrlSetting] = _saved;
            }
        }
    }
}
