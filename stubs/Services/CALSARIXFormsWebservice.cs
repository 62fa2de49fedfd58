// Stand-in for FormPro's content web service (CALSARIXFormsWebservice.asmx, proxy WebServices).
// Serves each content table as a DataSet from the small data set in App_Data (one file per table,
// re-read on every call), answers IsCacheCurrent from that data's version, stores error reports under
// $STUB_STORE/CALSARIXFormsWebservice and refuses every registration code.
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Services;

namespace Stubs.Services
{
    [WebService(Name = "WebServices", Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class CALSARIXFormsWebservice : WebService
    {
        private static readonly object storeLock = new object();

        [WebMethod]
        public DataSet Get_calsarixDataTableVersions(string webserviceKey) { return Table("calsarixDataTableVersions"); }

        [WebMethod]
        public DataSet Get_calsarixDatabaseVersion(string webserviceKey) { return Table("calsarixDatabaseVersion"); }

        [WebMethod]
        public DataSet Get_calsarixMasterDocuments(string webserviceKey) { return Table("calsarixMasterDocuments"); }

        [WebMethod]
        public DataSet Get_calsarixMasterDocumentProperties(string webserviceKey) { return Table("calsarixMasterDocumentProperties"); }

        [WebMethod]
        public DataSet Get_calsarixMasterDocumentTextSnippets(string webserviceKey) { return Table("calsarixMasterDocumentTextSnippets"); }

        [WebMethod]
        public DataSet Get_calsarixChildDocuments(string webserviceKey) { return Table("calsarixChildDocuments"); }

        [WebMethod]
        public DataSet Get_calsarixChildDocumentProperties(string webserviceKey) { return Table("calsarixChildDocumentProperties"); }

        [WebMethod]
        public DataSet Get_calsarixChildDocumentTextSnippets(string webserviceKey) { return Table("calsarixChildDocumentTextSnippets"); }

        [WebMethod]
        public DataSet Get_calsarixBibliography(string webserviceKey) { return Table("calsarixBibliography"); }

        [WebMethod]
        public DataSet Get_calsarixBibliographyTypes(string webserviceKey) { return Table("calsarixBibliographyTypes"); }

        [WebMethod]
        public DataSet Get_calsarixProviderTypes(string webserviceKey) { return Table("calsarixProviderTypes"); }

        [WebMethod]
        public DataSet Get_calsarixDocumentMasterCategories(string webserviceKey) { return Table("calsarixDocumentMasterCategories"); }

        [WebMethod]
        public DataSet Get_calsarixDocumentChildCategories(string webserviceKey) { return Table("calsarixDocumentChildCategories"); }

        [WebMethod]
        public DataSet Get_calsarixBibliographyMasterCategories(string webserviceKey) { return Table("calsarixBibliographyMasterCategories"); }

        [WebMethod]
        public DataSet Get_calsarixBibliographyChildCategories(string webserviceKey) { return Table("calsarixBibliographyChildCategories"); }

        [WebMethod]
        public DataSet Get_calsarixAgeRangeTypes(string webserviceKey) { return Table("calsarixAgeRangeTypes"); }

        [WebMethod]
        public DataSet Get_calsarixDocumentTypes(string webserviceKey) { return Table("calsarixDocumentTypes"); }

        [WebMethod]
        public DataSet Get_calsarixGenderTypes(string webserviceKey) { return Table("calsarixGenderTypes"); }

        [WebMethod]
        public DataSet Get_calsarixDataReplacementCountries(string webserviceKey) { return Table("calsarixDataReplacementCountries"); }

        [WebMethod]
        public DataSet Get_calsarixDataReplacementStates(string webserviceKey) { return Table("calsarixDataReplacementStates"); }

        [WebMethod]
        public DataSet Get_calsarixDataReplacementStateElements(string webserviceKey) { return Table("calsarixDataReplacementStateElements"); }

        [WebMethod]
        public DataSet Get_calsarixDataReplacementElements(string webserviceKey) { return Table("calsarixDataReplacementElements"); }

        [WebMethod]
        public DataSet Get_calsarixNews(string webserviceKey) { return Table("calsarixNews"); }

        /// <summary>
        /// A client's cache is current when it was synced at the data's present version.
        /// </summary>
        [WebMethod]
        public bool IsCacheCurrent(int syncVersion, string webserviceKey)
        {
            return syncVersion == int.Parse((string)Table("calsarixDatabaseVersion").Tables[0].Rows[0]["version"]);
        }

        /// <summary>
        /// The registration-code check: no code is valid here, so the answer is always the licence
        /// table with no row.
        /// </summary>
        [WebMethod]
        public DataSet EnsureLicense(string regCode, string hardwareKey)
        {
            DataSet license = new DataSet();
            DataTable results = license.Tables.Add("results");
            foreach (string column in new string[] { "companyName", "email", "firstName", "lastName" })
                results.Columns.Add(column, typeof(string));
            results.Columns.Add("createdOn", typeof(DateTime));
            return license;
        }

        [WebMethod]
        public bool SendErrorReport(string error, string hardwareKey)
        {
            string store = Environment.GetEnvironmentVariable("STUB_STORE") ?? Path.GetTempPath();
            string folder = Path.Combine(Path.Combine(store, "CALSARIXFormsWebservice"), "ErrorReports");
            lock (storeLock)
            {
                Directory.CreateDirectory(folder);
                int id = Directory.GetFiles(folder, "*.txt").Length + 1;
                File.WriteAllText(Path.Combine(folder, id + ".txt"),
                    "Received: " + DateTime.Now.ToString("s") + Environment.NewLine + "HardwareKey: " + hardwareKey +
                    Environment.NewLine + error);
            }
            return true;
        }

        /// <summary>
        /// Reads App_Data/&lt;table&gt;.xml, whose rows are "results" elements with one attribute per
        /// column, and answers them as the elements of the "results" table the client reads.
        /// </summary>
        private static DataSet Table(string name)
        {
            DataSet data = new DataSet();
            data.ReadXml(Path.Combine(Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data"), name + ".xml"));
            foreach (DataColumn column in data.Tables["results"].Columns)
                column.ColumnMapping = MappingType.Element;
            return data;
        }
    }
}
