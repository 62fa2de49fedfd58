using System;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Management;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using TALDANEX.TALDANEXClient.UIHelper;
using Client.TaldanexWebService;

namespace TALDANEX.TALDANEXClient.ClientStorage
{
    /// <summary>
    /// Module that encapsulates the logic to store the configuration values.
    /// </summary>
    public class DataStore : IDisposable
    {
        protected const string DATA_STORE_NAME = "DataStore.dat";
        private ClientAppConfig m_storage;
        /// <summary>
        /// This is opened and closed only within read.
        /// </summary>
        private System.IO.IsolatedStorage.IsolatedStorageFileStream isfs;
        /// <summary>
        ///  Member variable to track whether request for datastore succeeded.
        /// </summary>
        private bool m_fRequestForDataStoreFailed;
        /// <summary>
        /// Form reference needed on some web service calls to signal that user has to be forced to upgrade.
        /// </summary>
        private Form formRef;
        /// <summary>
        /// Client Event Handler for DataStore failure.
        /// </summary>
        private EventHandler<ProcessingFailedEvent> m_ehDataStoreFailed;
        public EventHandler<ProcessingFailedEvent> DataStoreFailed
        {
	        get { return m_ehDataStoreFailed; }
	        set { m_ehDataStoreFailed = value; }
        }        
        /// <summary>
        /// To Log the Data Store Module
        /// </summary>
        Logger logger = new Logger(Application.StartupPath, "ClientLog.txt");

        #region "Local Properties"
        /// <summary>
        /// Create the data store object either from the isolated storage or
        /// if it is a new datastore then contact the server to get a new datastore.
        /// </summary>
        /// <param name="form">Form provided by the client integrator, this is used to signal the user interface to exit.</param>
        public DataStore(Form form)
        {
            Logger.Log("DataStore : Constructor : Beginning");
            
            // This must be set before reading, because any server request built during the read
            // captures it in DataStoreInfo.
            formRef = form;
            m_storage = new ClientAppConfig();
            Logger.Log("DataStore : Constructor : ReadDataFromIsolatedStorage : Beginning");
            // Reading may call the web service and query WMI, so constructing a DataStore can
            // block. It can also throw DataStoreWriteException or
            // DataStoreUniqueMachineIDException.
            ReadDataFromIsolatedStorage();
            Logger.Log("DataStore : Constructor : ReadDataFromIsolatedStorage : Completed");

            Logger.Log("DataStore : Constructor : Completed");
        }
        /// <summary>
        /// Get the license level from the Data store.
        /// </summary>
        public LicenseLevelsPrice[] AvailableLicenseLevels
        {
            get { return this.m_storage.LicenseLevelPrices; }
        }

        /// <summary>
        /// Get the duration of a timer before automatically aborting a failed activation.
        /// </summary>
        public double AbortTimerLength
        {
            get { return this.m_storage.AbortTimerLength; }
        }

        /// <summary>
        /// Get the polling interval for poling the sever for a EULA activation.
        /// </summary>
        public double PollingTimerLength
        {
            get { return this.m_storage.PollingTimerLength; }
        }

        /// <summary>
        /// Get the maximum number of polls allowed to process Invoice ( buy now )
        /// </summary>
        public int BuyNowMaxNumPoll
        {
            get { return this.m_storage.BuyNowMaxNumPoll; }
        }

        /// <summary>
        /// Get the PaymentSettings
        /// </summary>
        public PaymentSettings PaymentSettings
        {
            get { return this.m_storage.PaymentSettings; }
        }

        /// <summary>
        /// Get the maximum number of polls allowed to process product key. (Activate Now ).
        /// </summary>
        public int ActivateNowMaxNumPoll
        {
            get { return this.m_storage.ActivateNowMaxNumPoll; }
        }

        /// <summary>
        /// Get the Dev token for the product.
        /// </summary>
        public string Devtoken
        {
            get { return this.m_storage.DevToken; }
        }

        /// <summary>
        /// Get The product ID from the DataStore.
        /// </summary>
        public string ProductName
        {
            get { return this.m_storage.ProductName; }
        }

        /// <summary>
        /// Create and return the Unique machine ID.
        /// </summary>
        /// <returns>Unique machineID.</returns>
        public string UniqueMachineID
        {
            // This is recomputed from WMI on every read, and nothing is cached.
            get { return this.CreateUniqueMachineID(); }
        }

        /// <summary>
        /// Get a key ( currently a SHA1 hash ) using license level, product and client identity.
        /// </summary>
        /// <param name="licenseLevel">License Level.</param>
        /// <param name="product">name of product.</param>
        /// <returns>key.</returns>
        public string ClientInfo(string licenseLevel, string product, string clientIdentity)
        {
            Logger.Log("DataStore : ClientInfo : Beginning");
            string strHash;

            //We use the Unicode to UTF8 conversion methods to ensure
            //consistency of encoding regardless of the client machine
            System.Text.UnicodeEncoding objUniEncoding = new System.Text.UnicodeEncoding();
            SHA1CryptoServiceProvider objSHAProvider = new SHA1CryptoServiceProvider();
            byte[] byteToEncode;

            //Build the string to encrypt
            byteToEncode = objUniEncoding.GetBytes(licenseLevel + product + clientIdentity);

            //computing hash
            strHash = Convert.ToBase64String(objSHAProvider.ComputeHash(byteToEncode));
            objSHAProvider.Clear();

            Logger.Log("DataStore : ClientInfo : Complete");
            return strHash;
        }

        /// <summary>
        /// Set the registration key in the datastore. If this key is incorrect, we reset the registration keys and license level.
        /// </summary>
        /// <param name="registrationKey">Registration Key</param>       
        /// <returns>True is the registration for correct.</returns>
        public bool SetRegistrationKey(string registrationKey, string licenseLevel)
        {
            Logger.Log("DataStore : SetRegistrationKey : Beginning");

            Client.TaldanexWebService.DataStore datastore = this.m_storage.DataStoreSettings;
            // This must come before VerifyLicense, which accepts a signed key only when its level
            // equals the stored LicenseLevel. When the check fails, the new level stays set in
            // memory but nothing is written.
            this.m_storage.DataStoreSettings.LicenseLevel = licenseLevel;            
            if (VerifyLicense(registrationKey, licenseLevel, datastore.UniqueMachineID))
            {
                datastore.RegistrationKey = registrationKey;
                datastore.LicenseLevel = licenseLevel;                
                this.m_storage.DataStoreSettings = datastore;
                WriteDataToIsolatedStorage();
                Logger.Log("DataStore : SetRegistrationKey : Completed : True");                
                return true;
            }
            else
            {
                Logger.Log("DataStore : SetRegistrationKey : Completed : False");
                return false;
            }
        }

        /// <summary>
        /// Get the  Current license level.
        /// </summary>
        /// <returns>Name of license level</returns>
        public LicenseLevelsPrice GetLicenseLevel
        {
            get
            {
                Logger.Log("DataStore : GetLicenseLevel : Beginning");
                Client.TaldanexWebService.DataStore datastore;

                LicenseLevelsPrice ret = new LicenseLevelsPrice();
                ret.LicenseLevelID = 0;
                ret.LicenseLevel = "";

                // With no settings the result has ID 0 and an empty name, not the error text.
                if (m_storage.DataStoreSettings != null)
                {
                    datastore = this.m_storage.DataStoreSettings;
                }
                else
                {
                    Logger.Log("DataStore : GetLicenseLevel : DataStoreSettings was null");
                    return ret;

                }
                if (this.m_storage.LicenseLevelPrices != null )
                {
                    foreach (LicenseLevelsPrice lic in this.m_storage.LicenseLevelPrices)
                    {
                        // The first price level whose key verifies wins, so the order of
                        // LicenseLevelPrices decides the result if more than one passes. The
                        // machine ID stored in the datastore is used, not a fresh WMI reading.
                        if (VerifyLicense(datastore.RegistrationKey,lic.LicenseLevel, datastore.UniqueMachineID))
                        {
                            Logger.Log("DataStore : GetLicenseLevel : Completed : LicenseLevel = " + lic.LicenseLevel);                        
                            return lic;                        
                        }
                    }
                }
                // GetProductState compares against this exact text to report ProductState.Error,
                // so both places must change together.
                ret.LicenseLevel = "License Error";
                Logger.Log("DataStore : GetLicenseLevel : Error : LicenseLevel = " + ret.LicenseLevel);
                return ret;
            }
        }

        /// <summary>
        /// Check and return the status of the product.
        /// </summary>
        /// <returns>Status of the product.</returns>
        public ProductState GetProductState
        {
            get
            {
                Logger.Log("DataStore : GetProductState : Beginning");

                LicenseLevelsPrice trialLicenseLevel = new LicenseLevelsPrice();
                // This is checked first. While the store still needs a server refresh, the state
                // depends only on the trial clock and any stored license is ignored.
                if (this.m_storage.DataStoreSettings.RefreshDataStore)
                {
                    try
                    {
                        // With TrialLengthDays at 30, day 30 is still within the trial and day 31
                        // is expired, because the test is strictly greater than.
                        if (this.DaysElapsedSinceInstall > this.m_storage.TrialLengthDays)
                        {
                            Logger.Log("DataStore : GetProductState : ProductState.ExpiredNoDataStore");
                            return ProductState.ExpiredNoDataStore;
                        }
                        Logger.Log("DataStore : GetProductState : ProductState.NoDataStore");
                        return ProductState.NoDataStore;
                    }
                    catch (DataStoreChronologyException ex)
                    {
                        Logger.Log("DataStore : GetProductState : Exception - " + ex.Message);
                        return ProductState.ExpiredNoDataStore; //If the end time of the trial was violated, by setting the system clock backward, then the product trial has expired.
                    }
                }
                if (this.AvailableLicenseLevels != null)
                {
                    foreach (LicenseLevelsPrice lic in this.AvailableLicenseLevels)
                    {
                        if (lic.IsTrialLicensekey)
                        {
                            trialLicenseLevel = lic;
                            break;
                        }
                    }

                    // If no level is marked as trial, trialLicenseLevel stays a new
                    // LicenseLevelsPrice and its unset name is compared. GetLicenseLevel runs the
                    // key checks on every read, and it runs them again below for non-trial levels.
                    if (this.GetLicenseLevel.LicenseLevel == trialLicenseLevel.LicenseLevel)
                    {
                        try
                        {
                            if (this.DaysElapsedSinceInstall > this.m_storage.TrialLengthDays)
                            {
                                Logger.Log("DataStore : GetProductState : ProductState.ExpiredTrial");
                                return ProductState.ExpiredTrial;
                            }
                            Logger.Log("DataStore : GetProductState : ProductState.Trial");
                            return ProductState.Trial;
                        }
                        catch (DataStoreChronologyException ex)
                        {
                            Logger.Log("DataStore : GetProductState : Exception - " + ex.Message);
                            return ProductState.ExpiredTrial; //If the end time of the trial was violated, by setting the system clock backward, then the product trial has expired.
                        }
                    }
                    else //not trial license
                    {
                        if (GetLicenseLevel.LicenseLevel == "License Error")
                        {
                            Logger.Log("DataStore : GetProductState : ProductState.Error");
                            return ProductState.Error;                        
                        }
                        Logger.Log("DataStore : GetProductState : ProductState.Activated");
                        return ProductState.Activated;
                    }
                }
                else//Methindks there is a problem reading the datastore.
                {
                    // Without a price list, a failed server request reports NoDataStore. Otherwise
                    // the list is missing from a store that was obtained, and the result is Error.
                    if (m_fRequestForDataStoreFailed)
                    {
                        Logger.Log("DataStore : GetProductState : ProductState.NoDataStore");
                        return ProductState.NoDataStore;
                    }
                    else
                    {
                        Logger.Log("DataStore : GetProductState : ProductState.Error");
                        return ProductState.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the number of days elapsed since the trial of the product started.
        /// </summary>
        /// <returns>Number of days elapsed from Start date of trial.</returns>
        public int DaysElapsedSinceInstall
        {
            get
            {
                Logger.Log("DataStore : DaysElapsedSinceInstall : Beginning");
                Client.TaldanexWebService.DataStore ds1 = this.m_storage.DataStoreSettings;
                if (ds1 != null)
                {
                    // A clock set before StartDate throws DataStoreChronologyException, which
                    // GetProductState maps to an expired state.
                    if (DateTime.Now < ds1.StartDate)
                    {
                        Logger.Log("DataStore : DaysElapsedSinceInstall : Error : DataStoreChronologyException");
                        throw new DataStoreChronologyException("The current system timeis before the last known time stored in the isolated storage.");
                    }
                    // Days counts whole elapsed days, truncated. A start 10 days and 5 hours ago
                    // gives 10.
                    TimeSpan difference = DateTime.Now.Subtract(ds1.StartDate);
                    if (difference.Days < 0)
                    {
                        Logger.Log("DataStore : DaysElapsedSinceInstall : Error : DataStoreChronologyException");
                        throw new DataStoreChronologyException("The DataStore Start Date is set in the future. Either the System Time was set back, "
                                                        + "or even more weirder the date stored in the data storewas set in the future.");
                    }
                    Logger.Log("DataStore : DaysElapsedSinceInstall : Completed : difference.Day =" + difference.Days.ToString());
                    return difference.Days;
                }
                // This is -1 when there are no settings. For any non-negative TrialLengthDays it
                // never counts as past the trial.
                return -1;
            }
        }

        /// <summary>
        /// DateTime of when the upgrade began to be delayed.
        /// </summary>
        public DateTime VersionUpgradeDelayDate
        {
            // Both accessors require DataStoreSettings to be non-null. The setter saves the whole
            // store at once.
            get
            {
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                return ds.VersionUpgradeDelayDate;
            }
            set
            {
                Logger.Log("DataStore : VersionUpgradeDelayDate : Set : Value = " + value.ToString());
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                ds.VersionUpgradeDelayDate = value;
                WriteDataToIsolatedStorage();
            }
        }

        /// <summary>
        /// New Version to skip if the applciation does not want to be reminded of the same.
        /// </summary>
        public string VersionToSkip
        {
            // Both accessors require DataStoreSettings to be non-null. The setter saves the whole
            // store at once.
            get
            {
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                return ds.VersionToSkip;
            }
            set
            {
                Logger.Log("DataStore : VersionToSkip : Set : Value = " + value.ToString());
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                ds.VersionToSkip = value;
                WriteDataToIsolatedStorage();
            }
        }

        /// <summary>
        /// Determines whether to skip checking as to if user should be upgraded.
        /// 1. If user has opted not to be notified of this version.
        /// 2. If User has opted to be notified after n amount of days - make checks for this criteria.
        /// </summary>
        /// <param name="newVersion">New version which is to be skipped.</param>
        /// <returns>True if to skip or false for the qualifying criteria not met.</returns>
        public bool SkipVersionUpgrade(string newVersion)
        {
            Logger.Log("DataStore : SkipVersionUpgrade : Begin");
            Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
            // With VersionDaysToDelayReminder at 7 and a delay date 3 days ago, Days is 3 and the
            // reminder is skipped. From 7 whole days on it is shown.
            TimeSpan difference = DateTime.Now.Subtract(ds.VersionUpgradeDelayDate);
            Logger.Log("DataStore : SkipVersionUpgrade : Difference = : " + difference.ToString());

            // The comparison ignores case and never matches when either side is null.
            if ((ds.VersionToSkip != null && newVersion != null) && ds.VersionToSkip.ToLower() == newVersion.ToLower())
            {
                Logger.Log("DataStore : SkipVersionUpgrade : VersionSkipped : True");
                return true;
            }
            Logger.Log("DataStore : SkipVersionUpgrade : VersionDaysToDelayReminder : " + this.m_storage.VersionDaysToDelayReminder.ToString());
            // The value is replaced by the ProductVersionDaysToDelayReminder setting and saved at
            // once, so the replacement survives a restart.
            if (this.m_storage.VersionDaysToDelayReminder <= 0) //Corrupted datastore reset to sane value.
            {
                this.m_storage.VersionDaysToDelayReminder = Client.Properties.Settings.Default.ProductVersionDaysToDelayReminder;
                WriteDataToIsolatedStorage();
                Logger.Log("DataStore : SkipVersionUpgrade : VersionDaysToDelayReminder : Invalid Value : Reset to " + this.m_storage.VersionDaysToDelayReminder.ToString());
            }
            if (difference.Days < this.m_storage.VersionDaysToDelayReminder)
            {
                Logger.Log("DataStore : SkipVersionUpgrade : VersionDaysToDelayReminder Not Exceeded");
                return true;
            }
            Logger.Log("DataStore : SkipVersionUpgrade : False Returned");
            return false;
        }

        /// <summary>
        /// Remove the Datastore from isolated storage this is done usually to refresh the datastore.
        /// </summary>
        /// <returns>True on successfull remove action.</returns>
        public bool RefreshDataStore()
        {
            IsolatedStorageFile isoStore = null;
            // GetUserStoreForDomain opens the same user, domain and assembly scope that
            // ReadDataFromIsolatedStorage uses, so Remove deletes DataStore.dat along with
            // everything else in that store.
            isoStore = IsolatedStorageFile.GetUserStoreForDomain();
            try
            {
                isoStore.Remove();
                isoStore.Close();
                // With the file gone, the read takes the no-file path: it asks the server for a
                // new store, or builds the local default, and writes it. The method returns false
                // if removal, the rebuild or the write throws.
                ReadDataFromIsolatedStorage(); //This will fetch the datastore from the server.
                return true;
            }
            catch
            {
                isoStore.Close();
                return false;
            }
        }
        
        /// <summary>
        /// Activate a site licensekey using buy now.
        /// </summary>
        /// <param name="siteLicenseKey">License key including paymetn ID</param>
        /// <returns>Returns true if sitelicense key activation was successfull.</returns>
        public bool ActivateSiteLicense(string siteLicenseKey)
        {
            // This is the same as string.IsNullOrEmpty. The result only reports that a key was
            // given and that HandleProcessingInvoice returned. It does not reflect how the invoice
            // was processed.
            if (siteLicenseKey != "" && siteLicenseKey != null)
            {
                // A new Form is passed here rather than formRef.
                BuyNowHelper buyNowHelper = new BuyNowHelper(new Form());
                buyNowHelper.Invoice = siteLicenseKey;
                buyNowHelper.HandleProcessingInvoice();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Log file is uploaded if true (default) or not uploaded if false.
        /// </summary>
        public bool UploadLogFile
        {
            // The getter returns false when no settings exist, but the setter requires them and
            // saves immediately.
            get
            {
                Logger.Log("DataStore : UploadLogFile : Get : Beginning");
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                if (ds != null)
                {
                    Logger.Log("DataStore : UploadLogFile : Get : Completed : UploadLogFile = " + ds.UploadLogFile.ToString());
                    return ds.UploadLogFile;
                }
                else
                {
                    Logger.Log("DataStore : UploadLogFile : Get : datastore setting null : false");
                    return false;
                }  
            }

            set
            {
                Logger.Log("DataStore : UploadLogFile : Set : Beginning");
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                ds.UploadLogFile = value;
                this.m_storage.DataStoreSettings = ds;
                WriteDataToIsolatedStorage();
                Logger.Log("DataStore : UploadLogFile : Set : Completed");
            }
        }

        /// <summary>
        /// Enable logging
        /// </summary>
        public bool EnableLogging
        {
            get
            {
                Logger.Log("DataStore : EnableLogging : Get : Beginning");
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                if (ds != null)
                {
                    Logger.Log("DataStore : EnableLogging : Get : Completed : EnableLogging = " + ds.EnableLogging.ToString());
                    return ds.EnableLogging;
                }
                else
                {
                    Logger.Log("DataStore : EnableLogging : Get : datastore setting null : false");
                    return false;
                }
            }

            set
            {
                Logger.Log("DataStore : EnableLogging : Set : Beginning");
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                ds.EnableLogging = value;
                this.m_storage.DataStoreSettings = ds;
                WriteDataToIsolatedStorage();
                Logger.Log("DataStore : EnableLogging : Set : Completed");
            }
        }
        /// <summary>
        /// Set the user has registered or not already.
        /// </summary>
        public bool UserRegistered
        {
            get
            {
                Logger.Log("DataStore : UserRegistered : Get : Beginning");
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                if (ds != null)
                {
                    Logger.Log("DataStore : UserRegistered : Get : Completed : UserRegistered = " + ds.UserInfoRegistered.ToString());
                    return ds.UserInfoRegistered;
                }
                else
                {
                    Logger.Log("DataStore : UserRegistered : Get : datastore setting null : false");
                    return false;
                }
            }

            set
            {
                Logger.Log("DataStore : UserRegistered : Set : Beginning");
                Client.TaldanexWebService.DataStore ds = this.m_storage.DataStoreSettings;
                ds.UserInfoRegistered = value;
                this.m_storage.DataStoreSettings = ds;
                WriteDataToIsolatedStorage();
                Logger.Log("DataStore : UserRegistered : Set : Completed");
            }
        }
        #endregion

        #region "Local Methods"
        /// <summary>
        /// Verifies the registration key against the server public key for the given license level and machine.
        /// A trial license level is accepted when the registration key equals the trial license level name.
        /// </summary>
        /// <param name="registrationKey">The signed registration key.</param>
        /// <param name="licenseLevel">The license level to check.</param>
        /// <param name="uniqueMachineID">The unique machine ID.</param>
        /// <returns>True if the registration key is valid for the license level stored in the datastore.</returns>
        private bool VerifyLicense(string registrationKey, string licenseLevel, string uniqueMachineID)
        {
            foreach (LicenseLevelsPrice lic in this.m_storage.LicenseLevelPrices)
            {
                // Trial levels are accepted by name alone. The key must equal the level name and
                // the requested level, and no signature or machine ID is checked.
                if (lic.IsTrialLicensekey && lic.LicenseLevel == registrationKey && lic.LicenseLevel == licenseLevel)
                {
                    return true;
                }
            }
            // A bare Base64 modulus from the server is wrapped into the RSAKeyValue XML that
            // FromXmlString expects, with a fixed exponent. The wrapped value stays in m_storage
            // and is written with the next save.
            if (!m_storage.ServerPublicKey.StartsWith("<RSAKeyValue><Modulus>") && !m_storage.ServerPublicKey.EndsWith("</Exponent></RSAKeyValue>"))
            {
                m_storage.ServerPublicKey = "<RSAKeyValue><Modulus>" + m_storage.ServerPublicKey;
                m_storage.ServerPublicKey += "</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            }
            RSACryptoServiceProvider RSAemail = new RSACryptoServiceProvider();
            RSAemail.FromXmlString(m_storage.ServerPublicKey);

            // A key that is not Base64 makes FromBase64String throw FormatException, which neither
            // GetLicenseLevel nor SetRegistrationKey catches.
            byte[] signature = Convert.FromBase64String(registrationKey);

            // The expected hash is rebuilt from the level, the ProductGuid setting and the machine
            // ID, so a key verifies only for that exact triple. A valid signature for a level
            // other than the stored one still returns false.
            if (RSAemail.VerifyHash(Convert.FromBase64String(ClientInfo(licenseLevel, Client.Properties.Settings.Default.ProductGuid, uniqueMachineID)), CryptoConfig.MapNameToOID("SHA1"), signature))
            {
                if (licenseLevel == m_storage.DataStoreSettings.LicenseLevel)
                {
                    RSAemail.Clear();
                    return true;
                }
                else
                {
                    RSAemail.Clear();
                    return false;
                }
            }
            else
            {
                RSAemail.Clear();
                return false;
            }

        }
        /// <summary>
        /// Read the data from the isolated storage and parse it.
        /// </summary>
        protected void ReadDataFromIsolatedStorage()
        {
            IsolatedStorageFile isoStore;
            // User, Domain and Assembly is the scope GetUserStoreForDomain uses in read and
            // WriteDataToIsolatedStorage, so all three see the same file.
            isoStore = IsolatedStorageFile.GetStore(
                IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly,
                null,
                null);

            bool boolToCheck = false;
            // The name is passed as the search pattern, and the loop still requires an exact match
            // before the file counts as present.
            string[] strList = isoStore.GetFileNames(DataStore.DATA_STORE_NAME);
            foreach (string name in strList)
            {
                if (name == DataStore.DATA_STORE_NAME)
                {
                    boolToCheck = true;
                }
            }
            
            if (!boolToCheck)
            {                
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : No DataStore- Contacting Server");
                // With no stored file, the code fetches a store from the server, or builds the
                // local default, and saves it at once. The machine ID is read from WMI here.
                DataStoreInfo dataStoreInfo1 = new DataStoreInfo(Client.Properties.Settings.Default.DevToken, Client.Properties.Settings.Default.ProductName, this.CreateUniqueMachineID(), DateTime.Now, formRef);
                ContactServerForDefaultStorage(dataStoreInfo1);
                WriteDataToIsolatedStorage();
                return;
            }

            try
            {
                read();
                // The local default store sets this flag, so each later start retries the server
                // for as long as it stays set.
                if (m_storage.DataStoreSettings.RefreshDataStore)
                {
                    DataStoreInfo dataStoreInfo = new DataStoreInfo(Client.Properties.Settings.Default.DevToken, Client.Properties.Settings.Default.ProductName, this.CreateUniqueMachineID(), DateTime.Now, formRef);
                    ContactServerToRefreshStorage(dataStoreInfo);
                    WriteDataToIsolatedStorage();
                }
            }
            catch (Exception Ex)
            {
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : Error reading store : " + Ex.Message);
                DataStoreInfo dataStoreInfo = new DataStoreInfo(Client.Properties.Settings.Default.DevToken, Client.Properties.Settings.Default.ProductName, this.CreateUniqueMachineID(), DateTime.Now, formRef);
                ContactServerForDefaultStorage(dataStoreInfo);
                WriteDataToIsolatedStorage();
            }            
            
        }

        /// <summary>
        /// Contacts the server for the data store and creates a default config if it could not be retrieved.
        /// </summary>
        /// <param name="dataStoreInfo">datastoreinfo to contact server.</param>
        private void ContactServerForDefaultStorage(DataStoreInfo dataStoreInfo)
        {
            try
            {
                Serverprocessing sp = new Serverprocessing(dataStoreInfo);
                m_storage = sp.ContactServerForDefaultStorage(dataStoreInfo);
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : Data Store Successfully Retrieved from server");
            }
            catch (Exception serverEx)
            {
                // On failure m_storage keeps its earlier value. The local default below is built
                // only if that value has no DataStoreSettings.
                m_fRequestForDataStoreFailed = true;
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : Error retrieving Data Store from server : " + serverEx.Message);
            }
            // This also covers a server reply that arrives without settings.
            if (m_storage.DataStoreSettings == null)
            {
                ClientAppConfig config = new ClientAppConfig();
                config.AbortTimerLength = Client.Properties.Settings.Default.AbortTimerLength;
                config.ActivateNowMaxNumPoll = 1;
                config.BuyNowMaxNumPoll = Client.Properties.Settings.Default.MaxPollNum;

                Client.TaldanexWebService.DataStore ids = new Client.TaldanexWebService.DataStore();
                ids.DateTime = DateTime.Now;
                ids.NumberOfTrialDaysElapsed = 0;
                ids.StartDate = DateTime.Now;
                ids.UniqueMachineID = this.UniqueMachineID;
                ids.UserInfoRegistered = false;
                // The default keeps RefreshDataStore set, so GetProductState reports NoDataStore
                // or ExpiredNoDataStore counted from this local StartDate, and later starts try
                // the server again.
                ids.RefreshDataStore = true;
                config.DataStoreSettings = ids;
                config.DevToken = Client.Properties.Settings.Default.DevToken;
                PaymentSettings ipaym = new PaymentSettings();


                config.PaymentSettings = ipaym;
                config.PollingTimerLength = Client.Properties.Settings.Default.DefaultPollingInterval;
                config.ProductName = Client.Properties.Settings.Default.ProductName;
                config.ServerPublicKey = "";
                config.TrialLengthDays = Client.Properties.Settings.Default.TrialLength;
                config.VersionDaysToDelayReminder = Client.Properties.Settings.Default.ProductVersionDaysToDelayReminder;
                m_storage = config;
                m_fRequestForDataStoreFailed = true;
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : Initializing default datastore");//since we couldn't get a datastore from the server.
            }
        }

        /// <summary>
        /// Contact Server to refresh storage.
        /// </summary>
        /// <param name="dataStoreInfo">Datastore info to make request for.</param>
        private void ContactServerToRefreshStorage(DataStoreInfo dataStoreInfo)
        {
            Logger.Log("DataStore : ContactServerToRefreshStorage : Beginning");
            try
            {
                Serverprocessing sp = new Serverprocessing(dataStoreInfo);
                // On failure the stored copy stays in use with RefreshDataStore still set, and no
                // local default is built.
                m_storage = sp.ContactServerForDefaultStorage(dataStoreInfo);
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : Data Store Successfully Retrieved from server");

            }
            catch (Exception serverEx)
            {
                m_fRequestForDataStoreFailed = true;
                Logger.Log("DataStore : ReadDataFromIsolatedStorage : Error retrieving Data Store from server : " + serverEx.Message);
            }
            Logger.Log("DataStore : ContactServerToRefreshStorage : Completed");
        }

        private void read()
        {
            IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForDomain();
            DataProtector dpapi = new DataProtector(DataProtector.Store.USE_USER_STORE);
            try
            {
                isfs = new IsolatedStorageFileStream(DATA_STORE_NAME, System.IO.FileMode.Open, FileAccess.Read, isolatedStore);
            }
            catch
            {
                throw new DataStoreReadException("The inner exception was thrown while opening the islated storage file stream.");
            }

            try 
            {
                // Position advances with each ReadByte, so it doubles as the index, and the loop
                // ends after Length bytes.
                Byte[] buf = new Byte[isfs.Length];
                while (isfs.Position < isfs.Length)
                {
                    buf[isfs.Position] = (Byte)isfs.ReadByte();
                }
                // The file holds DataProtector output from WriteDataToIsolatedStorage. It must be
                // decrypted with the same user-store setting before the XML can be parsed.
                buf = dpapi.Decrypt(buf, null);
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buf);
                System.Xml.XmlTextReader r = new System.Xml.XmlTextReader(ms);
                // DTDs are refused, so the decrypted XML cannot bring in entity declarations.
                r.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(ClientAppConfig));                
                m_storage = (ClientAppConfig)s.Deserialize(r);
            }
            catch 
            {
                throw new DataStoreReadException("The inner exception was thrown while reading data from the isolated storage datastore.");
            }
            finally
            {
                // isfs is closed after every read, whether it succeeded or failed.
                isfs.Close();
            }
        }

        /// <summary>
        /// Write the data to the isolated storage.
        /// </summary>
        protected void WriteDataToIsolatedStorage()
        {
            try
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.Xml.Serialization.XmlSerializer s =
                    new System.Xml.Serialization.XmlSerializer(typeof(ClientAppConfig));

                // The whole ClientAppConfig is serialized, so every setter that saves rewrites the
                // complete store.
                s.Serialize(ms, m_storage);
                DataProtector dpapi = new DataProtector(DataProtector.Store.USE_USER_STORE);
                Byte[] buf = new Byte[ms.Length];
                buf = ms.GetBuffer();
                buf = dpapi.Encrypt(buf, null);
                IsolatedStorageFile isolatedStore = IsolatedStorageFile.GetUserStoreForDomain();
                // FileMode.Create truncates any existing file, so each save replaces the previous
                // one entirely.
                System.IO.IsolatedStorage.IsolatedStorageFileStream isFileStream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(DataStore.DATA_STORE_NAME, FileMode.Create, FileAccess.Write, isolatedStore);
                isFileStream.Write(buf, 0, buf.Length);
                isFileStream.Close();
            }
            catch
            {                
                // The original exception is not attached as the inner exception.
                throw new DataStoreWriteException("The inner exception was thrown while writing data to isolated storage.");
            }
        }

        /// <summary>
        /// Creates the unique machine ID for this product ( installation ).
        /// </summary>
        protected string CreateUniqueMachineID()
        {
            // The result is the ProcessorId of the first processor, two underscores, then the
            // first non-null MacAddress, in the form "ID__MAC". With no processor it starts with
            // "__", and with no adapter it ends there.
            string sCPUAddress;
            try
            {
                sCPUAddress = String.Empty;

                //The property to look up - CPU ID
                ManagementClass managClass = new ManagementClass("Win32_Processor");
                ManagementObjectCollection managCollec = managClass.GetInstances();
                foreach (ManagementObject managObj in managCollec)
                {
                    // A null ProcessorId throws here and surfaces as
                    // DataStoreUniqueMachineIDException.
                    sCPUAddress = managObj.Properties["ProcessorId"].Value.ToString();
                    break;
                }
                sCPUAddress += "__";
                ManagementClass managClass1 = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection managCollec1 = managClass1.GetInstances();
                // WMI enumeration order decides which adapter is used, and a change in it yields a
                // different ID. The license checks use the ID stored in the datastore, not this
                // fresh value.
                foreach (ManagementObject managObj in managCollec1)
                {
                    if(managObj["MacAddress"] != null)
                    {
                        sCPUAddress += managObj["MacAddress"];
                        break;
                    }
                }
                return sCPUAddress;
            }
            catch (Exception e)
            {
                throw new DataStoreUniqueMachineIDException("Error while calculating the unique machine ID.",e);
            }
        }
        #endregion

        #region "IDisposable Members"

        /// <summary>
        /// Nothing is held between calls, so Dispose only suppresses the finalizer.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        ~DataStore()
        {
            this.Dispose(false);
        }
        #endregion
    }
}
