/*
 * Tests the licence store DataStore: its fallback when no store is saved and the licence service
 * is down or refuses, how the product state follows the trial clock, that a key which does not
 * verify changes nothing, and how a skipped version and the reminder delay are decided. FreshStore
 * and TrialStore build the starting stores, and the tests then change the config object that
 * Storage returns and expect the same DataStore to see it. Several tests build a second DataStore
 * to read back what the first saved, so the saved store is shared between tests and is removed
 * first wherever one must not exist.
 */
using System;
using System.Security.Cryptography;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using TALDANEX.TALDANEXClient.ClientStorage;
using TALDANEX.TALDANEXClient.UIHelper;
using Xunit;
using Ws = Client.TaldanexWebService;
using static Tests.Client.ClientTestSupport;

namespace Tests.Client
{
    /// <summary>
    /// The licence store of part 002 (DataStore) and the rules it rests on.
    /// </summary>
    public class DataStoreTests
    {
        /// <summary>
        /// The expected values for product name, dev token, trial length and reminder delay all
        /// come from these default client settings.
        /// </summary>
        private static global::Client.Properties.Settings Settings
        {
            get { return global::Client.Properties.Settings.Default; }
        }

        /// <summary>
        /// A DataStore made on a first run while the licence service is down: the local default.
        /// </summary>
        private static DataStore FreshStore()
        {
            // Removing the saved store first forces the constructor to build a new one instead of
            // loading the last test's store.
            RemoveStore();
            using (ServiceDown())
            {
                return new DataStore(new Form());
            }
        }

        /// <summary>
        /// A fresh store turned, in memory, into one a server had sent: a trial level and a paid
        /// level, the trial key stored, and a public key (of a throw-away key pair).
        /// </summary>
        private static DataStore TrialStore()
        {
            DataStore dataStore = FreshStore();
            Ws.ClientAppConfig config = Storage(dataStore);
            Ws.LicenseLevelsPrice trial = new Ws.LicenseLevelsPrice();
            trial.LicenseLevel = "Trial";
            trial.IsTrialLicensekey = true;
            Ws.LicenseLevelsPrice paid = new Ws.LicenseLevelsPrice();
            paid.LicenseLevelID = 2;
            paid.LicenseLevel = "Professional";
            config.LicenseLevelPrices = new Ws.LicenseLevelsPrice[] { trial, paid };
            // The local default has RefreshDataStore set (see ServiceUpRefuses…), so clearing it
            // here is what makes this store differ from that default.
            config.DataStoreSettings.RefreshDataStore = false;
            config.DataStoreSettings.LicenseLevel = "Trial";
            config.DataStoreSettings.RegistrationKey = "Trial";
            // The provider, and with it the private half, is disposed at the end of the block, so
            // the test holds no key that matches ServerPublicKey.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
            {
                config.ServerPublicKey = Convert.ToBase64String(rsa.ExportParameters(false).Modulus);
            }
            return dataStore;
        }

        [Fact]
        public void ServiceDownNewStoreFallsBackToLocalDefaultAndKeepsPreferences()
        {
            RemoveStore();
            using (ServiceDown())
            {
                DataStore first = new DataStore(new Form());
                // A fresh local default starts with zero days elapsed and takes its name and token
                // from the settings.
                Assert.Equal(Ws.ProductState.NoDataStore, first.GetProductState);
                Assert.Equal(0, first.DaysElapsedSinceInstall);
                Assert.Equal(Settings.ProductName, first.ProductName);
                Assert.Equal(Settings.DevToken, first.Devtoken);
                Assert.NotNull(first.PaymentSettings);
                Assert.False(first.UploadLogFile || first.EnableLogging || first.UserRegistered);

                first.UploadLogFile = true;
                first.EnableLogging = true;
                first.UserRegistered = true;

                // `second` is a new DataStore built while the service is still down, so it can
                // only see these flags if the setters on `first` saved them.
                DataStore second = new DataStore(new Form());
                Assert.True(second.UploadLogFile);
                Assert.True(second.EnableLogging);
                Assert.True(second.UserRegistered);
                Assert.Equal(Ws.ProductState.NoDataStore, second.GetProductState);
            }
        }

        [Fact]
        public void ServiceUpRefusesTheConfigurationAndStoreFallsBackToLocalDefault()
        {
            Form form = new Form();
            DataStoreInfo info = new DataStoreInfo(Settings.DevToken, Settings.ProductName, "CPU__MAC", DateTime.Now, form);
            // Contacting the service directly proves it is up and answers with a SoapException
            // refusal. The constructor below must turn that refusal into the same local default as
            // an unreachable service.
            SoapException refusal = Assert.Throws<SoapException>(() => new Serverprocessing(info).ContactServerForDefaultStorage(info));
            Assert.Contains("issues no licence configuration", refusal.Message);

            RemoveStore();
            DataStore dataStore = new DataStore(form);
            Assert.Equal(Ws.ProductState.NoDataStore, dataStore.GetProductState);
            Assert.True(Storage(dataStore).DataStoreSettings.RefreshDataStore);
            Assert.Equal(Settings.TrialLength, Storage(dataStore).TrialLengthDays);
        }

        /// <summary>
        /// The trial clock: past TrialLengthDays, or with the clock set before StartDate, the
        /// local default reports ExpiredNoDataStore and a trial store ExpiredTrial.
        /// </summary>
        [Theory]
        [InlineData(false, 0, Ws.ProductState.Trial)]
        [InlineData(false, 1, Ws.ProductState.ExpiredTrial)]
        [InlineData(false, -1, Ws.ProductState.ExpiredTrial)]
        [InlineData(true, 1, Ws.ProductState.ExpiredNoDataStore)]
        [InlineData(true, -1, Ws.ProductState.ExpiredNoDataStore)]
        public void ProductStateFollowsTheTrialClock(bool localDefault, int daysPastTrial, Ws.ProductState expected)
        {
            DataStore dataStore = localDefault ? FreshStore() : TrialStore();
            Ws.ClientAppConfig config = Storage(dataStore);
            // daysPastTrial -1 puts StartDate a day ahead of the clock.
            int daysAgo = daysPastTrial < 0 ? -1 : daysPastTrial == 0 ? 0 : config.TrialLengthDays + daysPastTrial;
            // daysAgo example: with a TrialLengthDays of 30, daysPastTrial 1 sets StartDate 31
            // days back and 0 sets it to now. Only the trial store has a 0 case here.
            config.DataStoreSettings.StartDate = DateTime.Now.AddDays(-daysAgo);
            Assert.Equal(expected, dataStore.GetProductState);
        }

        [Fact]
        public void SetRegistrationKeyRefusesAKeyThatDoesNotVerify()
        {
            DataStore dataStore = TrialStore();
            // A snapshot of the saved store's bytes; an equal snapshot after the refusal shows
            // nothing was written.
            byte[] before = StoreBytes();
            // A made-up key of 128 bytes, the length of the 1024-bit modulus, that no private key
            // here ever produced.
            string madeUp = Convert.ToBase64String(new byte[128]);

            Assert.False(dataStore.SetRegistrationKey(madeUp, "Professional"));

            Assert.Equal(before, StoreBytes());
            Assert.Equal("Trial", Storage(dataStore).DataStoreSettings.RegistrationKey);
            // The refusal leaves the key, the level and the state at Trial in memory as well as on
            // disk.
            Assert.Equal("Trial", dataStore.GetLicenseLevel.LicenseLevel);
            Assert.Equal(Ws.ProductState.Trial, dataStore.GetProductState);
        }

        [Fact]
        public void SkipVersionUpgradeHonoursTheSkippedVersionAndTheDelay()
        {
            DataStore dataStore = FreshStore();
            // Stored with an upper-case V and asked with a lower-case one, so the match must not
            // depend on that letter's case.
            dataStore.VersionToSkip = "V2.0";
            Assert.True(dataStore.SkipVersionUpgrade("v2.0"));

            // Reminder delay of ProductVersionDaysToDelayReminder (7) days from the delay date.
            int delay = Settings.ProductVersionDaysToDelayReminder;
            // With a delay of 7, a delay date 6 days back is still inside the delay, so the
            // upgrade is skipped; 7 days back it is not.
            dataStore.VersionUpgradeDelayDate = DateTime.Now.AddDays(-(delay - 1));
            Assert.True(dataStore.SkipVersionUpgrade("3.0"));
            dataStore.VersionUpgradeDelayDate = DateTime.Now.AddDays(-delay);
            Assert.False(dataStore.SkipVersionUpgrade("3.0"));

            // A store without a sane delay gets the setting back, saved.
            Storage(dataStore).VersionDaysToDelayReminder = 0;
            // A delay of 0 counts as not sane here: no skip, and the setting's value is put back
            // and saved, which the reread below shows.
            Assert.False(dataStore.SkipVersionUpgrade("3.0"));
            using (ServiceDown())
            {
                // The reread is built with the service down, so it loads the saved store and does
                // not take a new default.
                DataStore reread = new DataStore(new Form());
                Assert.Equal(delay, Storage(reread).VersionDaysToDelayReminder);
                Assert.Equal("V2.0", reread.VersionToSkip);
            }
        }
    }
}
