// Stand-in for the TALDANEX licence web service that the client library of part 002 calls.
// Licence operations always refuse; crash reports, log chunks and registrations are stored under
// $STUB_STORE/TaldanexWebService and answered with real ids.
using System;
using System.IO;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Stubs.Services
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class TaldanexWebService : WebService
    {
        private static readonly object storeLock = new object();

        private const string Refusal = "This licence service issues no licence configuration and no licence key.";

        [WebMethod]
        public ClientAppConfig GetClientAppConfig(string devToken, string productName, string uniqueMachineID, DateTime startDateTime)
        {
            throw new SoapException(Refusal, SoapException.ClientFaultCode);
        }

        [WebMethod]
        public ClientAppConfig GetClientAppConfig_V2(string devToken, string productName, string uniqueMachineID, DateTime startDateTime, string productVersion)
        {
            throw new SoapException(Refusal, SoapException.ClientFaultCode);
        }

        /// <summary>
        /// Answers the signed registration key for an activation key or invoice, and its licence
        /// level; an empty key means the invoice is not processed yet (the client polls again).
        /// </summary>
        [WebMethod]
        public string GetLicense(string devToken, string productName, string uniqueMachineID, string invoice, out string licenseLevel)
        {
            throw new SoapException("The activation key or invoice \"" + invoice + "\" is not valid for " + productName + ".", SoapException.ClientFaultCode);
        }

        [WebMethod]
        public SubmitExceptionResult SubmitException(string message, string source, string stackTrace, string methodName, string productName, string devToken, string uniqueMachineID)
        {
            return StoreException(message, source, stackTrace, methodName, productName, devToken, uniqueMachineID, null, null);
        }

        [WebMethod]
        public SubmitExceptionResult SubmitException_V2(string message, string source, string stackTrace, string methodName, string productName, string devToken, string uniqueMachineID, string licenseLevel)
        {
            return StoreException(message, source, stackTrace, methodName, productName, devToken, uniqueMachineID, licenseLevel, null);
        }

        [WebMethod]
        public SubmitExceptionResult SubmitException_V3(string message, string source, string stackTrace, string methodName, string productName, string devToken, string uniqueMachineID, string licenseLevel, string blob)
        {
            return StoreException(message, source, stackTrace, methodName, productName, devToken, uniqueMachineID, licenseLevel, blob);
        }

        /// <summary>
        /// Appends one chunk to a log. logID 0 starts a new log (linked to the report exceptionID,
        /// or standalone when it is -1); the answer is the log's id, to be sent with later chunks.
        /// </summary>
        [WebMethod]
        public int SubmitLogFile(int exceptionID, int logID, string logData)
        {
            lock (storeLock)
            {
                string logs = Folder("Logs");
                if (logID <= 0)
                {
                    logID = NextId(logs, ".log");
                    string report = Path.Combine(Folder("Exceptions"), exceptionID + ".txt");
                    if (File.Exists(report))
                        File.AppendAllText(report, "LogID: " + logID + Environment.NewLine);
                }
                File.AppendAllText(Path.Combine(logs, logID + ".log"), logData ?? "");
                return logID;
            }
        }

        [WebMethod]
        public RegisterUserResult RegisterUser(string productName, string licenseLevel, string email, string firstName, string lastName, string devToken, string uniqueMachineID)
        {
            return RegisterUser_V2(productName, licenseLevel, email, firstName, lastName, devToken, null, null, null, null, null, uniqueMachineID);
        }

        [WebMethod]
        public RegisterUserResult RegisterUser_V2(string productName, string licenseLevel, string email, string firstName, string lastName, string devToken, string address, string city, string state, string zipcode, string phone, string uniqueMachineID)
        {
            int id = Store("Registrations",
                "ProductName", productName, "LicenseLevel", licenseLevel, "Email", email, "FirstName", firstName,
                "LastName", lastName, "DevToken", devToken, "Address", address, "City", city, "State", state,
                "Zipcode", zipcode, "Phone", phone, "UniqueMachineID", uniqueMachineID);
            RegisterUserResult result = new RegisterUserResult();
            result.Success = true;
            result.Message = "Thank you for registering " + productName + ", " + firstName + ". Your registration number is " + id + ".";
            return result;
        }

        private SubmitExceptionResult StoreException(string message, string source, string stackTrace, string methodName, string productName, string devToken, string uniqueMachineID, string licenseLevel, string blob)
        {
            SubmitExceptionResult result = new SubmitExceptionResult();
            result.ExceptionID = Store("Exceptions",
                "Message", message, "Source", source, "StackTrace", stackTrace, "MethodName", methodName,
                "ProductName", productName, "DevToken", devToken, "UniqueMachineID", uniqueMachineID,
                "LicenseLevel", licenseLevel, "Blob", blob);
            result.Message = "Thank you. Your error report was received as report number " + result.ExceptionID + ".";
            return result;
        }

        /// <summary>
        /// Writes "Name: value" lines to a new numbered file of the folder and answers its number.
        /// </summary>
        private static int Store(string kind, params string[] namesAndValues)
        {
            StringBuilder text = new StringBuilder();
            text.Append("Received: ").Append(DateTime.Now.ToString("s")).AppendLine();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                text.Append(namesAndValues[i]).Append(": ").Append(namesAndValues[i + 1]).AppendLine();
            lock (storeLock)
            {
                string folder = Folder(kind);
                int id = NextId(folder, ".txt");
                File.WriteAllText(Path.Combine(folder, id + ".txt"), text.ToString());
                return id;
            }
        }

        private static string Folder(string kind)
        {
            string store = Environment.GetEnvironmentVariable("STUB_STORE") ?? Path.GetTempPath();
            string folder = Path.Combine(Path.Combine(store, "TaldanexWebService"), kind);
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static int NextId(string folder, string extension)
        {
            int last = 0;
            foreach (string file in Directory.GetFiles(folder, "*" + extension))
            {
                int id;
                if (int.TryParse(Path.GetFileNameWithoutExtension(file), out id) && id > last)
                    last = id;
            }
            return last + 1;
        }
    }

    public class SubmitExceptionResult
    {
        public int ExceptionID;
        public string Message;
    }

    public class RegisterUserResult
    {
        public bool Success;
        public string Message;
    }

    /// <summary>
    /// The licence configuration of one product installation, as the client library stores it.
    /// </summary>
    public class ClientAppConfig
    {
        public LicenseLevelsPrice[] LicenseLevelPrices;
        public double AbortTimerLength;
        public double PollingTimerLength;
        public int BuyNowMaxNumPoll;
        public int ActivateNowMaxNumPoll;
        public PaymentSettings PaymentSettings;
        public string DevToken;
        public string ProductName;
        public DataStore DataStoreSettings;
        public int TrialLengthDays;
        public string ServerPublicKey;
        public int VersionDaysToDelayReminder;
    }

    /// <summary>
    /// The per-machine licence record.
    /// </summary>
    public class DataStore
    {
        public string LicenseLevel;
        public string RegistrationKey;
        public string UniqueMachineID;
        public bool RefreshDataStore;
        public DateTime StartDate;
        public DateTime DateTime;
        public int NumberOfTrialDaysElapsed;
        public DateTime VersionUpgradeDelayDate;
        public string VersionToSkip;
        public bool UploadLogFile;
        public bool EnableLogging;
        public bool UserInfoRegistered;
    }

    public class LicenseLevelsPrice
    {
        public int LicenseLevelID;
        public string LicenseLevel;
        public bool IsTrialLicensekey;
    }

    public class PaymentSettings
    {
    }
}
