/*
 * Keeps the program's reference data in local files encrypted with Windows DPAPI at machine scope,
 * and turns them into DataTables, NameValueCollections and strings for the document wizard,
 * bibliography search, state and country pickers, news and category lists. Every reader looks up a
 * file path under an app-settings key, decrypts the whole file into an XPathDocument, then walks
 * it with XPath, usually by pairing parallel iterators over same-named elements. Sync code
 * compares a local table-versions file with the web service's copy, downloads stale tables, and
 * writes them back through EncryptFile while tracking each table's state, modified date and sync
 * version. License data is kept the same way in two small files. Snippet text for documents passes
 * through a fixed chain of placeholder substitutions before it is stored.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.XPath;
using System.IO;
using System.Security.Cryptography;
using System.Configuration;
using System.Collections;
using System.Collections.Specialized;
using PelvoRo.CALSARIXFormsWebservice;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Collections.Generic;

namespace PelvoRo
{
    /// <summary>
    /// Holds no instance state apart from the shared lock, so every read method decrypts and parses
    /// its file again on each call. Results therefore always reflect what is on disk at that
    /// moment, and repeated calls repeat the full decryption cost.
    /// </summary>
    class DataCache
    {
        protected const int AGERANGE_DEFAULT = 1;
        /// <summary>
        /// The sync workers of two table groups run at once and share the versions file and the
        /// overwrite DataSet, so each read-modify-write of them holds this lock.
        /// </summary>
        private static readonly object tableVersionsLock = new object();


        #region Wizard

        /// <summary>
        /// Returns an ID/Name table of document types. If the configured file is missing, the table
        /// has its two columns but no rows. Rows follow document order in the decrypted file.
        /// </summary>
        public static DataTable GetWizardDocTypes()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            dataTable.Columns.Add(dataColumn);


            if (File.Exists(ConfigurationManager.AppSettings["calsarixDocumentTypes"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentTypes"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                XPathExpression exp1;
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//Name");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                // The ID iterator's Count sets the number of rows, and the Name iterator is
                // advanced in step with it. This relies on the file holding exactly one Name for
                // each ID, in the same order. An extra or missing Name shifts every later pairing.
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["Name"] = iterator1.Current.Value;
                    // int.Parse throws on a non-numeric ID. The exception escapes the method, so
                    // the caller gets no partial table.
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Same pattern as the other wizard lookups, with a third integer Value column. All three
        /// iterators move together, so each record must carry ID, Value and Name in matching order.
        /// </summary>
        public static DataTable GetWizardProviderTypes()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "Value";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            dataTable.Columns.Add(dataColumn);


            if (File.Exists(ConfigurationManager.AppSettings["calsarixProviderTypes"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixProviderTypes"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                XPathExpression exp1;
                XPathExpression exp2;
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//Value");
                exp2 = nav.Compile("//Name");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                XPathNodeIterator iterator2 = nav.Select(exp2);
                // One MoveNext per iterator on each pass keeps the nth ID, nth Value and nth Name
                // on the same row. A record that lacks one of them misaligns every row after it.
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    iterator2.MoveNext();
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataRow["Value"] = int.Parse(iterator1.Current.Value);
                    dataRow["Name"] = iterator2.Current.Value;
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Builds the ID/Name table of age ranges from its own settings key. It uses the same
        /// parallel-iterator pairing as GetWizardDocTypes.
        /// </summary>
        public static DataTable GetWizardAgeRanges()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            dataTable.Columns.Add(dataColumn);


            if (File.Exists(ConfigurationManager.AppSettings["calsarixAgeRangeTypes"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixAgeRangeTypes"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                XPathExpression exp1;
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//Name");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["Name"] = iterator1.Current.Value;
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Builds the ID/Name table of gender types from its own settings key. It uses the same
        /// parallel-iterator pairing as GetWizardDocTypes.
        /// </summary>
        public static DataTable GetWizardGenderTypes()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            dataTable.Columns.Add(dataColumn);


            if (File.Exists(ConfigurationManager.AppSettings["calsarixGenderTypes"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixGenderTypes"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                XPathExpression exp1;
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//Name");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    DataRow dataRow = dataTable.NewRow();
                    dataRow["Name"] = iterator1.Current.Value;
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Looks up one master document's Header and Footer by ID. The returned collection gets a
        /// "header" or "footer" entry only when that element exists and is not empty, so callers
        /// must expect zero, one or two keys.
        /// </summary>
        public static NameValueCollection GetWizardMDHeaderFooter(int masterDocID)
        {
            NameValueCollection nvcMDHeaderFooter = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocuments"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocuments"]);
                XPathNavigator nav = doc.CreateNavigator();
                // The ID is spliced into the XPath predicate as a number, so ID=12 selects the
                // results record whose ID child equals 12. The same expression is evaluated again
                // for the empty check and for the read.
                if (nav.SelectSingleNode("//results[ID=" + masterDocID + "]/Header") != null)
                {
                    if (!string.IsNullOrEmpty(nav.SelectSingleNode("//results[ID=" + masterDocID + "]/Header").InnerXml))
                    {
                        string strXMLDocRTFSnippet = nav.SelectSingleNode("//results[ID=" + masterDocID + "]/Header").InnerXml;
                        // InnerXml returns the markup still XML-escaped, so ProcessFunkyRTF turns
                        // each escaped ampersand back into a plain "&" before the RTF is stored.
                        nvcMDHeaderFooter.Add("header", ProcessFunkyRTF(strXMLDocRTFSnippet));
                    }
                }
                if (nav.SelectSingleNode("//results[ID=" + masterDocID + "]/Footer") != null)
                {
                    if (!string.IsNullOrEmpty(nav.SelectSingleNode("//results[ID=" + masterDocID + "]/Footer").InnerXml))
                    {
                        string strXMLDocRTFSnippet = nav.SelectSingleNode("//results[ID=" + masterDocID + "]/Footer").InnerXml;
                        nvcMDHeaderFooter.Add("footer", ProcessFunkyRTF(strXMLDocRTFSnippet));
                    }
                }
            }
            return nvcMDHeaderFooter;
        }



        /// <summary>
        /// For every requested child category, emits one row per child-document property record,
        /// holding the category plus that record's type, gender, age-range and provider filter IDs.
        /// The type filter does not sit on the child record; it comes from the master document the
        /// child belongs to.
        /// </summary>
        public static DataTable GetWizardFilterTable(int[] DocChildCategories)
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ChildCatID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "DocTypeFilterID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "GenderFilterID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "AgeRangeFilterID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ProviderFilterID";
            dataTable.Columns.Add(dataColumn);


            // All five document files must exist, even though only three are read here. Otherwise
            // the method returns the table with its five columns and no rows.
            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);
                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();

                for (int l = 0; l < DocChildCategories.Length; l++)
                {
                    XPathExpression exp;
                    // Selects the ID text of every property record tagged with this child
                    // category. Each ID then drives a three-step lookup: property ID to child
                    // document, child document to MasterDocID, and MasterDocID to the master's
                    // TypeFilter.
                    exp = navCDProps.Compile("//results[ChildCatID=" + DocChildCategories[l].ToString() + "]/ID/text()");
                    XPathNodeIterator iterator = navCDProps.Select(exp);
                    if (iterator.Count > 0)
                    {
                        for (int i = 0; i < iterator.Count; i++)
                        {
                            iterator.MoveNext();
                            // SelectSingleNode returns null when no record matches, and reading
                            // InnerXml on null throws. Every ID referenced here must therefore
                            // exist in the child-documents and master-properties files.
                            string CDMasterDocID = navCD.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/MasterDocID").InnerXml;
                            string strDRE_TypeFilter = navMDProps.SelectSingleNode("//results[ID=" + CDMasterDocID + "]/TypeFilter").InnerXml;
                            string strDRE_GenderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/GenderFilter").InnerXml;
                            string strDRE_AgeFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/AgeRangeFilter").InnerXml;
                            string strDRE_ProviderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/ProviderFilter").InnerXml;

                            DataRow dataRow = dataTable.NewRow();
                            dataRow["ChildCatID"] = DocChildCategories[l];
                            // The filter values are stored as text and parsed here. A blank or
                            // non-numeric value throws and aborts the whole table.
                            dataRow["DocTypeFilterID"] = int.Parse(strDRE_TypeFilter);
                            dataRow["GenderFilterID"] = int.Parse(strDRE_GenderFilter);
                            dataRow["AgeRangeFilterID"] = int.Parse(strDRE_AgeFilter);
                            dataRow["ProviderFilterID"] = int.Parse(strDRE_ProviderFilter);
                            dataTable.Rows.Add(dataRow);
                        }
                    }
                }
            }
            return dataTable;
        }


        /// <summary>
        /// Works out which provider-type choices the wizard should enable for the current document
        /// type, gender and age range. Each out flag starts false and can only be switched on, so
        /// the result is the union over every matching child-document property record.
        /// </summary>
        public static void GetWizardDisabledProviderTypeFilter(int[] DocChildCategories, int DocFilterID, int GenderFilterID, int AgeRangeFilterID, out bool showPhysician, out bool showPT, out bool showOT,
                                                                    out bool showOpto, out bool showOrtho, out bool showPros, out bool showSpeech)
        {
            showPhysician = false;
            showPT = false;
            showOT = false;
            showOpto = false;
            showOrtho = false;
            showPros = false;
            showSpeech = false;

            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);
                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();

                for (int l = 0; l < DocChildCategories.Length; l++)
                {
                    XPathExpression exp;
                    exp = navCDProps.Compile("//results[ChildCatID=" + DocChildCategories[l].ToString() + "]/ID/text()");
                    XPathNodeIterator iterator = navCDProps.Select(exp);
                    if (iterator.Count > 0)
                    {
                        for (int i = 0; i < iterator.Count; i++)
                        {
                            iterator.MoveNext();
                            string CDMasterDocID = navCD.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/MasterDocID").InnerXml;
                            string strDRE_TypeFilter = navMDProps.SelectSingleNode("//results[ID=" + CDMasterDocID + "]/TypeFilter").InnerXml;
                            string strDRE_GenderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/GenderFilter").InnerXml;
                            string strDRE_AgeFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/AgeRangeFilter").InnerXml;
                            string strDRE_ProviderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/ProviderFilter").InnerXml;

                            // The type filter must match exactly. For gender and age range, a
                            // stored value of "1" is accepted whatever the caller asked for, so a
                            // record tagged 1 passes those two checks for any selection.
                            if (strDRE_TypeFilter == DocFilterID.ToString())
                            {
                                if (strDRE_GenderFilter == GenderFilterID.ToString() || strDRE_GenderFilter == "1")
                                {
                                    if (strDRE_AgeFilter == AgeRangeFilterID.ToString() || strDRE_AgeFilter == "1")
                                    {
                                        // Maps provider filter codes "1" to "7" onto the seven out
                                        // flags, in parameter order. Any other code enables
                                        // nothing.
                                        if (strDRE_ProviderFilter == "1") { showPhysician = true; }
                                        if (strDRE_ProviderFilter == "2") { showPT = true; }
                                        if (strDRE_ProviderFilter == "3") { showOT = true; }
                                        if (strDRE_ProviderFilter == "4") { showOpto = true; }
                                        if (strDRE_ProviderFilter == "5") { showOrtho = true; }
                                        if (strDRE_ProviderFilter == "6") { showPros = true; }
                                        if (strDRE_ProviderFilter == "7") { showSpeech = true; }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether the pediatric and adult choices should be enabled for one document type,
        /// using the same property-to-child-to-master lookup chain as the other filter methods.
        /// </summary>
        public static void GetWizardDisabledAgeRangeTypeFilter(int[] DocChildCategories, int DocFilterID, out bool showPed, out bool showAdult)
        {
            showPed = false;
            showAdult = false;

            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);
                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();

                for (int l = 0; l < DocChildCategories.Length; l++)
                {
                    XPathExpression exp;
                    exp = navCDProps.Compile("//results[ChildCatID=" + DocChildCategories[l].ToString() + "]/ID/text()");
                    XPathNodeIterator iterator = navCDProps.Select(exp);
                    if (iterator.Count > 0)
                    {
                        for (int i = 0; i < iterator.Count; i++)
                        {
                            iterator.MoveNext();
                            string CDMasterDocID = navCD.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/MasterDocID").InnerXml;
                            string strDRE_TypeFilter = navMDProps.SelectSingleNode("//results[ID=" + CDMasterDocID + "]/TypeFilter").InnerXml;
                            string strDRE_AgeFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/AgeRangeFilter").InnerXml;

                            if (strDRE_TypeFilter == DocFilterID.ToString())
                            {
                                // An age filter of "1" enables both flags, "2" enables only
                                // showAdult and "3" only showPed. Because flags are never reset,
                                // two records tagged 2 and 3 end with both flags true.
                                if (strDRE_AgeFilter == "1") { showPed = true; showAdult = true; }
                                if (strDRE_AgeFilter == "2") { showAdult = true; }
                                if (strDRE_AgeFilter == "3") { showPed = true; }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gender counterpart of the age-range method above. Codes "1", "2" and "3" enable both
        /// flags, male only and female only respectively.
        /// </summary>
        public static void GetWizardDisabledGenderTypeFilter(int[] DocChildCategories, int DocFilterID, out bool showMale, out bool showFemale)
        {
            showFemale = false;
            showMale = false;

            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);
                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();

                for (int l = 0; l < DocChildCategories.Length; l++)
                {
                    XPathExpression exp;
                    exp = navCDProps.Compile("//results[ChildCatID=" + DocChildCategories[l].ToString() + "]/ID/text()");
                    XPathNodeIterator iterator = navCDProps.Select(exp);
                    if (iterator.Count > 0)
                    {
                        for (int i = 0; i < iterator.Count; i++)
                        {
                            iterator.MoveNext();
                            string CDMasterDocID = navCD.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/MasterDocID").InnerXml;
                            string strDRE_TypeFilter = navMDProps.SelectSingleNode("//results[ID=" + CDMasterDocID + "]/TypeFilter").InnerXml;
                            string strDRE_GenderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/GenderFilter").InnerXml;

                            if (strDRE_TypeFilter == DocFilterID.ToString())
                            {
                                // A record tagged "1" switches on both flags. Later records can
                                // add a flag but never clear one.
                                if (strDRE_GenderFilter == "1") { showMale = true; showFemale = true; }
                                if (strDRE_GenderFilter == "2") { showMale = true; }
                                if (strDRE_GenderFilter == "3") { showFemale = true; }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Reports which of the three document types have at least one child document under any of
        /// the requested categories. No gender, age or provider filter is applied here.
        /// </summary>
        public static void GetWizardDisabledDocTypeFilter(int[] DocChildCategories, out bool showILC, out bool showCALSARIX, out bool showPIFWC)
        {
            showILC = false;
            showCALSARIX = false;
            showPIFWC = false;

            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);
                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();

                for (int l = 0; l < DocChildCategories.Length; l++)
                {
                    XPathExpression exp;
                    exp = navCDProps.Compile("//results[ChildCatID=" + DocChildCategories[l].ToString() + "]/ID/text()");
                    XPathNodeIterator iterator = navCDProps.Select(exp);
                    if (iterator.Count > 0)
                    {
                        for (int i = 0; i < iterator.Count; i++)
                        {
                            iterator.MoveNext();
                            string CDMasterDocID = navCD.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/MasterDocID").InnerXml;
                            string strDRE_TypeFilter = navMDProps.SelectSingleNode("//results[ID=" + CDMasterDocID + "]/TypeFilter").InnerXml;

                            // TypeFilter codes "1", "2" and "3" map to the three out flags in
                            // parameter order. Other codes are ignored.
                            if (strDRE_TypeFilter == "1") { showILC = true; }
                            if (strDRE_TypeFilter == "2") { showCALSARIX = true; }
                            if (strDRE_TypeFilter == "3") { showPIFWC = true; }
                        }
                    }
                }
            }
        }






        /// <summary>
        /// Returns the IDs of child documents that fit every wizard choice, with duplicates
        /// removed. Type and provider must match exactly, while gender and age range also accept
        /// records stored with "1".
        /// </summary>
        public static NameValueCollection GetDocIDs(int TypeFilterID, int[] DocChildCategories, int GenderFilterID, int AgeRangeFilterID, int ProviderFilterID)
        {
            NameValueCollection nvcUndupedChildDocumentIDs = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);

                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();

                NameValueCollection nvcBibChildDocIDs = new NameValueCollection();
                for (int l = 0; l < DocChildCategories.Length; l++)
                {
                    XPathExpression exp;
                    exp = navCDProps.Compile("//results[ChildCatID=" + DocChildCategories[l].ToString() + "]/ID/text()");
                    XPathNodeIterator iterator = navCDProps.Select(exp);
                    if (iterator.Count > 0)
                    {
                        for (int i = 0; i < iterator.Count; i++)
                        {
                            iterator.MoveNext();
                            string CDMasterDocID = navCD.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/MasterDocID").InnerXml;
                            string strDRE_TypeFilter = navMDProps.SelectSingleNode("//results[ID=" + CDMasterDocID + "]/TypeFilter").InnerXml;
                            string strDRE_GenderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/GenderFilter").InnerXml;
                            string strDRE_AgeFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/AgeRangeFilter").InnerXml;
                            string strDRE_ProviderFilter = navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/ProviderFilter").InnerXml;

                            // The filters are compared as strings, so an ID of 2 matches only the
                            // stored text "2". A stored value such as "02" would not match.
                            if (TypeFilterID.ToString() == strDRE_TypeFilter)
                            {
                                if (GenderFilterID.ToString() == strDRE_GenderFilter || navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/GenderFilter").InnerXml == "1")
                                {
                                    if (AgeRangeFilterID.ToString() == strDRE_AgeFilter || navCDProps.SelectSingleNode("//results[ID=" + iterator.Current.Value + "]/AgeRangeFilter").InnerXml == "1")
                                    {
                                        // Provider has no "1" fallback like gender and age range
                                        // do. A record is kept only when its ProviderFilter equals
                                        // the requested ID.
                                        if (ProviderFilterID.ToString() == strDRE_ProviderFilter)
                                        {
                                            // The key is built from the category and row indexes.
                                            // IDDupeFilter below ignores keys and compares only
                                            // the values.
                                            nvcBibChildDocIDs.Add(l.ToString() + i.ToString(), iterator.Current.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A child document tagged with several requested categories is collected once per
                // category. This pass leaves only its first occurrence.
                nvcUndupedChildDocumentIDs = IDDupeFilter(nvcBibChildDocIDs);


            }
            return nvcUndupedChildDocumentIDs;
        }

        /// <summary>
        /// Checks that the seven document and replacement files exist, opens navigators on the five
        /// it needs and hands them to BuildHybridDocDT. If any file is missing, it returns an empty
        /// table with no columns.
        /// </summary>
        public static DataTable BuildDocDT(    NameValueCollection nvcUndupedChildDocIDs,
                                                                int TypeFilterID,
                                                                int[] DocChildCategories,
                                                                string fName,
                                                                string gender, 
                                                                string ageRange, 
                                                                string dob, 
                                                                string providerType, 
                                                                string disMain, 
                                                                string disChild, 
                                                                string lName, 
                                                                string doi,
                                                                string[] stateDRE, 
                                                                string providerName, 
                                                                string specialParagraph1, 
                                                                string specialParagraph2,
                                                                int columnStyle,
                                                                bool IsCheckList)
        {
            DataTable dt = new DataTable();
            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixMasterDocuments"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixDataReplacementElements"]))
            {
                XPathDocument docCD = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocuments"]);
                XPathNavigator navCD = docCD.CreateNavigator();
                XPathDocument docCDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentTextSnippets"]);

                XPathNavigator navCDTS = docCDTS.CreateNavigator();
                XPathDocument docMDTS = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentTextSnippets"]);
                XPathNavigator navMDTS = docMDTS.CreateNavigator();
                XPathDocument docCDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator navCDProps = docCDProps.CreateNavigator();
                XPathDocument docMDProps = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocumentProperties"]);
                XPathNavigator navMDProps = docMDProps.CreateNavigator();
                XPathDocument docMD = DecryptFile(ConfigurationManager.AppSettings["calsarixMasterDocuments"]);
                XPathNavigator navMD = docMD.CreateNavigator();

                // The opened navigators are passed in so BuildHybridDocDT can query them directly
                // without decrypting each file again.
                dt = BuildHybridDocDT(nvcUndupedChildDocIDs, navCDProps, navCD, navCDTS, navMDTS, navMD, fName, gender, ageRange, dob, providerType, disMain,
                         disChild, lName, doi, stateDRE, providerName, specialParagraph1, specialParagraph2, columnStyle, IsCheckList);
            }
            return dt;
        }
      

        /// <summary>
        /// Turns a set of child-document IDs into one row per distinct master text snippet. Each
        /// row's text has had the wizard's patient, provider and state values substituted into it.
        /// The finished table is re-sorted by Location before it is returned.
        /// </summary>
        public static DataTable BuildHybridDocDT(   NameValueCollection nvcUndupedChildDocIDs,
                                                    XPathNavigator xpnChildDocProps,
                                                    XPathNavigator xpnChildDocs,
                                                    XPathNavigator xpnChildDocTS,
                                                    XPathNavigator xpnMasterDocTS,
                                                    XPathNavigator xpnMasterDocs,
                                                    string fName,
                                                    string gender,
                                                    string ageRange, 
                                                    string dob, 
                                                    string providerType, 
                                                    string disMain, 
                                                    string disChild, 
                                                    string lName, 
                                                    string doi,
                                                    string[] stateDRE, 
                                                    string providerName, 
                                                    string specialParagraph1,
                                                    string specialParagraph2,
                                                    int columnStyle,
                                                    bool IsCheckList)
        {
            DataTable dt = new DataTable();

            DataColumn[] dcPK = new DataColumn[1];

            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "MasterDocTSID";
            dt.Columns.Add(dataColumn);
            // MasterDocTSID is the primary key, so adding a second row with the same value would
            // throw a ConstraintException. The mdtsIDAL check below exists to prevent that.
            dcPK[0] = dataColumn;


            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "mDocID";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ChildDocID";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "LayoutOrder";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Data";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Boolean");
            dataColumn.ColumnName = "UserCanEdit";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Name";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ChildDocTSID";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "Position";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "Location";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "groupID";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "groupOrder";
            dt.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Boolean");
            dataColumn.ColumnName = "IsHiddenFromCheckList";
            dt.Columns.Add(dataColumn);
                        
            dt.PrimaryKey = dcPK;

            string strmDocID;
            int mDocID = 0;
            //build specific doctype datatable
            ArrayList mdtsIDAL = new ArrayList(); //used to dup check by MasterDocTSID
            ArrayList childDocIDAL = new ArrayList();

            for (int b = 0; b < nvcUndupedChildDocIDs.Count; b++)
            {
                // Looks up the master document that owns this child document. Its ID is stamped on
                // every snippet row produced for that child.
                strmDocID = xpnChildDocs.SelectSingleNode("//results[ID=" + nvcUndupedChildDocIDs.Get(b) + "]/MasterDocID").InnerXml;

                XPathExpression expLO;
                // The three selections below run over the same child-snippet records. They are
                // advanced together, so each record must carry LayoutOrder, ChildDocID and
                // MasterTextSnippedID in the same order.
                expLO = xpnChildDocTS.Compile("//results[ChildDocID=" + nvcUndupedChildDocIDs.Get(b) + "]/LayoutOrder/text()");
                XPathNodeIterator iteratorLO = xpnChildDocTS.Select(expLO);

                XPathExpression expChildDocID;
                expChildDocID = xpnChildDocTS.Compile("//results[ChildDocID=" + nvcUndupedChildDocIDs.Get(b) + "]/ChildDocID/text()");
                XPathNodeIterator iteratorChildDocID = xpnChildDocTS.Select(expChildDocID);

                XPathExpression expMasterDocTSID;
                expMasterDocTSID = xpnChildDocTS.Compile("//results[ChildDocID=" + nvcUndupedChildDocIDs.Get(b) + "]/MasterTextSnippedID/text()");
                XPathNodeIterator iteratorMasterDocTSID = xpnChildDocTS.Select(expMasterDocTSID);
                mDocID = Convert.ToInt32(strmDocID);
                for (int c = 0; c < iteratorLO.Count; c++)
                {
                    iteratorLO.MoveNext();
                    iteratorChildDocID.MoveNext();
                    iteratorMasterDocTSID.MoveNext();

                    // The snippet ID is re-read from the master snippet record itself. A link that
                    // points at a missing master snippet therefore throws here.
                    int MDTSID = int.Parse(xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/ID").InnerXml);
                    // Two child documents that share a master snippet would otherwise produce
                    // duplicate primary keys. The first child document to reach a snippet keeps
                    // it, and later ones are skipped.
                    if (!mdtsIDAL.Contains(MDTSID))
                    {
                        DataRow dataRow = dt.NewRow();

                        dataRow["ChildDocID"] = int.Parse(nvcUndupedChildDocIDs.Get(b));
                        dataRow["mDocID"] = mDocID;

                        dataRow["LayoutOrder"] = int.Parse(iteratorLO.Current.Value);

                        string snippetText = string.Empty;
                        // A snippet record without a Data element leaves the text empty rather
                        // than failing.
                        if (iteratorMasterDocTSID != null && xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/Data") != null)
                        { snippetText = xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/Data").InnerXml; }

                        // In checklist style, PreScreenSnippets may replace the whole snippet with
                        // a checklist header block before any placeholder work is done.
                        snippetText = PreScreenSnippets(ref snippetText, columnStyle);

                        // The substitution chain runs only when the text contains a "[%"
                        // placeholder or the checklist check flags it. Plain snippets are stored
                        // unchanged apart from the ampersand fix.
                        if (snippetText.Contains("[%") || CommonData.CheckCheckListForPreFlag(ref snippetText) )            
                        {
                            // Reads stateDRE[0], and PerformDRE below also reads stateDRE[1], so
                            // the caller must pass at least two state values.
                            snippetText = SetSpecialHeaderColLowerCase(snippetText, stateDRE[0].ToLower());
                            snippetText = SetGender(snippetText, gender);
                            snippetText = SetColumnFormat(snippetText, columnStyle);
                            // companyName is passed as an empty string, so any [%companyName%]
                            // token in a snippet is removed rather than filled in.
                            snippetText = PerformDRE(snippetText, fName, gender, ageRange, dob, providerType, disMain, disChild, lName, doi, stateDRE, providerName,
                                                             string.Empty, specialParagraph1, specialParagraph2);
                        }

                        dataRow["Data"] = ProcessFunkyRTF(snippetText);

                        dataRow["UserCanEdit"] = false;
                        // UserCanEdit defaults to false and is overwritten only when the snippet
                        // record has the element. bool.Parse accepts "true" or "false" in any
                        // letter case.
                        if (iteratorMasterDocTSID != null && xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/UserCanEdit") != null)
                        { dataRow["UserCanEdit"] = bool.Parse(xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/UserCanEdit").InnerXml); }
                        // Unlike UserCanEdit, IsHiddenFromCheckList has no fallback. A snippet
                        // record without it throws.
                        dataRow["IsHiddenFromCheckList"] = bool.Parse(xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/IsHiddenFromCheckList").InnerXml);
                        
                        if (iteratorMasterDocTSID != null && xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/Name") != null)
                        { dataRow["Name"] = xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/Name").InnerXml; }

                        dataRow["ChildDocTSID"] = int.Parse(iteratorChildDocID.Current.Value);

                        dataRow["MasterDocTSID"] = MDTSID;

                        // The string is assigned to an Int32 column, and the DataRow converts it.
                        // Non-numeric text in Position, Location or groupID throws at this point.
                        dataRow["Position"] = xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/Position").InnerXml;


                        dataRow["Location"] = xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/Location").InnerXml;

                        dataRow["groupID"] = xpnMasterDocTS.SelectSingleNode("//results[ID=" + iteratorMasterDocTSID.Current.Value + "]/groupID").InnerXml;

                        dt.Rows.Add(dataRow);
                        mdtsIDAL.Add(MDTSID);
                    }
                }
            }

            // Clone copies the columns and the primary key but no rows. The sorted copy is then
            // filled row by row.
            DataTable dtOrdered = dt.Clone();  //order dt

            // Sorts every row by Location, smallest first. The caller sees snippets in Location
            // order whatever order the child documents were processed in.
            DataRow[] drByLocation = dt.Select(null, "Location ASC");
            for (int l = 0; l < drByLocation.Length; l++)
            {
                DataRow orderedRow = dtOrdered.NewRow();
                orderedRow["MasterDocTSID"] = drByLocation[l]["MasterDocTSID"];
                orderedRow["mDocID"] = drByLocation[l]["mDocID"];
                orderedRow["ChildDocID"] = drByLocation[l]["ChildDocID"];

                orderedRow["LayoutOrder"] = drByLocation[l]["LayoutOrder"];

                orderedRow["Data"] = drByLocation[l]["Data"];

                orderedRow["UserCanEdit"] = drByLocation[l]["UserCanEdit"];
                orderedRow["Name"] = drByLocation[l]["Name"];
                orderedRow["ChildDocTSID"] = drByLocation[l]["ChildDocTSID"];
                orderedRow["Position"] = drByLocation[l]["Position"];

                orderedRow["Location"] = drByLocation[l]["Location"];
                orderedRow["groupID"] = drByLocation[l]["groupID"];
                orderedRow["IsHiddenFromCheckList"] = drByLocation[l]["IsHiddenFromCheckList"];

                dtOrdered.Rows.Add(orderedRow);
            }

            return dtOrdered;
        }


        /// <summary>
        /// Removes repeated values and keeps the first occurrence of each. The result is re-keyed
        /// by source index: values 5, 7, 5 become "0"→5 and "1"→7. Values are compared as strings,
        /// and the nested scan is quadratic in the input size.
        /// </summary>
        public static NameValueCollection IDDupeFilter(NameValueCollection nvcBibIDs)
        {
            NameValueCollection nvcUndupedBibIDs = new NameValueCollection();

            for (int i = 0; i < nvcBibIDs.Count; i++)
            {
                bool dupFound = false;
                for (int j = 0; j < nvcUndupedBibIDs.Count; j++)
                {
                    if (nvcBibIDs.Get(i) == nvcUndupedBibIDs.Get(j)) { dupFound = true; }
                }
                if (!dupFound)
                {
                    nvcUndupedBibIDs.Add(i.ToString(), nvcBibIDs.Get(i));
                }
            }
            return nvcUndupedBibIDs;
        }

        /// <summary>
        /// ArrayList version of IDDupeFilter. object.Equals compares boxed numbers by value, so 3,
        /// 3, 4 becomes 3, 4, and the original order is kept.
        /// </summary>
        public static ArrayList ArrayListDupeFilter(ArrayList originalAL)
        {
            ArrayList undupedAL = new ArrayList();

            for (int i = 0; i < originalAL.Count; i++)
            {
                bool dupFound = false;
                for (int j = 0; j < undupedAL.Count; j++)
                {
                    if (object.Equals(originalAL[i], undupedAL[j])) { dupFound = true; }
                }
                if (!dupFound)
                {
                    undupedAL.Add(originalAL[i]);
                }
            }
            return undupedAL;
        }
        #endregion

        #region Bibliography
        /// <summary>
        /// Runs the bibliography search. Each active criterion builds its own list of matching
        /// bibliography IDs, the lists are intersected pairwise, and the survivors are returned as
        /// ID→Title in bibliography file order. Most criteria that are switched on but find nothing
        /// end the search at once with an empty collection.
        /// </summary>
        public static NameValueCollection GetBibNVSearch(string strSearch, int[] DocMasterCategories, int[] DocChildCategories, Hashtable BibTypes, 
                                                                    int AgeRange, bool searchFree, bool searchReview, int[] pubSortDate, 
                                                                    bool searchLifeExpectancy, BitArray bibsBitArray)
        {
            DataTable dataTable = new DataTable();
            NameValueCollection nvcUndupedBibIDs = new NameValueCollection();

            // All seven bibliography and category files must exist. If any is missing, the result
            // is empty and no filter runs.
            if (File.Exists(ConfigurationManager.AppSettings["calsarixDocumentMasterCategories"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixBibliography"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixAgeRangeTypes"]) &&

                File.Exists(ConfigurationManager.AppSettings["calsarixBibliographyTypes"]) &&

                File.Exists(ConfigurationManager.AppSettings["calsarixBibliographyChildCategories"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixBibliographyMasterCategories"]))
            {
                XPathDocument docMasterCat = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentMasterCategories"]);
                XPathNavigator navMasterCat = docMasterCat.CreateNavigator();
                XPathDocument docChildCat = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]);
                XPathNavigator navChildCat = docChildCat.CreateNavigator();
                XPathDocument docBT = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliographyTypes"]);
                XPathNavigator navBT = docBT.CreateNavigator();
                XPathDocument docResults = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliography"]);
                XPathNavigator navResults = docResults.CreateNavigator();
                XPathDocument docAR = DecryptFile(ConfigurationManager.AppSettings["calsarixAgeRangeTypes"]);
                XPathNavigator navAR = docAR.CreateNavigator();
                XPathDocument docBibliographyMasterCategories = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliographyMasterCategories"]);
                XPathNavigator navBibliographyMasterCategories = docBibliographyMasterCategories.CreateNavigator();
                XPathDocument docBibliographyChildCategories = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliographyChildCategories"]);
                XPathNavigator navBibliographyChildCategories = docBibliographyChildCategories.CreateNavigator();



                bool haveMasterCat_LC = false;


                bool bibTypesEmpty = false;

                if (BibTypes.Count == 0) { bibTypesEmpty = true; }

                bool childCatsEmpty = false;

                if (DocChildCategories.Length == 0) { childCatsEmpty = true; }


                // The search text is lowercased once here, and each bibliography field is
                // lowercased in the loop below, so keyword matching ignores case.
                strSearch = strSearch.ToLower();
                bool emptyStrSearch = false;
                if (string.IsNullOrEmpty(strSearch)) { emptyStrSearch = true; }


                if (haveMasterCat_LC == true)
                {
                    if (childCatsEmpty == true)
                    {
                        if (bibTypesEmpty == true)
                        {
                            if (emptyStrSearch == true)
                            {
                                return nvcUndupedBibIDs;
                            }
                        }
                    }
                }

                bool haveDates = false;
                // pubSortDate[2] selects the date mode: 10 means between [0] and [1], 20 means up
                // to [1], 30 means from [0]. Any value above zero turns date filtering on.
                if (pubSortDate[2] > 0) { haveDates = true; }

                bool haveMyBibs = false;

                // My-bibliography filtering applies only when at least one bit in the caller's
                // BitArray is set.
                foreach (bool myBibBoolean in bibsBitArray)
                {
                    if (myBibBoolean)
                    {
                        haveMyBibs = true;
                        break;
                    }
                }

                NameValueCollection nvcBibSearchIDs = new NameValueCollection();
                if (emptyStrSearch == false)
                {
                    #region search by strSearch
                    XPathExpression exp, exp1, exp2, exp3, exp4;
                    exp = navResults.Compile("//ID");
                    exp1 = navResults.Compile("//Title");
                    exp2 = navResults.Compile("//Description");
                    exp3 = navResults.Compile("//Authors");
                    exp4 = navResults.Compile("//Publisher");

                    XPathNodeIterator iteratorID = navResults.Select(exp);
                    XPathNodeIterator iteratorBibTitle = navResults.Select(exp1);
                    XPathNodeIterator iteratorBibDesc = navResults.Select(exp2);
                    XPathNodeIterator iteratorBibAuthors = navResults.Select(exp3);
                    XPathNodeIterator iteratorBibPublisher = navResults.Select(exp4);

                    List<string> myKeywords = null;

                    // A search wrapped in matching single or double quotes becomes one phrase
                    // keyword with the quotes removed. For example, "spinal cord" in quotes
                    // searches for the whole phrase, while the same words without quotes search
                    // for "spinal" and "cord" separately. The length check stops a lone quote
                    // character from being stripped to nothing.
                    if (strSearch.Length > 1 && ((strSearch.StartsWith("'") && strSearch.EndsWith("'")) ||
                        (strSearch.StartsWith("\"") && strSearch.EndsWith("\""))))
                    {
                        strSearch = strSearch.Remove(0, 1);
                        strSearch = strSearch.Remove(strSearch.Length - 1, 1);
                        string[] tempStr = new string[1];
                        tempStr[0] = strSearch;
                        myKeywords = new List<string>(tempStr);
                    }
                    else
                    {
                        // Unquoted text is split on single spaces, and
                        // CommonData.stripInvalidSearchWords then edits the keyword list in place.
                        myKeywords = new List<string>(strSearch.Split(' '));
                        CommonData.stripInvalidSearchWords(ref myKeywords);
                    }

                    for (int l = 0; l < iteratorID.Count; l++)
                    {
                        iteratorID.MoveNext();
                        iteratorBibTitle.MoveNext();
                        iteratorBibDesc.MoveNext();
                        iteratorBibAuthors.MoveNext();
                        iteratorBibPublisher.MoveNext();

                        string bibTitle = iteratorBibTitle.Current.Value.ToLower();

                        string bibDesc = iteratorBibDesc.Current.Value.ToLower();

                        string bibAuthors = iteratorBibAuthors.Current.Value.ToLower();

                        string bibPublisher = iteratorBibPublisher.Current.Value.ToLower();

                        foreach (string strKeyword in myKeywords)
                        {
                            // A record is collected once for every keyword found in its title,
                            // description, authors or publisher. A record matching two keywords
                            // appears twice until the final dedupe.
                            if (bibTitle.Contains(strKeyword.ToLower()) || bibDesc.Contains(strKeyword.ToLower()) ||
                                bibAuthors.Contains(strKeyword.ToLower()) || bibPublisher.Contains(strKeyword.ToLower()))
                            {
                                // NameValueCollection.Add with an existing key would join the
                                // values under one key, separated by commas. A fresh GUID key
                                // keeps each ID as its own entry, and every collector below uses
                                // the same trick.
                                Guid guid = new Guid();
                                guid = Guid.NewGuid();
                                nvcBibSearchIDs.Add(guid.ToString(), iteratorID.Current.Value);
                            }
                        }
                    }
                    // A keyword search that matches nothing ends the search with an empty result
                    // instead of being treated as no filter.
                    if (nvcBibSearchIDs.Count == 0)
                    { return nvcUndupedBibIDs; }
                    #endregion
                }

                //child categories
                NameValueCollection nvcBibChildTypeIDs = new NameValueCollection();
                if (childCatsEmpty == false)
                {
                    string strBibTypeID = string.Empty;
                    for (int i = 0; i < DocChildCategories.Length; i++)
                    {
                        XPathExpression exp0;
                        // Collects the bibliography IDs linked to each requested child category.
                        // Links to IDs with no Title in the bibliography file are dropped.
                        exp0 = navBibliographyChildCategories.Compile("//results[ChildCatId=" + DocChildCategories[i].ToString() + "]/BibliographyId/text()");
                        XPathNodeIterator iterator0 = navBibliographyChildCategories.Select(exp0);
                        for (int j = 0; j < iterator0.Count; j++)
                        {
                            iterator0.MoveNext();
                            if (navResults.SelectSingleNode("//results[ID=" + iterator0.Current.Value + "]/Title") != null)
                            {

                                Guid guid = new Guid();
                                guid = Guid.NewGuid();
                                nvcBibChildTypeIDs.Add(guid.ToString(), iterator0.Current.Value);
                            }
                        }
                    }
                    if (nvcBibChildTypeIDs.Count == 0)
                    { return nvcUndupedBibIDs; }
                }

                //age range
                NameValueCollection nvcARBibIDs = new NameValueCollection();


                XPathNodeIterator iteratorAR = null;

                // Age range 0 keeps every record, 1 keeps stored ranges 1 and 2, 2 keeps 1 and 3,
                // 3 keeps only 3, and 4 keeps only 2.
                switch (AgeRange)
                {
                    case 0:
                        iteratorAR = navResults.Select("//results");
                        break;
                    case 1:
                        iteratorAR = navResults.Select("//results[AgeRange = '1' or AgeRange = '2']");
                        break;
                    case 2:
                        iteratorAR = navResults.Select("//results[AgeRange = '1' or AgeRange = '3']");
                        break;
                    case 3:
                        iteratorAR = navResults.Select("//results[AgeRange = '3']");
                        break;
                    case 4:
                        iteratorAR = navResults.Select("//results[AgeRange = '2']");
                        break;
                }

                // Each selected results element is visited, and its ID child is read through a
                // relative Select from that element. This avoids the parallel-iterator pairing
                // used elsewhere.
                while (iteratorAR.MoveNext())
                {
                    Guid guidAR = Guid.NewGuid();
                    XPathNodeIterator anIter = iteratorAR.Current.Select("ID");
                    anIter.MoveNext();
                    nvcARBibIDs.Add(guidAR.ToString(), anIter.Current.Value);
                }
                if (nvcARBibIDs.Count == 0)
                { return nvcUndupedBibIDs; }
                //---

                //type
                NameValueCollection nvcTypeBibIDs = new NameValueCollection();
                if (bibTypesEmpty == false)
                {
                    XPathExpression exp3;
                    XPathExpression exp4;

                    exp3 = navResults.Compile("//ID");
                    exp4 = navResults.Compile("//TypeID");

                    XPathNodeIterator iteratorID = navResults.Select(exp3);
                    XPathNodeIterator iteratorBT = navResults.Select(exp4);

                    // BibTypes is read with integer keys 0 up to Count-1, and each value is
                    // compared as text with the record's TypeID.
                    for (int l = 0; l < iteratorID.Count; l++)
                    {
                        iteratorID.MoveNext();
                        iteratorBT.MoveNext();
                        for (int m = 0; m < BibTypes.Count; m++)
                        {
                            if (BibTypes[m].ToString() == iteratorBT.Current.Value)
                            {
                                Guid guidBT = new Guid();
                                guidBT = Guid.NewGuid();
                                nvcTypeBibIDs.Add(guidBT.ToString(), iteratorID.Current.Value);
                            }
                        }
                    }
                    if (nvcTypeBibIDs.Count == 0)
                    { return nvcUndupedBibIDs; }
                }
                //---

                //free
                NameValueCollection nvcFreeBibIDs = new NameValueCollection();
                if (searchFree)
                {
                    XPathNodeIterator iteratorFree = null;

                    // The comparison is against the literal text 'true', so only records whose
                    // IsFree is exactly "true" in lowercase are collected.
                    iteratorFree = navResults.Select("//results[IsFree = 'true']");
                    while (iteratorFree.MoveNext())
                    {
                        Guid guidFB = Guid.NewGuid();
                        XPathNodeIterator anIter = iteratorFree.Current.Select("ID");
                        anIter.MoveNext();
                        nvcFreeBibIDs.Add(guidFB.ToString(), anIter.Current.Value);
                    }
                }
                //---

                //review
                NameValueCollection nvcReviewBibIDs = new NameValueCollection();
                if (searchReview)
                {
                    XPathNodeIterator iteratorReview = null;

                    iteratorReview = navResults.Select("//results[IsReview = 'true']");
                    while (iteratorReview.MoveNext())
                    {
                        Guid guidFB = Guid.NewGuid();
                        XPathNodeIterator anIter = iteratorReview.Current.Select("ID");
                        anIter.MoveNext();
                        nvcReviewBibIDs.Add(guidFB.ToString(), anIter.Current.Value);
                    }
                }
                //---

                //pub date
                NameValueCollection nvcSortDateBibIDs = new NameValueCollection();
                if (haveDates)
                {
                    XPathNodeIterator iteratorPubDate = null;

                    // XPath 1.0 converts both sides of >= and <= to numbers. SortDateNew in
                    // yyyyMMdd form therefore compares as an eight-digit number against the
                    // bounds.
                    switch (pubSortDate[2])
                    {
                        case 10:
                            iteratorPubDate = navResults.Select("//results[SortDateNew >= '" + pubSortDate[0].ToString() + "' and SortDateNew <= '" + pubSortDate[1].ToString() + "']");
                            break;
                        case 20:
                            iteratorPubDate = navResults.Select("//results[SortDateNew <='" + pubSortDate[1].ToString() + "']");
                            break;
                        case 30:
                            iteratorPubDate = navResults.Select("//results[SortDateNew >= '" + pubSortDate[0].ToString() + "']");
                            break;
                    }
                    while (iteratorPubDate.MoveNext())
                    {
                        Guid guidPubDate = Guid.NewGuid();
                        XPathNodeIterator anIter = iteratorPubDate.Current.Select("ID");
                        anIter.MoveNext();
                        nvcSortDateBibIDs.Add(guidPubDate.ToString(), anIter.Current.Value);
                    }
                    if (nvcSortDateBibIDs.Count == 0)
                    { return nvcUndupedBibIDs; }
                }
                //---


                //life expect
                NameValueCollection nvcLifeExpBibIDs = new NameValueCollection();
                if (searchLifeExpectancy)
                {
                    XPathNodeIterator iteratorLifeExp = null;

                    iteratorLifeExp = navResults.Select("//results[IsLifeExpectancy = 'true']");
                    while (iteratorLifeExp.MoveNext())
                    {
                        Guid guidLifeExp = Guid.NewGuid();
                        XPathNodeIterator anIter = iteratorLifeExp.Current.Select("ID");
                        anIter.MoveNext();
                        nvcLifeExpBibIDs.Add(guidLifeExp.ToString(), anIter.Current.Value);
                    }
                }
                //---


                //mybibs
                NameValueCollection nvcMyBibIDs = new NameValueCollection();
                if (haveMyBibs)
                {
                    BitArray myBibsBitArray = null;

                    XPathExpression exp;
                    XPathExpression exp1;

                    exp = navResults.Compile("//ID");
                    exp1 = navResults.Compile("//bitvector");

                    XPathNodeIterator iteratorID = navResults.Select(exp);
                    XPathNodeIterator iteratorBV = navResults.Select(exp1);

                    for (int l = 0; l < iteratorID.Count; l++)
                    {
                        iteratorID.MoveNext();
                        iteratorBV.MoveNext();

                        // Each record carries a Base64 bit vector. The BitArray built from its
                        // bytes numbers bit 0 as the lowest bit of the first byte.
                        byte[] myBytes = Convert.FromBase64String(iteratorBV.Current.Value);
                        myBibsBitArray = new BitArray(myBytes);

                        for (int m = 0; m < bibsBitArray.Length; m++)
                        {
                            // A record qualifies when any bit set in the caller's array is also
                            // set in its own vector. The break stops it from being added more than
                            // once.
                            if (bibsBitArray[m] == myBibsBitArray[m] && bibsBitArray[m])
                            {
                                Guid guid = new Guid();
                                guid = Guid.NewGuid();
                                nvcMyBibIDs.Add(guid.ToString(), iteratorID.Current.Value);
                                break;
                            }
                        }
                    }
                    if (nvcMyBibIDs.Count == 0)
                    { return nvcUndupedBibIDs; }
                }
                //---

                #region filtering

                NameValueCollection nvcKeywordsAndTypes = nvcMergeAndFilterBibIDs(nvcBibSearchIDs, nvcBibChildTypeIDs);
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0)
                { if (nvcKeywordsAndTypes.Count == 0)  { return nvcUndupedBibIDs; } }

                NameValueCollection nvcKeywordsTypesAndAR = nvcMergeAndFilterBibIDs(nvcKeywordsAndTypes, nvcARBibIDs);
                // After each merge, an empty result ends the search only if some criterion merged
                // so far was active. Two unused criteria merging to nothing therefore do not stop
                // the search. The age-range list is never empty here, so from this stage on the
                // check always applies.
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0 || nvcARBibIDs.Count > 0)
                { if (nvcKeywordsTypesAndAR.Count == 0) { return nvcUndupedBibIDs; } }

                NameValueCollection nvcKeywordsTypesARAndFree = nvcMergeAndFilterBibIDs(nvcKeywordsTypesAndAR, nvcFreeBibIDs);
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0 || nvcARBibIDs.Count > 0 || nvcFreeBibIDs.Count > 0)
                { if (nvcKeywordsTypesARAndFree.Count == 0) { return nvcUndupedBibIDs; } }

                NameValueCollection nvcKeywordsTypesARAndFreeAndReview = nvcMergeAndFilterBibIDs(nvcKeywordsTypesARAndFree, nvcReviewBibIDs);
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0 || nvcARBibIDs.Count > 0 || nvcFreeBibIDs.Count > 0 || nvcReviewBibIDs.Count > 0)
                { if (nvcKeywordsTypesARAndFreeAndReview.Count == 0) { return nvcUndupedBibIDs; } }

                NameValueCollection nvcKeywordsTypesARAndFreeAndReviewAndDate = nvcMergeAndFilterBibIDs(nvcKeywordsTypesARAndFreeAndReview, nvcSortDateBibIDs);
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0 || nvcARBibIDs.Count > 0 || nvcFreeBibIDs.Count > 0 || nvcReviewBibIDs.Count > 0 || nvcSortDateBibIDs.Count > 0)
                { if (nvcKeywordsTypesARAndFreeAndReviewAndDate.Count == 0) { return nvcUndupedBibIDs; } }

                NameValueCollection nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExp = nvcMergeAndFilterBibIDs(nvcKeywordsTypesARAndFreeAndReviewAndDate, nvcLifeExpBibIDs);
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0 || nvcARBibIDs.Count > 0 || nvcFreeBibIDs.Count > 0 || nvcReviewBibIDs.Count > 0 || nvcSortDateBibIDs.Count > 0 || nvcLifeExpBibIDs.Count > 0)
                { if (nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExp.Count == 0) { return nvcUndupedBibIDs; } }
 
                NameValueCollection nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExpAndMyBibs = nvcMergeAndFilterBibIDs(nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExp, nvcMyBibIDs);
                if (nvcBibSearchIDs.Count > 0 || nvcBibChildTypeIDs.Count > 0 || nvcARBibIDs.Count > 0 || nvcFreeBibIDs.Count > 0 || nvcReviewBibIDs.Count > 0 || nvcSortDateBibIDs.Count > 0 || nvcLifeExpBibIDs.Count > 0 || nvcMyBibIDs.Count > 0)
                { if (nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExpAndMyBibs.Count == 0) { return nvcUndupedBibIDs; } }

                // The type list is merged last, with no emptiness check after it. Repeats left
                // over from multi-keyword hits and the pairwise merges are removed before titles
                // are looked up.
                NameValueCollection nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExpAndMyBibsAndBibTypes = nvcMergeAndFilterBibIDs(nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExpAndMyBibs, nvcTypeBibIDs);
                NameValueCollection nvcFINALUndupedBibIDs = IDDupeFilter(nvcKeywordsTypesARAndFreeAndReviewAndDateAndLifeExpAndMyBibsAndBibTypes);
                #endregion
                if (nvcFINALUndupedBibIDs.Count > 0)
                {
                    XPathExpression exp, exp1;
                    exp = navResults.Compile("//ID");
                    exp1 = navResults.Compile("//Title");
                    XPathNodeIterator iteratorID = navResults.Select(exp);
                    XPathNodeIterator iteratorBibTitle = navResults.Select(exp1);

                    // Walks the whole bibliography in file order and emits ID→Title for each
                    // surviving ID, so the order of the output follows the file rather than the
                    // order of the filters.
                    for (int l = 0; l < iteratorID.Count; l++)
                    {
                        iteratorID.MoveNext();
                        iteratorBibTitle.MoveNext();
                        for (int k = 0; k < nvcFINALUndupedBibIDs.Count; k++)
                        {
                            if (iteratorID.Current.Value == nvcFINALUndupedBibIDs.Get(k))
                            {
                                string strNVCBibTitleLine = "";
                                strNVCBibTitleLine = iteratorBibTitle.Current.Value;

                                nvcUndupedBibIDs.Add(iteratorID.Current.Value, strNVCBibTitleLine);
                            }
                        }
                    }
                }
            }
            return nvcUndupedBibIDs;
        }

        /// <summary>
        /// Returns the values found in both collections under new GUID keys. For example, {5, 7}
        /// and {7, 9} give {7}. A value repeated m times in one set and n times in the other comes
        /// out m×n times. If either input is empty, the other is returned unchanged.
        /// </summary>
        public static NameValueCollection nvcMergeAndFilterBibIDs(NameValueCollection nvcSet1, NameValueCollection nvcSet2)
        {
            NameValueCollection nvcMergedSet = new NameValueCollection();

            if (nvcSet1.Count == 0 && nvcSet2.Count == 0) { return nvcMergedSet; }
            // These early returns hand back the caller's own collection rather than a copy.
            if (nvcSet1.Count > 0 && nvcSet2.Count == 0) { return nvcSet1; }
            if (nvcSet2.Count > 0 && nvcSet1.Count == 0) { return nvcSet2; }
            for (int i = 0; i < nvcSet1.Count; i++)
            {
                for (int j = 0; j < nvcSet2.Count; j++)
                {
                    if (nvcSet1.Get(i) == nvcSet2.Get(j))
                    {
                        Guid guid;
                        guid = new Guid();
                        guid = Guid.NewGuid();
                        nvcMergedSet.Add(guid.ToString(), nvcSet1.Get(i));
                    }
                }
            }
            return nvcMergedSet;
        }

        /// <summary>
        /// Loads every bibliography record into a table keyed on ID with Title, TypeID, Description
        /// and AgeRange. A repeated ID in the file violates the primary key and throws.
        /// </summary>
        public static DataTable GetBibDataTable()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            DataColumn[] dcPK = new DataColumn[1];
            dcPK[0] = dataColumn;


            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Title";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "TypeID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "Description";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "AgeRange";
            dataTable.Columns.Add(dataColumn);


            dataTable.PrimaryKey = dcPK;

            if (File.Exists(ConfigurationManager.AppSettings["calsarixBibliography"]))
            {
                XPathDocument docBib = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliography"]);
                XPathNavigator navBib = docBib.CreateNavigator();
                XPathExpression exp6, exp7, exp8, exp9, exp10;
                exp6 = navBib.Compile("//ID");
                exp7 = navBib.Compile("//Title");
                exp8 = navBib.Compile("//Description");
                exp9 = navBib.Compile("//TypeID");
                exp10 = navBib.Compile("//AgeRange");
                XPathNodeIterator iterator6 = navBib.Select(exp6);
                XPathNodeIterator iterator7 = navBib.Select(exp7);
                XPathNodeIterator iterator8 = navBib.Select(exp8);
                XPathNodeIterator iterator9 = navBib.Select(exp9);
                XPathNodeIterator iterator10 = navBib.Select(exp10);
                for (int l = 0; l < iterator6.Count; l++)
                {
                    iterator6.MoveNext();
                    iterator7.MoveNext();
                    iterator8.MoveNext();
                    iterator9.MoveNext();
                    iterator10.MoveNext();

                    DataRow dataRow = dataTable.NewRow();
                    dataRow["ID"] = int.Parse(iterator6.Current.Value);
                    dataRow["Title"] = iterator7.Current.Value;
                    dataRow["Description"] = iterator8.Current.Value;
                    dataRow["TypeID"] = int.Parse(iterator9.Current.Value);
                    dataRow["AgeRange"] = int.Parse(iterator10.Current.Value);
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Builds the "Bibs" table for the given bibliography IDs and assigns each row a master and
        /// child category. Along the way it records in MasterGroupCat and ChildGroupCat any group
        /// created for a bibliography that sits in several child categories under one master. The
        /// next bibliography with the same type, master and child set reuses that group ID.
        /// </summary>
        public static DataTable GetProcessBibDataTable(ref ArrayList bibAL, ref DataTable BibsToCats, bool ShowAbstracts,
                                                        ref DataTable MasterGroupCat, ref DataTable ChildGroupCat,
                                                        ref int[] _DocChildCategories)
        {
            DataTable dataTable = new DataTable();

            DataColumn[] dcMasterGroupCatPK = new DataColumn[1];

            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            // The group tables get their columns here without any check. The tables passed in must
            // have no columns yet, or adding a column name that already exists throws.
            MasterGroupCat.Columns.Add(dataColumn);
            dcMasterGroupCatPK[0] = dataColumn;


            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "TypeID";
            MasterGroupCat.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "MasterCatID";
            MasterGroupCat.Columns.Add(dataColumn);

            MasterGroupCat.PrimaryKey = dcMasterGroupCatPK;

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "mgcID";
            ChildGroupCat.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ChildCatID";
            ChildGroupCat.Columns.Add(dataColumn);



            // If there are no IDs, no bibliography file or no category links, the method returns a
            // table with no columns, named "Bibs".
            if (bibAL.Count > 0 && File.Exists(ConfigurationManager.AppSettings["calsarixBibliography"]) &&
                BibsToCats.Rows.Count > 0)
            {

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "ID";
                dataTable.Columns.Add(dataColumn);

                DataColumn[] dcPK = new DataColumn[1];
                dcPK[0] = dataColumn;


                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Title";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "TypeID";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Publisher";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Year";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "WebAddress";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Authors";
                dataTable.Columns.Add(dataColumn);


                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Description";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "AgeRange";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.DateTime");
                dataColumn.ColumnName = "SortDate";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "MasterCategoryID";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "ChildCategoryID";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Boolean");
                dataColumn.ColumnName = "IsFree";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Boolean");
                dataColumn.ColumnName = "IsReview";
                dataTable.Columns.Add(dataColumn);


                dataTable.PrimaryKey = dcPK;

                XPathDocument docBib = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliography"]);
                XPathNavigator navBib = docBib.CreateNavigator();

                CultureInfo provider = CultureInfo.InvariantCulture;
                string strFormat = "yyyyMMdd";
                string strBibXMLVar = string.Empty;
                string strBibXMLVar2 = string.Empty;
                string strBibXMLVar3 = string.Empty;
                string strChildCatIDs = string.Empty;
                for (int l = 0; l < bibAL.Count; l++)
                {
                    bool foundMatch = false;
                    int myMasterCatID = 0;

                    DataRow dataRow = dataTable.NewRow();
                    // The cast unboxes the list element, so bibAL must hold boxed ints. Any other
                    // type throws InvalidCastException.
                    dataRow["ID"] = (int)bibAL[l];

                    strBibXMLVar = navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/Title").InnerXml;

                    dataRow["Title"] = ProcessFunkyRTF(strBibXMLVar);

                    int bibTypeID = int.Parse(navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/TypeID").InnerXml);
                    dataRow["TypeID"] = bibTypeID;


                    strBibXMLVar = navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/Publisher").InnerXml;

                    dataRow["Publisher"] = ProcessFunkyRTF(strBibXMLVar);


                    strBibXMLVar = navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/Year").InnerXml;

                    dataRow["Year"] = ProcessFunkyRTF(strBibXMLVar);


                    strBibXMLVar = navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/WebAddress").InnerXml;

                    dataRow["WebAddress"] = ProcessFunkyRTF(strBibXMLVar);


                    strBibXMLVar = navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/Authors").InnerXml;

                    dataRow["Authors"] = ProcessFunkyRTF(strBibXMLVar);


                    // The abstract is included only when ShowAbstracts is set and the record's
                    // Permissions value parses as true.
                    bool blnBibIsAccessible = bool.Parse(navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/Permissions").InnerXml);

                    if (ShowAbstracts && blnBibIsAccessible != false)
                    {
                        strBibXMLVar = navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/Description").InnerXml;

                        dataRow["Description"] = ProcessFunkyRTF(strBibXMLVar);
                    }
                    else { dataRow["Description"] = null; }


                    dataRow["AgeRange"] = int.Parse(navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/AgeRange").InnerXml);


                    // SortDateNew must be exactly eight digits in yyyyMMdd form. InvariantCulture
                    // keeps the parse independent of the user's locale.
                    dataRow["SortDate"] = DateTime.ParseExact(navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/SortDateNew").InnerXml, strFormat, provider);


                    dataRow["IsFree"] = bool.Parse(navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/IsFree").InnerXml);

                    dataRow["IsReview"] = bool.Parse(navBib.SelectSingleNode("//results[ID=" + bibAL[l].ToString() + "]/IsReview").InnerXml);


                    strBibXMLVar2 = "BibliographyID = " + bibAL[l].ToString();

                    // The child-category filter is built on the first pass and reused for every
                    // later bibliography, because the string is no longer empty afterwards. For
                    // categories 3 and 5 it reads " AND (ChildCatId = 3 OR ChildCatId = 5) ".
                    if (_DocChildCategories.Length > 0 && string.IsNullOrEmpty(strChildCatIDs))
                    {
                        strChildCatIDs += " AND (";
                        for (int m = 0; m < _DocChildCategories.Length; m++)
                        {
                            if (m == 0) { strChildCatIDs += "ChildCatId = " + _DocChildCategories[m].ToString(); }
                            else { strChildCatIDs += " OR ChildCatId = " + _DocChildCategories[m].ToString(); }
                        }
                        strChildCatIDs += ") ";
                    }


                    // These are the bibliography's category links limited to the requested child
                    // categories. They drive the group assignment below.
                    DataRow[] drBTC = BibsToCats.Select(strBibXMLVar2 + strChildCatIDs, null) ;
                    
                    int myLastCatID = 0;
                    bool notEqual = false;
                    // This lookup ignores the child-category filter, so a bibliography linked to
                    // two different master categories anywhere is detected even when the filter
                    // hides one of them.
                    DataRow[] drBTCCheck = BibsToCats.Select(strBibXMLVar2, null);
                    for (int tempIndex = 0; tempIndex < drBTCCheck.Length; tempIndex++)
                    {
                        if (tempIndex == 0)
                        {
                            myLastCatID = (int)drBTCCheck[tempIndex]["MasterCatId"];
                        }

                        // At the first link whose MasterCatId differs from the one before, the row
                        // gets the general injury master and child keys, and the group logic below
                        // is skipped.
                        if ((int)drBTCCheck[tempIndex]["MasterCatId"] != myLastCatID)
                        {
                            dataRow["MasterCategoryID"] =  int.Parse(CommonData.BIB_GENERAL_MASTER_INJURY_KEY);
                            dataRow["ChildCategoryID"] = int.Parse(CommonData.BIB_GENERAL_CHILD_INJURY_KEY);
                            notEqual = true;
                            break;
                        }
                        myLastCatID = (int)drBTCCheck[tempIndex]["MasterCatId"];
                    }


   
                    if (drBTC.Length > 0 && !notEqual)
                    {
                        int _catID = 0;
                        string selectBibMasterCat;
                        DataRow[] drBTCMasterCat = null;
                        string selectMasterGroups;
                        DataRow[] drMasterGroups = null;
                        int groupIndex;
                        string selectGroupChildren;
                        DataRow[] drChild = null;
                        int catMatches;
                        int catsCompared;
                        DataRow dr;
                        string selectNewGroupCats;
                        DataRow[] drBTCNewGroup = null;
                        int newCatIndex;


                        // Re-selects the filtered links that share the first link's master
                        // category. Their number decides between a plain child category and a
                        // group.
                        selectBibMasterCat = "BibliographyID = " + bibAL[l].ToString() + " AND MasterCatId = " + (int)drBTC[0]["MasterCatId"] + strChildCatIDs;
                        drBTCMasterCat = BibsToCats.Select(selectBibMasterCat, null);
                        // More than one child category under the same master means the
                        // bibliography needs a group ID in ChildCategoryID instead of a single
                        // category.
                        if (drBTCMasterCat.Length > 1)
                        {
                            // Only groups created for the same bibliography type and master
                            // category are candidates for reuse.
                            selectMasterGroups = "TypeID = " + bibTypeID + " AND MasterCatID = " + (int)drBTC[0]["MasterCatId"];
                            drMasterGroups = MasterGroupCat.Select(selectMasterGroups);

                            if (drMasterGroups.Length > 0)
                            {
                                for (groupIndex = 0; groupIndex < drMasterGroups.Length; groupIndex++)
                                {
                                    if (foundMatch) { break; }
                                    selectGroupChildren = "mgcID = " + drMasterGroups[groupIndex]["ID"];
                                    drChild = ChildGroupCat.Select(selectGroupChildren);
                                    // A candidate must have exactly as many child rows as the
                                    // bibliography has links. This size check plus the match count
                                    // below amounts to set equality when there are no repeats.
                                    if (drChild.Length == drBTCMasterCat.Length && drChild.Length > 0)
                                    {
                                        catMatches = 0;
                                        catsCompared = 0;

                                        for (int tempIndex = 0; tempIndex < drBTCMasterCat.Length; tempIndex++)
                                        {
                                            for (int childIndex = 0; childIndex < drChild.Length; childIndex++)
                                            {
                                                if ((int)drBTCMasterCat[tempIndex]["ChildCatId"] == (int)drChild[childIndex]["ChildCatID"])
                                                {
                                                    catMatches++;
                                                }
                                            }
                                            catsCompared++;

                                            // The match is declared only after every link has been
                                            // compared and each found one equal child. For
                                            // example, links {10, 11} match a group whose children
                                            // are 10 and 11.
                                            if (catMatches == drBTCMasterCat.Length && catsCompared == drBTCMasterCat.Length)
                                            {
                                                _catID = (int)drMasterGroups[groupIndex]["ID"];
                                                dataRow["ChildCategoryID"] = _catID;
                                                foundMatch = true;
                                                break;
                                            }
                                        }
                                    }
                                } //end catted
                            } //end drMasterGroups

                            //need to make new gc, loop through drBTCMasterCat and add
                            if (!foundMatch)
                            {
                                // The new group ID is the bibliography's list index plus two. The
                                // first bibliography in the list would create group 2, the fourth
                                // group 5.
                                myMasterCatID = l + 2;
                                DataRow drGC = MasterGroupCat.NewRow();
                                drGC["ID"] = myMasterCatID;
                                drGC["TypeID"] = bibTypeID;
                                drGC["MasterCatID"] = (int)drBTC[0]["MasterCatId"];
                                MasterGroupCat.Rows.Add(drGC);

                                selectNewGroupCats = "BibliographyID = " + bibAL[l].ToString() + " AND MasterCatId = " + (int)drBTC[0]["MasterCatId"] + strChildCatIDs;
                                drBTCNewGroup = BibsToCats.Select(selectNewGroupCats, null);

                                for (newCatIndex = 0; newCatIndex < drBTCNewGroup.Length; newCatIndex++)
                                {
                                    dr = ChildGroupCat.NewRow();
                                    dr["mgcID"] = myMasterCatID;
                                    dr["ChildCatID"] = (int)drBTCNewGroup[newCatIndex]["ChildCatId"];

                                    ChildGroupCat.Rows.Add(dr);
                                }
                                dataRow["ChildCategoryID"] = myMasterCatID;
                            }
                        }
                        else
                        { dataRow["ChildCategoryID"] = (int)drBTC[0]["ChildCatId"]; }

                        // The master category is set from the first filtered link whenever any
                        // filtered link exists. Rows without links keep both category columns
                        // null.
                        dataRow["MasterCategoryID"] = (int)drBTC[0]["MasterCatId"];
                    } //if one found
                    dataTable.Rows.Add(dataRow);

                } //end for
            }


            //return the datatable
            dataTable.TableName = "Bibs";
            return dataTable;
        }

        /// <summary>
        /// An empty filter array matches every category. Otherwise the ID must appear in the array.
        /// </summary>
        public static bool IsChildCatMatch(int CompareChildCatID, ref int[] _DocChildCategories)
        {
            if (_DocChildCategories.Length == 0) { return true; }
            for (int i = 0; i < _DocChildCategories.Length; i++)
            {
                if (_DocChildCategories[i] == CompareChildCatID) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Loads the bibliography-to-category link table. When the file is missing, it returns a
        /// table with no columns, so callers should check the row count before selecting from it.
        /// </summary>
        public static DataTable GetAllBibtoChildCategories()
        {
            DataTable dataTable = new DataTable();
            if (File.Exists(ConfigurationManager.AppSettings["calsarixBibliographyChildCategories"]))
            {
                DataColumn[] dcPK = new DataColumn[1];

                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "ID";
                dataTable.Columns.Add(dataColumn);
                dcPK[0] = dataColumn;

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "BibliographyID";
                dataTable.Columns.Add(dataColumn);


                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "MasterCatId";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "ChildCatId";
                dataTable.Columns.Add(dataColumn);


                dataTable.PrimaryKey = dcPK;

                XPathDocument docBibCats = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliographyChildCategories"]);
                XPathNavigator navBibCats = docBibCats.CreateNavigator();
                XPathExpression exp, exp1, exp2, exp3;
                exp = navBibCats.Compile("//ID");
                exp1 = navBibCats.Compile("//BibliographyId");
                exp2 = navBibCats.Compile("//MasterCatId");
                exp3 = navBibCats.Compile("//ChildCatId");
                XPathNodeIterator iterator = navBibCats.Select(exp);
                XPathNodeIterator iterator1 = navBibCats.Select(exp1);
                XPathNodeIterator iterator2 = navBibCats.Select(exp2);
                XPathNodeIterator iterator3 = navBibCats.Select(exp3);

                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    iterator2.MoveNext();
                    iterator3.MoveNext();

                    DataRow dataRow = dataTable.NewRow();
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataRow["BibliographyID"] = int.Parse(iterator1.Current.Value);
                    dataRow["MasterCatId"] = int.Parse(iterator2.Current.Value);
                    dataRow["ChildCatId"] = int.Parse(iterator3.Current.Value);
                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Collects bibliography IDs for the document wizard from the requested child categories,
        /// de-duplicated in the same way as GetDocIDs.
        /// </summary>
        public static NameValueCollection GetBibForDocWizard(int AgeRangeFilterID, int[] DocChildCategories)
        {
            NameValueCollection nvcUndupedBibIDs = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixBibliography"]) &&
                File.Exists(ConfigurationManager.AppSettings["calsarixBibliographyChildCategories"]))
            {
                NameValueCollection nvcDocWizBibIDs = new NameValueCollection();

                XPathDocument docBib = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliography"]);
                XPathNavigator navBib = docBib.CreateNavigator();
                XPathDocument docBibCats = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliographyChildCategories"]);
                XPathNavigator navBibCats = docBibCats.CreateNavigator();

                for (int i = 0; i < DocChildCategories.Length; i++)
                {
                    XPathExpression exp0;
                    exp0 = navBibCats.Compile("//results[ChildCatId=" + DocChildCategories[i].ToString() + "]/BibliographyId/text()");
                    XPathNodeIterator iterator0 = navBibCats.Select(exp0);
                    for (int j = 0; j < iterator0.Count; j++)
                    {
                        iterator0.MoveNext();
                        string strBibAgeRangeTypeID = navBib.SelectSingleNode("//results[ID=" + iterator0.Current.Value + "]/AgeRange").InnerXml;
                        string strBibTypeID = navBib.SelectSingleNode("//results[ID=" + iterator0.Current.Value + "]/TypeID").InnerXml;
                        // Accepts records whose age range equals the wizard's choice or is stored
                        // as "-1" or "1".
                        if (strBibAgeRangeTypeID == AgeRangeFilterID.ToString() || strBibAgeRangeTypeID == "-1" || strBibAgeRangeTypeID == "1")
                        {
                            // Records with TypeID "3" are never offered to the wizard.
                            if (strBibTypeID != "3")
                            {
                                nvcDocWizBibIDs.Add(i.ToString() + j.ToString(), iterator0.Current.Value);
                            }
                        }
                    }
                }
                nvcUndupedBibIDs = IDDupeFilter(nvcDocWizBibIDs);
            }
            return nvcUndupedBibIDs;
        }
        #endregion

        #region Encryption/Decryption

        /// <summary>
        /// Encrypts a string and writes it to the file, replacing any previous contents.
        /// </summary>
        public static void EncryptFile(string fileName, string strData)
        {
            byte[] entropy = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };

            MemoryStream xmlMS = new MemoryStream();
            // StreamWriter's default encoding is UTF-8 without a byte-order mark, so the decrypted
            // bytes come back as plain UTF-8 text.
            StreamWriter stmWriter = new StreamWriter(xmlMS);

            stmWriter.Write(strData);
            stmWriter.Flush();
            xmlMS.Position = 0;
            Byte[] clearByte = xmlMS.ToArray();

            // With LocalMachine scope, any account on this computer can decrypt the file, but
            // another computer cannot. Cache files copied between machines therefore fail to
            // decrypt.
            Byte[] encryptedData = ProtectedData.Protect(clearByte, entropy, DataProtectionScope.LocalMachine);

            // FileMode.Create creates or empties the file before the access rule is applied, so
            // GetAccessControl always finds an existing file.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // Create a new SecurityIdentifier object.
                System.Security.Principal.SecurityIdentifier sid = new System.Security.Principal.SecurityIdentifier(
                                                                       System.Security.Principal.WellKnownSidType.WorldSid, null);

                // Create an NTAccount object from the SecurityIdentifier object.
                NTAccount account = sid.Translate(typeof(NTAccount)) as NTAccount;

                // Get the NTAccount String.
                string everyone = account.ToString();

                // Create a FileSecurity instance for the file.

                if (Environment.OSVersion.Platform == PlatformID.Win32NT) // file ACLs exist on Windows only
                {
                // Adds a full-control allow rule for the world SID under its translated account
                // name, so other users of the machine can rewrite the cache. The rule is added
                // only on Windows NT platforms.
                FileSecurity fSecurity = File.GetAccessControl(fileName);

                // Access to the new group.
                fSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                // Set the new access settings.
                File.SetAccessControl(fileName, fSecurity);
                }

                fs.Write(encryptedData, 0, encryptedData.Length);
            }
        }

        /// <summary>
        /// Encrypts a DataSet's XML and writes it to the file. A null DataSet writes nothing.
        /// </summary>
        public static void EncryptFile(string fileName, DataSet dsTable)
        {
            if (dsTable != null)
            {
                Byte[] entropy = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };

                // A DataSet that carries extended properties must carry a matching "Checksum"
                // property. A mismatch throws and leaves the file untouched.
                if (dsTable.ExtendedProperties.Count > 0)
                {

                    if (!Checkhash(dsTable.ExtendedProperties["Checksum"].ToString(), dsTable))
                    {
                        throw new Exception("Checksum mismatch detected for: " + fileName.ToString());
                    }
                }


                MemoryStream xmlMS = new MemoryStream();
                // WriteXml to a stream writes data only, without a schema. Readers therefore find
                // fields by element name through XPath, not by typed columns.
                dsTable.WriteXml(xmlMS);
                Byte[] clearByte = xmlMS.ToArray();
                Byte[] encryptedData = ProtectedData.Protect(clearByte, entropy, DataProtectionScope.LocalMachine);

                // Get the destination file attributes.
                if (File.Exists(fileName))
                {
                    // Create a new SecurityIdentifier object.
                    System.Security.Principal.SecurityIdentifier sid = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);

                    // Create an NTAccount object from the SecurityIdentifier object.
                    NTAccount account = sid.Translate(typeof(NTAccount)) as NTAccount;

                    // Get the NTAccount String.
                    string everyone = account.ToString();

                    // Create a FileSecurity instance for the file.
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT) // file ACLs exist on Windows only
                    {
                    // An existing file gets the same world full-control rule as in the string
                    // overload before it is overwritten.
                    FileSecurity fSecurity = File.GetAccessControl(fileName);

                    // Access to the new group.
                    fSecurity.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                    // Set the new access settings.
                    File.SetAccessControl(fileName, fSecurity);
                    }

                    FileAttributes destAtt = File.GetAttributes(fileName);
                    // Resets the attributes to Normal so a read-only file can still be truncated
                    // by FileMode.Create.
                    File.SetAttributes(fileName, FileAttributes.Normal);
                }

                try
                {
                    // Only the write itself is guarded.
                    using (FileStream fs = new FileStream(fileName, FileMode.Create))
                    {
                        fs.Write(encryptedData, 0, encryptedData.Length);
                    }
                }
                catch (Exception ex)
                {
                    // A write failure is shown to the user and swallowed, so the caller carries on
                    // as if the file had been saved.
                    MessageBox.Show("Data file currently unavailable \n Datafile:" + fileName + "\n" + ex.ToString(), "Notice");
                }
            }
        }



        /// <summary>
        /// Returns the decrypted bytes as a MemoryStream positioned at the start, or null when the
        /// file is missing. The caller owns and disposes the stream.
        /// </summary>
        public static MemoryStream DecryptFileMS(string fileName)
        {
            byte[] entropyArray = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };

            Byte[] decryptedArray = new Byte[0];
            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    Byte[] fileArray = new Byte[fs.Length];
                    fs.Read(fileArray, 0, (int)fs.Length);


                    decryptedArray = new Byte[fs.Length];
                    // Unprotect replaces the array allocated on the line above. Bytes from another
                    // machine or user scope make it throw CryptographicException.
                    decryptedArray = ProtectedData.Unprotect(fileArray, entropyArray, DataProtectionScope.LocalMachine);
                }
                MemoryStream decMS = new MemoryStream(decryptedArray);
                return decMS;
            }
            else { return null; }
        }
       
        /// <summary>
        /// Decrypts the file and parses it as XML. Returns null for a missing file, which is why
        /// most callers check File.Exists first.
        /// </summary>
        public static XPathDocument DecryptFile(string fileName)
        {
            byte[] entropyArray = new Byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            XPathDocument returnDocument;
            Byte[] decryptedArray = new Byte[0];

            if (File.Exists(fileName))
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    Byte[] fileArray = new Byte[fs.Length];
                    fs.Read(fileArray, 0, (int)fs.Length);


                    decryptedArray = new Byte[fs.Length];
                    decryptedArray = ProtectedData.Unprotect(fileArray, entropyArray, DataProtectionScope.LocalMachine);
                }


                // XPathDocument reads the whole stream while it is constructed, so disposing the
                // stream afterwards leaves the document usable.
                using (MemoryStream decMS = new MemoryStream(decryptedArray))
                {
                    XPathDocument returnShellDocument = new XPathDocument(decMS);
                    returnDocument = returnShellDocument;
                }
            }
            else { return null; }
            return returnDocument;
        }

        #endregion

        #region State mgmt

        /// <summary>
        /// Loads the ID/CountryName list, pairing the nth ID with the nth name.
        /// </summary>
        public static DataTable GetCountries()
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "CountryName";
            dataTable.Columns.Add(dataColumn);

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDataReplacementCountries"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDataReplacementCountries"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                XPathExpression exp1;
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//CountryName");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                for (int i = 0; i < iterator.Count; i++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataRow["CountryName"] = iterator1.Current.Value;
                    dataTable.Rows.Add(dataRow);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Loads the states of one country. The country filter sits in the XPath predicates, and
        /// each returned row carries the requested CountryID.
        /// </summary>
        public static DataTable GetStatesForCountry(int CountryID)
        {
            DataTable dataTable = new DataTable();
            DataColumn dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "ID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "CountryID";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.String");
            dataColumn.ColumnName = "StateName";
            dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.DataType = System.Type.GetType("System.Int32");
            dataColumn.ColumnName = "StateElements";
            dataTable.Columns.Add(dataColumn);

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDataReplacementStates"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDataReplacementStates"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                XPathExpression exp1;
                XPathExpression exp2;
                exp = nav.Compile("//results[CountryID=" + CountryID.ToString() + "]/ID");
                exp1 = nav.Compile("//results[CountryID=" + CountryID.ToString() + "]/StateName");
                exp2 = nav.Compile("//results[CountryID=" + CountryID.ToString() + "]/StateElements");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                XPathNodeIterator iterator2 = nav.Select(exp2);
                for (int i = 0; i < iterator.Count; i++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    iterator2.MoveNext();
                    dataRow["ID"] = int.Parse(iterator.Current.Value);
                    dataRow["CountryID"] = CountryID;
                    dataRow["StateName"] = iterator1.Current.Value;
                    // StateElements is an ID into the state-elements file that GetStateElements
                    // follows.
                    dataRow["StateElements"] = int.Parse(iterator2.Current.Value);
                    dataTable.Rows.Add(dataRow);
                }
            }


            return dataTable;
        }

        /// <summary>
        /// Returns the two column values defined for a state, or two nulls when either file is
        /// missing. The two slots have the same shape as the stateDRE pair that PerformDRE reads.
        /// </summary>
        public static string[] GetStateElements(int StateID)
        {
            string[] strFormElements = new string[2];
            if (File.Exists(ConfigurationManager.AppSettings["calsarixDataReplacementStateElements"])
                && File.Exists(ConfigurationManager.AppSettings["calsarixDataReplacementStates"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDataReplacementStates"]);
                XPathDocument doc1 = DecryptFile(ConfigurationManager.AppSettings["calsarixDataReplacementStateElements"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathNavigator nav1 = doc1.CreateNavigator();
                XPathExpression exp;
                exp = nav.Compile("//results[ID=" + StateID.ToString() + "]/StateElements");
                XPathNavigator iterator;
                iterator = nav.SelectSingleNode(exp);
                XPathNavigator iterator1;
                XPathExpression exp1;
                XPathExpression exp2;
                // Two-step lookup: the state's StateElements value becomes the ID of the
                // state-elements record whose Column1 and Column2 are returned. A state or element
                // ID that does not exist throws on the null navigator.
                exp1 = nav1.Compile("//results[ID=" + iterator.InnerXml + "]/Column1");
                exp2 = nav1.Compile("//results[ID=" + iterator.InnerXml + "]/Column2");
                iterator1 = nav1.SelectSingleNode(exp1);
                XPathNavigator iterator2;
                iterator2 = nav1.SelectSingleNode(exp2);
                
                strFormElements[0] = iterator1.InnerXml;
                strFormElements[1] = iterator2.InnerXml;
            }
            return strFormElements;
        }

        #endregion

        #region News

        /// <summary>
        /// Returns the news items that are active today. With no news file, the table has no
        /// columns.
        /// </summary>
        public static DataTable GetLatestNews()
        {
            DataTable dataTable = new DataTable();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixNews"]))
            {
                DataColumn[] dcPK = new DataColumn[1];

                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "ID";
                dataTable.Columns.Add(dataColumn);
                dcPK[0] = dataColumn;

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Title";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "Article";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Boolean");
                dataColumn.ColumnName = "Active";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.DateTime");
                dataColumn.ColumnName = "StartDate";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.DateTime");
                dataColumn.ColumnName = "EndDate";
                dataTable.Columns.Add(dataColumn);

                dataTable.PrimaryKey = dcPK;


                XPathDocument docNews = DecryptFile(ConfigurationManager.AppSettings["calsarixNews"]);
                XPathNavigator navNews = docNews.CreateNavigator();
                XPathExpression exp6, exp7, exp8, exp9, exp10, exp11;
                exp6 = navNews.Compile("//ID");
                exp7 = navNews.Compile("//Title");
                exp8 = navNews.Compile("//Article");
                exp9 = navNews.Compile("//Active");
                exp10 = navNews.Compile("//StartDate");
                exp11 = navNews.Compile("//EndDate");
                XPathNodeIterator iterator6 = navNews.Select(exp6);
                XPathNodeIterator iterator7 = navNews.Select(exp7);
                XPathNodeIterator iterator8 = navNews.Select(exp8);
                XPathNodeIterator iterator9 = navNews.Select(exp9);
                XPathNodeIterator iterator10 = navNews.Select(exp10);
                XPathNodeIterator iterator11 = navNews.Select(exp11);
                for (int i = 0; i < iterator6.Count; i++)
                {
                    iterator6.MoveNext();
                    int _ID = int.Parse(iterator6.Current.Value);

                    iterator7.MoveNext();
                    string _Title = iterator7.Current.Value;

                    iterator8.MoveNext();
                    string _Article = iterator8.Current.Value;

                    iterator9.MoveNext();
                    bool _Active = bool.Parse(iterator9.Current.Value);

                    iterator10.MoveNext();
                    DateTime _StartDate = DateTime.Parse(iterator10.Current.Value);
                    // A date equal to SqlDateTime.MinValue is treated as unset and replaced by
                    // today, so a missing start or end never excludes an item.
                    if (_StartDate.Date.Equals(SqlDateTime.MinValue.Value))
                    {
                        _StartDate = System.DateTime.Today.Date;
                    }

                    iterator11.MoveNext();
                    DateTime _EndDate = DateTime.Parse(iterator11.Current.Value);
                    if (_EndDate.Date.Equals(SqlDateTime.MinValue.Value))
                    {
                        _EndDate = System.DateTime.Today.Date;
                    }

                    // An item is kept only if it is flagged active and today falls between its
                    // start and end dates, both ends included.
                    if (_Active)
                    {
                        if (_StartDate.Date <= System.DateTime.Today.Date)
                        {
                            if (_EndDate.Date >= System.DateTime.Today.Date)
                            {
                                DataRow dataRow = dataTable.NewRow();
                                dataRow["ID"] = _ID;
                                dataRow["Title"] = _Title;
                                dataRow["Article"] = _Article;
                                dataRow["Active"] = _Active;
                                dataRow["StartDate"] = _StartDate;
                                dataRow["EndDate"] = _EndDate;
                                dataTable.Rows.Add(dataRow);
                            }
                        }
                    }
                }
            }

            return dataTable;
        }
        #endregion

        #region Doc Choice Management
        /// <summary>
        /// Returns master categories as ID→Name in file order.
        /// </summary>
        public static NameValueCollection GetDocumentMasterCategories()
        {
            NameValueCollection nvc = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDocumentMasterCategories"]))
            {

                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentMasterCategories"]);
                XPathNavigator nav;
                XPathExpression exp;
                XPathExpression exp1;
                nav = doc.CreateNavigator();
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//Name");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    nvc.Add(iterator.Current.Value, iterator1.Current.Value);
                }
            }
            return nvc;
        }

        /// <summary>
        /// Returns the child categories of one master as ID→Name.
        /// </summary>
        public static NameValueCollection GetDocumentChildCategories(int MasterID)
        {
            NameValueCollection nvc = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]);
                XPathNavigator nav;
                XPathExpression exp;
                nav = doc.CreateNavigator();
                exp = nav.Compile("//results[MasterID=" + MasterID.ToString() + "]");
                XPathNodeIterator iterator;
                iterator = nav.Select(exp);
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    XPathNavigator nav2 = iterator.Current;
                    // Reads the ID from the record's first child and the name from the third,
                    // skipping the second. This depends on the element order in the stored
                    // records.
                    nav2.MoveToFirstChild();
                    string strChildCatID = nav2.Value;
                    nav2.MoveToNext();
                    nav2.MoveToNext();
                    string strChildCatName = nav2.Value;
                    nvc.Add(strChildCatID, strChildCatName);
                }
            }
            return nvc;
        }


        /// <summary>
        /// True when any child-document property record pairs this child category with this
        /// provider filter.
        /// </summary>
        public static bool CheckChildDocumentProviderType(int ChildCatID, int ProviderID)
        {
            bool returnBool = false;
            if (File.Exists(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixChildDocumentProperties"]);
                XPathNavigator nav;
                XPathExpression exp;

                nav = doc.CreateNavigator();
                exp = nav.Compile("//results[ChildCatID=" + ChildCatID + " and ProviderFilter=" + ProviderID + "]");

                XPathNodeIterator iterator;
                iterator = nav.Select(exp);
                if (iterator.Count > 0)
                {
                    returnBool = true;
                }
            }
            return returnBool;
        }


        /// <summary>
        /// Returns every child category as ID→Name, with no master filter.
        /// </summary>
        public static NameValueCollection GetDocumentChildCategories()
        {
            NameValueCollection nvc = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]))
            {

                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]);
                XPathNavigator nav;
                XPathExpression exp;
                XPathExpression exp1;
                nav = doc.CreateNavigator();
                exp = nav.Compile("//ID");
                exp1 = nav.Compile("//Name");
                XPathNodeIterator iterator = nav.Select(exp);
                XPathNodeIterator iterator1 = nav.Select(exp1);
                for (int i = 0; i < iterator.Count; i++)
                {
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    nvc.Add(iterator.Current.Value, iterator1.Current.Value);
                }
            }
            return nvc;
        }

        /// <summary>
        /// For a master ID that exists, returns its child categories labelled "Master - Child",
        /// skipping the one named "Default". An unknown master ID gives an empty collection.
        /// </summary>
        public static NameValueCollection GetCombinedCategories(int MasterID)
        {
            NameValueCollection nvc = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDocumentChildCategories"]);
                XPathNavigator nav;
                nav = doc.CreateNavigator();
                NameValueCollection nvc1 = GetDocumentMasterCategories();

                for (int i = 0; i < nvc1.Count; i++)
                {
                    if (nvc1.GetKey(i) == MasterID.ToString())
                    {
                        XPathExpression exp;
                        exp = nav.Compile("//results[MasterID=" + MasterID + "]");
                        XPathNodeIterator iterator;
                        iterator = nav.Select(exp);
                        for (int j = 0; j < iterator.Count; j++)
                        {
                            iterator.MoveNext();
                            XPathNavigator nav2 = iterator.Current;
                            nav2.MoveToFirstChild();
                            string strChildCatID = nav2.Value;
                            nav2.MoveToNext();
                            nav2.MoveToNext();
                            string strChildCatName = nav2.Value;
                            if (!(strChildCatName == "Default")) { nvc.Add(strChildCatID, nvc1.Get(i) + " - " + strChildCatName); }
                        }
                    }
                }
            }
            return nvc;
        }

        /// <summary>
        /// Returns one slot per master category, in master order. A slot holds the master's ID when
        /// that master has a child named "Default", and 0 otherwise.
        /// </summary>
        public static int[] GetLoneMasterCategories()
        {
            NameValueCollection nvc = GetDocumentMasterCategories();
            int[] intNewMasterCatIDs = new int[nvc.Count];

            for (int i = 0; i < nvc.Count; i++)
            {
                NameValueCollection nvc1 = GetDocumentChildCategories(int.Parse(nvc.GetKey(i)));
                for (int j = 0; j < nvc1.Count; j++)
                {
                    if (nvc1.Get(j) == "Default")
                    {
                        intNewMasterCatIDs[i] = int.Parse(nvc.GetKey(i));
                        break;
                    }
                }
            }
            return intNewMasterCatIDs;
        }
        #endregion

        #region Bibliography

        /// <summary>
        /// Returns bibliography types as ID→Name.
        /// </summary>
        public static NameValueCollection GetBibliographyTypes()
        {
            NameValueCollection nvc = new NameValueCollection();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixBibliographyTypes"]))
            {
                XPathDocument doc6 = DecryptFile(ConfigurationManager.AppSettings["calsarixBibliographyTypes"]);
                XPathNavigator nav6;
                XPathExpression exp6;
                XPathExpression exp7;
                nav6 = doc6.CreateNavigator();
                exp6 = nav6.Compile("//ID");
                exp7 = nav6.Compile("//Name");
                XPathNodeIterator iterator6 = nav6.Select(exp6);
                XPathNodeIterator iterator7 = nav6.Select(exp7);
                for (int i = 0; i < iterator6.Count; i++)
                {
                    iterator6.MoveNext();
                    iterator7.MoveNext();
                    nvc.Add(iterator6.Current.Value, iterator7.Current.Value);
                }
            }
            return nvc;
        }
        #endregion

        #region Error and login reporting
        /// <summary>
        /// Sends the error text to the web service and returns its success flag. Network failures
        /// from the call are not caught here.
        /// </summary>
        public static bool SendAppError(string error)
        {
            WebServices LCPws = new WebServices();
            string strHardWareKey = "HARDWARE_KEY_PLACEHOLDER";
            bool returnBool = false;

            returnBool = LCPws.SendErrorReport(error, strHardWareKey);

            if (returnBool)
            {
                returnBool = true;
            }
            return returnBool;
        }

        /// <summary>
        /// Writes the local license values into the licence file. Each value goes into its own row
        /// with the other columns left empty, and the readers below rely on that layout.
        /// </summary>
        public static void SaveLocalLicenseData(string RegCode, DateTime RegDate, int UserState, int NumTrials, string appVersion)
        {

            DataTable dtTable = new DataTable();

            DataColumn firstDataColumn = new DataColumn();
            firstDataColumn.DataType = System.Type.GetType("System.String");
            firstDataColumn.ColumnName = "RegCode";
            firstDataColumn.AutoIncrement = false;
            firstDataColumn.Caption = "RegCode";
            firstDataColumn.ReadOnly = false;
            firstDataColumn.Unique = false;
            // Add the Column to the DataColumnCollection.
            dtTable.Columns.Add(firstDataColumn);


            // Create second column.
            DataColumn dateTimeColumn = new DataColumn();
            dateTimeColumn.DataType = System.Type.GetType("System.DateTime");
            dateTimeColumn.ColumnName = "StartDate";
            dateTimeColumn.AutoIncrement = false;
            dateTimeColumn.Caption = "StartDate";
            dateTimeColumn.ReadOnly = false;
            dateTimeColumn.Unique = false;
            // Add the Column to the DataColumnCollection.
            dtTable.Columns.Add(dateTimeColumn);


            DataColumn intColumn = new DataColumn();
            intColumn.DataType = System.Type.GetType("System.Int32");
            intColumn.ColumnName = "UserState";
            intColumn.AutoIncrement = false;
            intColumn.Caption = "UserState";
            intColumn.ReadOnly = false;
            intColumn.Unique = false;
            // Add the Column to the DataColumnCollection.
            dtTable.Columns.Add(intColumn);


            DataColumn intColumn2 = new DataColumn();
            intColumn2.DataType = System.Type.GetType("System.Int32");
            intColumn2.ColumnName = "NumTrials";
            intColumn2.AutoIncrement = false;
            intColumn2.Caption = "NumTrials";
            intColumn2.ReadOnly = false;
            intColumn2.Unique = false;
            dtTable.Columns.Add(intColumn2); // Add the Column to the DataColumnCollection.


            DataColumn thirdDataColumn = new DataColumn();
            thirdDataColumn.DataType = System.Type.GetType("System.String");
            thirdDataColumn.ColumnName = "appVersion";
            thirdDataColumn.AutoIncrement = false;
            thirdDataColumn.Caption = "appVersion";
            thirdDataColumn.ReadOnly = false;
            thirdDataColumn.Unique = false;
            // Add the Column to the DataColumnCollection.
            dtTable.Columns.Add(thirdDataColumn);




            // Create new DataRow objects and add to DataTable.

            DataRow dtRow = dtTable.NewRow();

            // WriteXml leaves out null columns, so every row element holds a single field.
            // GetLocalLicenseHash can then take the first element of each name.
            dtRow["RegCode"] = RegCode;

            dtTable.Rows.Add(dtRow);


            // Create new DataRow objects and add to DataTable.

            dtRow = dtTable.NewRow();

            dtRow["StartDate"] = RegDate;

            dtTable.Rows.Add(dtRow);


            // Create new DataRow objects and add to DataTable.

            dtRow = dtTable.NewRow();

            dtRow["UserState"] = UserState;

            dtTable.Rows.Add(dtRow);


            // Create new DataRow objects and add to DataTable.

            dtRow = dtTable.NewRow();

            dtRow["NumTrials"] = NumTrials;

            dtTable.Rows.Add(dtRow);


            dtRow = dtTable.NewRow();

            dtRow["appVersion"] = appVersion;

            dtTable.Rows.Add(dtRow);


            // The DataSet has no extended properties, so EncryptFile skips the checksum test for
            // it.
            DataSet ds = new DataSet();
            ds.Tables.Add(dtTable);
            EncryptFile(ConfigurationManager.AppSettings["calsarixLLocalData"], ds);
        }

        /// <summary>
        /// Reads the local license values into a Hashtable, keyed by the same names
        /// SaveLocalLicenseData writes. A missing or unreadable file is replaced by default values,
        /// which are also saved.
        /// </summary>
        public static Hashtable GetLocalLicenseHash()
        {
            Hashtable hash = new Hashtable();

            bool FORCE_DEFAULT = false;
            bool updateVersion = false;
            try
            {
                if (File.Exists(ConfigurationManager.AppSettings["calsarixLLocalData"]))
                {

                    XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixLLocalData"]);
                    XPathNavigator nav = doc.CreateNavigator();
                    XPathExpression exp;
                    exp = nav.Compile("//RegCode");
                    XPathNodeIterator iterator;
                    iterator = nav.Select(exp);
                    XPathExpression exp1;
                    exp1 = nav.Compile("//StartDate");
                    XPathNodeIterator iterator1;
                    iterator1 = nav.Select(exp1);
                    XPathExpression exp2;
                    exp2 = nav.Compile("//UserState");
                    XPathNodeIterator iterator2;
                    iterator2 = nav.Select(exp2);
                    XPathExpression exp3;
                    exp3 = nav.Compile("//NumTrials");
                    XPathNodeIterator iterator3;
                    iterator3 = nav.Select(exp3);

                    XPathExpression exp4;
                    exp4 = nav.Compile("//appVersion");
                    XPathNodeIterator iterator4;
                    iterator4 = nav.Select(exp4);

                    // Each iterator is moved to its first match only, so only the first occurrence
                    // of each field name counts.
                    iterator.MoveNext();
                    iterator1.MoveNext();
                    iterator2.MoveNext();
                    iterator3.MoveNext();
                    iterator4.MoveNext();

                    hash.Add("RegCode", iterator.Current.Value);
                    hash.Add("StartDate", iterator1.Current.Value);
                    hash.Add("UserState", iterator2.Current.Value);
                    hash.Add("NumTrials", iterator3.Current.Value);
                    hash.Add("appVersion", iterator4.Current.Value);

                    if (string.IsNullOrEmpty(iterator4.Current.Value.ToString()) ||
                        iterator4.Current.Value.ToString().Length > 10) { updateVersion = true; }
                }
                else { FORCE_DEFAULT = true; }
            }
            catch { FORCE_DEFAULT = true; }

            if (FORCE_DEFAULT)
            {
                hash.Add("RegCode", "Y00011112222");
                hash.Add("StartDate", DateTime.Now);
                hash.Add("UserState", 4);
                hash.Add("NumTrials", 0);
                hash.Add("appVersion", "0.0.0.1");
                SaveLocalLicenseData("Y00011112222", DateTime.Now, 4, 0, "0.0.0.1");

            }

            if (updateVersion)
            {
                SaveLocalLicenseData(hash["RegCode"].ToString(),
                        DateTime.Parse(hash["StartDate"].ToString()),
                        int.Parse(hash["UserState"].ToString()),
                        int.Parse(hash["NumTrials"].ToString()),
                        "0.0.0.1");
            }

            return hash;
        }

        /// <summary>
        /// Re-saves the local license values with the running Application.ProductVersion. After
        /// this, the startup check stops reporting a mismatch until the product version changes.
        /// </summary>
        public static void SaveCurrentAppVersion()
        {
            Hashtable hash = GetLocalLicenseHash();
            SaveLocalLicenseData(hash["RegCode"].ToString(),
                    DateTime.Parse(hash["StartDate"].ToString()),
                    int.Parse(hash["UserState"].ToString()),
                    int.Parse(hash["NumTrials"].ToString()),
                    Application.ProductVersion);
        }

        /// <summary>
        /// Reads the server-issued license details. If the file lacks companyName, it first
        /// re-fetches the data using the local RegCode, then reads the file again. No file means an
        /// empty Hashtable.
        /// </summary>
        public static Hashtable GetServerLicenseHash()
        {
            Hashtable hash = new Hashtable();
            if (File.Exists(ConfigurationManager.AppSettings["calsarixLServerData"]))
            {

                bool shouldDoSelectNow = false;

                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixLServerData"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp;
                exp = nav.Compile("//companyName");
                XPathNodeIterator iterator;
                iterator = nav.Select(exp);
                iterator.MoveNext();
                // Count is the number of matches for //companyName. Zero means the stored server
                // data is incomplete.
                if (iterator.Count == 0) { shouldDoSelectNow = true; }
                if (shouldDoSelectNow)
                {
                    Hashtable htTemp = GetLocalLicenseHash();

                    // The return value is ignored. If the fetch fails, the old file is read again
                    // and companyName may still be absent.
                    ValidateAndPullServerRegData(htTemp["RegCode"].ToString());
                    doc = DecryptFile(ConfigurationManager.AppSettings["calsarixLServerData"]);
                    nav = doc.CreateNavigator();
                    exp = nav.Compile("//companyName");
                    iterator = nav.Select(exp);
                    iterator.MoveNext();
                }

                XPathExpression exp1;
                exp1 = nav.Compile("//email");
                XPathNodeIterator iterator1;
                iterator1 = nav.Select(exp1);
                iterator1.MoveNext();
                XPathExpression exp2;
                exp2 = nav.Compile("//firstName");
                XPathNodeIterator iterator2;
                iterator2 = nav.Select(exp2);
                iterator2.MoveNext();
                XPathExpression exp3;
                exp3 = nav.Compile("//lastName");
                XPathNodeIterator iterator3;
                iterator3 = nav.Select(exp3);
                iterator3.MoveNext();
                XPathExpression exp4;
                exp4 = nav.Compile("//createdOn");
                XPathNodeIterator iterator4;
                iterator4 = nav.Select(exp4);
                iterator4.MoveNext();

                hash.Add("email", iterator1.Current.Value);
                // The server's createdOn value is exposed under the key "StartDate".
                hash.Add("StartDate", iterator4.Current.Value);
                hash.Add("firstName", iterator2.Current.Value);
                hash.Add("lastName", iterator3.Current.Value);
                hash.Add("companyName", iterator.Current.Value);

            }
            return hash;
        }


        /// <summary>
        /// Recomputes the MD5 of the DataSet's current XML and compares it byte by byte with the
        /// Base64 "Checksum" extended property. The result is true only when both match in length
        /// and in every byte.
        /// </summary>
        public static bool Checkhash(string hashCode, DataSet dsTable)
        {
            MemoryStream xmlMS = new MemoryStream();
            dsTable.WriteXml(xmlMS);
            //use saved checksum instead of what is being passed into the function
            byte[] pass = Convert.FromBase64String(dsTable.ExtendedProperties["Checksum"].ToString());
            // The hash covers the WriteXml output, so any change to the data or to how it
            // serialises makes the check fail.
            byte[] hashCode2 = new MD5CryptoServiceProvider().ComputeHash(xmlMS.ToArray());

            bool success = false;
            if (pass.Length == hashCode2.Length)
            {
                int i = 0;
                while ((i < pass.Length) && (pass[i] == hashCode2[i])) { i += 1; }
                if (i == pass.Length) { success = true; }
            }
            return success;
        }

        /// <summary>
        /// Returns the company-name override from the open StartUp form when it is set, otherwise
        /// the server companyName, otherwise an empty string. A StartUp form must be open when this
        /// is called.
        /// </summary>
        public static string GetCompanyName()
        {
            string strTempFix = string.Empty;
            Hashtable hash = GetServerLicenseHash();

            StartUp st  = (StartUp) Application.OpenForms["StartUp"];
            if (!st.GetCompanyNameOverride.Equals(string.Empty))
            {
                return st.GetCompanyNameOverride;            
            }

            if (hash.Count > 0)
            {
                return hash["companyName"].ToString();
            }
            return strTempFix;
        }


        /// <summary>
        /// Asks the web service to confirm the registration code and stores the returned data in
        /// the server license file. Returns false without any network call for an empty or blank
        /// code, and false when the first returned table has no rows.
        /// </summary>
        public static bool ValidateAndPullServerRegData(string regCode)
        {
            if (regCode != CommonData.CONST_BLANK_REGCODE && regCode != string.Empty)
            {
                DataSet dsRegData = new DataSet();
                WebServices LCPws = new WebServices();

                dsRegData = LCPws.EnsureLicense(regCode, "HARDWARE_KEY_PLACEHOLDER");
                if (dsRegData.Tables[0].Rows.Count > 0)
                {
                    EncryptFile(ConfigurationManager.AppSettings["calsarixLServerData"], dsRegData);
                    return true;
                }
                else { return false; }
            }
            else { return false; }
        }


        #endregion

        #region Data Replacement Element Downloading

        /// <summary>
        /// Replaces the lowercase header-column placeholder. The value is lowercased here as well,
        /// whatever the caller passes.
        /// </summary>
        public static string SetSpecialHeaderColLowerCase(string baseSnippet, string specialParagraph)
        {
            baseSnippet = baseSnippet.Replace("[%specialHeaderColLowercase%]", specialParagraph.ToLower());
            return baseSnippet;
        }


        /// <summary>
        /// Exact, case-sensitive "Male" gives he/him/his. Any other value, including empty or
        /// "male", gives she/her/her.
        /// </summary>
        public static string SetGender(string baseSnippet, string gender)
        {
            if (gender.Equals("Male"))
            {
                baseSnippet = baseSnippet.Replace("[%GenderNominative%]", "he");
                baseSnippet = baseSnippet.Replace("[%GenderObjective%]", "him");
                baseSnippet = baseSnippet.Replace("[%GenderPossessive%]", "his");             
            }
            else
            {                
                baseSnippet = baseSnippet.Replace("[%GenderNominative%]", "she");
                baseSnippet = baseSnippet.Replace("[%GenderObjective%]", "her");
                baseSnippet = baseSnippet.Replace("[%GenderPossessive%]", "her");
            }
            return baseSnippet;
        }


        /// <summary>
        /// Fills the column-header and column-layout placeholders from the application settings
        /// chosen by columnFormat, then fills the placeholders shared by every style. An unknown
        /// style skips the switch but still gets the shared replacements.
        /// </summary>
        public static string SetColumnFormat(string baseColumnFormat, int columnFormat)
        {
            PelvoRo.Properties.Settings myDefaultSettings = PelvoRo.Properties.Settings.Default;



            switch (columnFormat)
            {
                case (int)ColumnStyles.Basic:
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Eval%]", myDefaultSettings.ColHeader_Eval_Basic);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_RoutineCare%]", myDefaultSettings.ColHeader_RoutineCare_Basic);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_SurgeryProcedural%]", myDefaultSettings.ColHeader_SurgeryProcedural_Basic);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Diagnostic%]", myDefaultSettings.ColHeader_Diagnostic_Basic);


                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Eval%]", myDefaultSettings.Columns_Eval_Basic);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_RoutineCare%]", myDefaultSettings.Columns_RoutineCare_Basic);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_SurgeryProcedural%]", myDefaultSettings.Columns_SurgeryProcedural_Basic);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Diagnostic%]", myDefaultSettings.Columns_Diagnostic_Basic);
                    break;

                case (int)ColumnStyles.CptCode:
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Eval%]", myDefaultSettings.ColHeader_Eval_CptCode);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_RoutineCare%]", myDefaultSettings.ColHeader_RoutineCare_CptCode);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_SurgeryProcedural%]", myDefaultSettings.ColHeader_SurgeryProcedural_CptCode);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Diagnostic%]", myDefaultSettings.ColHeader_Diagnostic_CptCode);


                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Eval%]", myDefaultSettings.Columns_Eval_CptCode);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_RoutineCare%]", myDefaultSettings.Columns_RoutineCare_CptCode);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_SurgeryProcedural%]", myDefaultSettings.Columns_SurgeryProcedural_CptCode);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Diagnostic%]", myDefaultSettings.Columns_Diagnostic_CptCode);
                    break;
               
                case (int)ColumnStyles.BasicPlus:
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Eval%]", myDefaultSettings.ColHeader_Eval_BasicPlus);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_RoutineCare%]", myDefaultSettings.ColHeader_RoutineCare_BasicPlus);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_SurgeryProcedural%]", myDefaultSettings.ColHeader_SurgeryProcedural_BasicPlus);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Diagnostic%]", myDefaultSettings.ColHeader_Diagnostic_BasicPlus);


                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Eval%]", myDefaultSettings.Columns_Eval_BasicPlus);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_RoutineCare%]", myDefaultSettings.Columns_RoutineCare_BasicPlus);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_SurgeryProcedural%]", myDefaultSettings.Columns_SurgeryProcedural_BasicPlus);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Diagnostic%]", myDefaultSettings.Columns_Diagnostic_BasicPlus);
                    break;

                // Checklist style puts the same header and column settings in every section. It
                // also fills five extra section placeholders here, so the general defaults after
                // the switch find nothing left for them.
                case (int)ColumnStyles.CheckList:
                    //apply target formating

                    if (baseColumnFormat.Contains("[%ColHeader_Eval%]"))
                    {
                        baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Eval%]", myDefaultSettings.ColHeader_CheckList);
                    }
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_RoutineCare%]", myDefaultSettings.ColHeader_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_SurgeryProcedural%]", myDefaultSettings.ColHeader_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%ColHeader_Diagnostic%]", myDefaultSettings.ColHeader_CheckList);


                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Eval%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_RoutineCare%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_SurgeryProcedural%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Diagnostic%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_AssistiveTechnology%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_ADL%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_PersonalAssistance%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_FacilityBasedLiving%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_Complications%]", myDefaultSettings.Columns_CheckList);
                    baseColumnFormat = baseColumnFormat.Replace("[%Columns_PosturalFunctioning%]", myDefaultSettings.Columns_CheckList);

                    string strCheckInstructions = CommonData.CONST_CHECKLIST_STRKEY_INSTRUCTIONS;
                    // When the instruction marker is present, the text is cut at a fixed offset,
                    // and the instruction text from settings is appended with its own RTF closing
                    // brace.
                    if (baseColumnFormat.Contains(strCheckInstructions))
                    {
                        baseColumnFormat = baseColumnFormat.Remove(106); //precalculated to remove instructions wordblock
                        baseColumnFormat = baseColumnFormat + "\\f0\\fs20" + myDefaultSettings.CheckList_Instructions_Value + "\\par\\par}";
                    }

                    

                    // Each call cuts the text just after that section key and closes the bold run.
                    // Once one key has matched, later sections are gone, so at most the first key
                    // found in the text takes effect.
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_EVAL);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_FUNCTIONAL_ASSIST);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_ROUTINE_CARE);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_SURGERYPROCEDURAL);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_DIAGNOSTIC_TESTING);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_ASSISTIVE_TECHNOLOGY);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_SUPPLIES);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_PERSONAL_ASSISTANCE);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_FACILITY_BASED_LIVING);
                    baseColumnFormat = ParseCustomCheckListRTFdata(ref baseColumnFormat, CommonData.CONST_CHECKLIST_STRKEY_COMPLICATIONS);

                    break;

            }

            // Applied for every style. In checklist mode the section placeholders are already
            // filled, so only underline and medication tokens normally remain.
            baseColumnFormat = baseColumnFormat.Replace("[%Short_Underline%]", myDefaultSettings.Short_Underline);
            baseColumnFormat = baseColumnFormat.Replace("[%Column_Underline%]", myDefaultSettings.Column_Underline);

            baseColumnFormat = baseColumnFormat.Replace("[%Columns_Medication%]", myDefaultSettings.Columns_Medication);
            baseColumnFormat = baseColumnFormat.Replace("[%Columns_AssistiveTechnology%]", myDefaultSettings.Columns_AssistiveTechnology);
            baseColumnFormat = baseColumnFormat.Replace("[%Columns_ADL%]", myDefaultSettings.Columns_ADL);
            baseColumnFormat = baseColumnFormat.Replace("[%Columns_PersonalAssistance%]", myDefaultSettings.Columns_PersonalAssistance);
            baseColumnFormat = baseColumnFormat.Replace("[%Columns_FacilityBasedLiving%]", myDefaultSettings.Columns_FacilityBasedLiving);
            baseColumnFormat = baseColumnFormat.Replace("[%Columns_Complications%]", myDefaultSettings.Columns_Complications);
            baseColumnFormat = baseColumnFormat.Replace("[%Columns_PosturalFunctioning%]", myDefaultSettings.Columns_PosturalFunctioning);
            return baseColumnFormat;
        }

        /// <summary>
        /// Truncates the text right after the first occurrence of subString and appends "\b0}". For
        /// example, "abcKEYxyz" with key "KEY" becomes "abcKEY\b0}". Text without the key is
        /// returned as is.
        /// </summary>
        public static string ParseCustomCheckListRTFdata(ref string baseColumnFormat, string subString)
        {
            if (baseColumnFormat.Contains(subString))
            {
                int subIndex = baseColumnFormat.IndexOf(subString);
                subIndex += subString.Length;
                baseColumnFormat = baseColumnFormat.Remove(subIndex);
                baseColumnFormat = baseColumnFormat + "\\b0}";
            }
            return baseColumnFormat;
        }

        /// <summary>
        /// In checklist style, a snippet containing any of six listed section headers is replaced
        /// entirely by the checklist base RTF, the header text from settings and a closing brace.
        /// Any other snippet passes through unchanged.
        /// </summary>
        public static string PreScreenSnippets(ref string baseString, int columnStyle)
        {
            PelvoRo.Properties.Settings myDefaultSettings = PelvoRo.Properties.Settings.Default;
            if (columnStyle == (int)ColumnStyles.CheckList)
            {
                if (baseString.Contains(CommonData.CONST_CHECKLIST_COLHEADER_ADLS) ||
                    baseString.Contains(CommonData.CONST_CHECKLIST_COLHEADER_ASSISTIVE_TECHNOLOGY) ||
                    baseString.Contains(CommonData.CONST_CHECKLIST_COLHEADER_COMPLICATIONS) ||
                    baseString.Contains(CommonData.CONST_CHECKLIST_COLHEADER_FACILITY_BASED_LIVING) ||
                    baseString.Contains(CommonData.CONST_CHECKLIST_COLHEADER_PERSONAL_ASSISTANCE) ||
                    baseString.Contains(CommonData.CONST_CHECKLIST_COLHEADER_SUPPLIES))
                {        
                    // Replacing the whole string with the new text simply returns the new text for
                    // any non-empty input.
                    return baseString.Replace(baseString, CommonData.CONST_CHECKLIST_BASE_RTF + myDefaultSettings.ColHeader_CheckList + "}");
                }
            }
            return baseString;
        }

        /// <summary>
        /// Replaces every patient, provider, state and paragraph placeholder with the given values.
        /// stateDRE needs at least two entries.
        /// </summary>
        public static string  PerformDRE(string xmlDRE, string fName, string gender, string ageRange, string dob, string providerType,
                                                            string disMain, string disChild, string lName, string doi, string[] stateDRE,
                                                            string providerName, string companyName, string specialParagraph1, string specialParagraph2)
        {
            // The date uses the current culture's full month name, the day without a leading zero
            // and a four-digit year.
            string _date = DateTime.Now.ToString("MMMM d, yyyy");
            xmlDRE = xmlDRE.Replace("[%date%]", _date);
            // The page-number placeholder becomes "&p" for the renderer to fill in later.
            xmlDRE = xmlDRE.Replace("[%pagenumber%]", "&p");

            xmlDRE = xmlDRE.Replace("[%patientfirstname%]", fName);
            xmlDRE = xmlDRE.Replace("[%providerName%]", providerName);
            xmlDRE = xmlDRE.Replace("[%patientgender%]", gender);
            xmlDRE = xmlDRE.Replace("[%patientagerange%]", ageRange);
            xmlDRE = xmlDRE.Replace("[%patientdob%]", dob);
            xmlDRE = xmlDRE.Replace("[%providertype%]", providerType);
            xmlDRE = xmlDRE.Replace("[%patientdisabilitymain%]", disMain);
            xmlDRE = xmlDRE.Replace("[%patientdisabilities%]", disChild);
            xmlDRE = xmlDRE.Replace("[%patientlastname%]", lName);
            xmlDRE = xmlDRE.Replace("[%patientdateofinjury%]", doi);
            xmlDRE = xmlDRE.Replace("[%specialHeaderCol1%]", stateDRE[0]);
            xmlDRE = xmlDRE.Replace("[%specialHeaderCol2%]", stateDRE[1]);
            xmlDRE = xmlDRE.Replace("[%companyName%]", companyName);



            xmlDRE = xmlDRE.Replace("[%specialParagraph1%]", specialParagraph1);
            xmlDRE = xmlDRE.Replace("[%specialParagraph2%]", specialParagraph2);

            // The article is chosen from the finished text: "an" if "Adult" appears anywhere in
            // it, case-sensitive, and "a" otherwise. That is why this step runs after the
            // age-range substitution above.
            if (xmlDRE.Contains("[%AgeSwitch_AnToA%]"))
            {
                if (xmlDRE.Contains("Adult"))
                {
                    xmlDRE = xmlDRE.Replace("[%AgeSwitch_AnToA%]", "an");
                }
                else
                {
                    xmlDRE = xmlDRE.Replace("[%AgeSwitch_AnToA%]", "a");
                }
            }


            return xmlDRE;
        }
        #endregion

        #region RTF Rendering Utility Short functions
        /// <summary>
        /// Turns the XML entity "&amp;amp;" back into a literal "&amp;", so "A &amp;amp; B" becomes
        /// "A &amp; B". Other entities such as "&amp;lt;" are left as they are.
        /// </summary>
        public static string ProcessFunkyRTF(string Rtf)
        {
            string lOutputString = Rtf.Replace("&amp;", "&");
            return lOutputString; 
        }
        #endregion

        # region Local Files and Remote versionages


        /// <summary>
        /// Startup check that makes sure the required table groups are on disk and current, and
        /// downloads them when needed. Returns 1 when nothing had to be loaded, 3 when the web
        /// service was unreachable but all files are present, 4 when required data could not be
        /// obtained, and otherwise the COMMON group's status code.
        /// </summary>
        public static int EnsureVitalLocalFilesIntegrity(bool skipNonEssential, bool startUp)
        {
            int OP_TIMEOUT_ERROR = 3;
            // 1 = SUCCESS
            // 2 = ERROR_NONESSENTIALMISSING
            // 3 = TIMEOUT_ERROR
            // 4 = ERROR_ESSENTIALMISSING

            int returnInt = 1;
            bool versionMismatch = false;

            // A failed probe only records the timeout code. The code is returned only if no reload
            // is needed below.
            if (!IsWebserviceAvailable())
            {
                returnInt = OP_TIMEOUT_ERROR;
            }


            if (startUp)
            {

                Hashtable ht = GetLocalLicenseHash();

                if (ht["appVersion"].ToString() == "0.0.0.1" ||
                        Application.ProductVersion != ht["appVersion"].ToString())
                {
                    versionMismatch = true;
                }
            }


            // Slots: 0 is the COMMON group, 1 BIBS, 2 DOCS, 3 DATAREF.
            int?[] _opReturns = new int?[4];

            DataSet tempDataSet = new DataSet();

            TableUpdateManager tmTableUpdateManager = new TableUpdateManager();

            // DATAREF is the essential group and COMMON the non-essential one for this
            // file-existence check.
            bool essentialFilesExist = CheckExistanceOfLocalFiles(ref tmTableUpdateManager.tmArrayList, TableUpdateManager.CONST_TGROUP_DATAREF);
            bool nonEssentialFilesExist = CheckExistanceOfLocalFiles(ref tmTableUpdateManager.tmArrayList, TableUpdateManager.CONST_TGROUP_COMMON);

            bool reloadNonEssential = false;


            //essential local files behavior
            if (!essentialFilesExist || !nonEssentialFilesExist || versionMismatch)
            {
                // Only a missing DATAREF file or a version mismatch reloads DATAREF. If that
                // reload fails, the method returns 4 at once.
                if (!essentialFilesExist || versionMismatch)
                {  //gotta reload
                    _opReturns[3] = processTableVersionsGroup(true, CommonData.CONST_ACTION_FILLMAIN, ref tempDataSet, ref tmTableUpdateManager.tmArrayList, TableUpdateManager.CONST_TGROUP_DATAREF);
                    if (_opReturns[3] == CommonData.CONST_DATACONNECTION_GOOD)
                    {
                        reloadNonEssential = true; //flipreload
                    }
                    else { return 4; } //cant operate
                }
                // COMMON is always reloaded, with required set to true, once any file is missing
                // or the version changed.
                _opReturns[0] = processTableVersionsGroup(true, CommonData.CONST_ACTION_FILLMAIN, ref tempDataSet, ref tmTableUpdateManager.tmArrayList, TableUpdateManager.CONST_TGROUP_COMMON);

                //non essential local file behavior 
                if (!skipNonEssential || versionMismatch)
                {
                    if (versionMismatch) { reloadNonEssential = true; }

                    // BIBS and DOCS are required only when DATAREF was just reloaded or the
                    // version changed. Otherwise ManageDataTableVersioning may skip tables whose
                    // local copy is already current.
                    _opReturns[1] = processTableVersionsGroup(reloadNonEssential, CommonData.CONST_ACTION_FILLMAIN, ref tempDataSet, ref tmTableUpdateManager.tmArrayList, TableUpdateManager.CONST_TGROUP_BIBS);
                    _opReturns[2] = processTableVersionsGroup(reloadNonEssential, CommonData.CONST_ACTION_FILLMAIN, ref tempDataSet, ref tmTableUpdateManager.tmArrayList, TableUpdateManager.CONST_TGROUP_DOCS);


                    // A required BIBS or DOCS reload that fails for lack of a connection and local
                    // files ends the check with 4.
                    if ((_opReturns[1] == CommonData.CONST_DATACONNECTION_NONE_NOREQUIREDDATA ||
                        _opReturns[2] == CommonData.CONST_DATACONNECTION_NONE_NOREQUIREDDATA)
                        && reloadNonEssential == true) { return 4; }
                }
                return _opReturns[0].Value;
            }
            return returnInt;
        }

        /// <summary>
        /// Probes the web service, then refreshes every table listed under
        /// tmArrayList[tableGroupID]. If the probe fails, the status code only reports whether
        /// local files exist and whether they were required.
        /// </summary>
        public static int processTableVersionsGroup(bool required, int Action, ref DataSet tmpDataSet, ref ArrayList tmArrayList, int tableGroupID)
        {
            WebServices LCPws;
            try
            {
                Properties.Settings myDefaultSettings = Properties.Settings.Default;
                LCPws = new WebServices();
                // This fetch serves only as a connectivity test; its result is discarded.
                DataSet remoteDataTableVersions = LCPws.Get_calsarixDataTableVersions(myDefaultSettings.webserviceKey);

            }
            catch (Exception)
            {
                // With no connection: required and missing gives NONE_NOREQUIREDDATA, optional and
                // missing gives NONE_NOLOCALDATA, and files present gives NONE_WITHLOCALDATA.
                bool localFilesExist = CheckExistanceOfLocalFiles(ref tmArrayList, tableGroupID);
                if (required && localFilesExist == false) { return CommonData.CONST_DATACONNECTION_NONE_NOREQUIREDDATA; }
                if (required == false && localFilesExist == false) { return CommonData.CONST_DATACONNECTION_NONE_NOLOCALDATA; }
                if (localFilesExist) { return CommonData.CONST_DATACONNECTION_NONE_WITHLOCALDATA; }
                return CommonData.CONST_DATACONNECTION_NONE_NOREQUIREDDATA;
            }

            // Each slot of tmArrayList holds a string array of table names, indexed by group ID.
            foreach (string desiredTable in (string[])tmArrayList[tableGroupID])
            {
                ManageDataTableVersioning(Action, desiredTable, ref tmpDataSet, ref LCPws, required);
            }
            return CommonData.CONST_DATACONNECTION_GOOD;
        }
        /// <summary>
        /// True only if every table name in the group maps to an app-settings path whose file
        /// exists. An empty group returns true.
        /// </summary>
        public static bool CheckExistanceOfLocalFiles(ref ArrayList tmArrayList, int tableGroupID)
        {
            string[] tmpArrayGroup = ((string[])tmArrayList[tableGroupID]);

            foreach (string _tableName in tmpArrayGroup)
            {
                if (!File.Exists(ConfigurationManager.AppSettings[_tableName])) { return false; }
            }
            return true;
        }
        /// <summary>
        /// Downloads one table when needed and passes it to AccessDataVersionOptions. Tables that
        /// are optional and already current are only marked current and left as they are.
        /// </summary>
        private static void ManageDataTableVersioning(int Action, string requestedTable, ref DataSet tmpDataSet, ref WebServices LCPws, bool required)
        {
            Properties.Settings myDefaultSettings = Properties.Settings.Default;
            DataSet dsGlobal = new DataSet();

            if (Action == CommonData.CONST_ACTION_FILLMAIN || Action == CommonData.CONST_ACTION_FILLTEMP)
            {
                bool fileExists = File.Exists(ConfigurationManager.AppSettings[requestedTable]);
                // The version comparison is skipped when the table is required or its file is
                // missing, so those tables are always downloaded.
                if (fileExists == true && required == false)
                {
                    if (CompareDataTableVersions(requestedTable, ref LCPws))
                    {
                        saveDataTableVersion_State(requestedTable, CommonData.CONST_DATASTATES_CURRENT);
                        return;
                    }
                }
                // The table is marked as being filled before the download. A failure part-way
                // leaves that state in the versions file.
                saveDataTableVersion_State(requestedTable, CommonData.CONST_DATASTATES_FILLINGTEMP);

                // A table name not listed here leaves dsGlobal as the empty DataSet created above.
                switch (requestedTable)
                {
                    case "calsarixDataTableVersions":
                        dsGlobal = LCPws.Get_calsarixDataTableVersions(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDatabaseVersion":
                        dsGlobal = LCPws.Get_calsarixDatabaseVersion(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixMasterDocuments":
                        dsGlobal = LCPws.Get_calsarixMasterDocuments(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixMasterDocumentProperties":
                        dsGlobal = LCPws.Get_calsarixMasterDocumentProperties(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixMasterDocumentTextSnippets":
                        dsGlobal = LCPws.Get_calsarixMasterDocumentTextSnippets(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixChildDocuments":
                        dsGlobal = LCPws.Get_calsarixChildDocuments(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixChildDocumentProperties":
                        dsGlobal = LCPws.Get_calsarixChildDocumentProperties(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixChildDocumentTextSnippets":
                        dsGlobal = LCPws.Get_calsarixChildDocumentTextSnippets(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixBibliography":
                        dsGlobal = LCPws.Get_calsarixBibliography(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixBibliographyTypes":
                        dsGlobal = LCPws.Get_calsarixBibliographyTypes(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixProviderTypes":
                        dsGlobal = LCPws.Get_calsarixProviderTypes(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDocumentMasterCategories":
                        dsGlobal = LCPws.Get_calsarixDocumentMasterCategories(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDocumentChildCategories":
                        dsGlobal = LCPws.Get_calsarixDocumentChildCategories(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixBibliographyMasterCategories":
                        dsGlobal = LCPws.Get_calsarixBibliographyMasterCategories(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixBibliographyChildCategories":
                        dsGlobal = LCPws.Get_calsarixBibliographyChildCategories(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixAgeRangeTypes":
                        dsGlobal = LCPws.Get_calsarixAgeRangeTypes(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDocumentTypes":
                        dsGlobal = LCPws.Get_calsarixDocumentTypes(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixGenderTypes":
                        dsGlobal = LCPws.Get_calsarixGenderTypes(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDataReplacementCountries":
                        dsGlobal = LCPws.Get_calsarixDataReplacementCountries(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDataReplacementStates":
                        dsGlobal = LCPws.Get_calsarixDataReplacementStates(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDataReplacementStateElements":
                        dsGlobal = LCPws.Get_calsarixDataReplacementStateElements(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixDataReplacementElements":
                        dsGlobal = LCPws.Get_calsarixDataReplacementElements(myDefaultSettings.webserviceKey);
                        break;
                    case "calsarixNews":
                        dsGlobal = LCPws.Get_calsarixNews(myDefaultSettings.webserviceKey);
                        break;

                }
            }
            // For the overwrite action no download happens, and AccessDataVersionOptions works
            // only from tmpDataSet.
            AccessDataVersionOptions(ref tmpDataSet, requestedTable, Action, ref dsGlobal);
        }
        /// <summary>
        /// Applies one table's data according to Action. Fill-main writes the remote data straight
        /// to the table's file. Fill-temp stages a copy of its first table in tmpDataSet. Overwrite
        /// writes the staged copy to disk. The fill-main and overwrite paths then mark the table
        /// current and copy the server's modified date.
        /// </summary>
        public static void AccessDataVersionOptions(ref DataSet tmpDataSet, string requestedTable, int Action, ref DataSet remoteDS)
        {
            // C# lock is re-entrant on the same thread, so the nested locks in
            // saveDataTableVersion_State and GetLocalDataTableVersions do not deadlock here.
            lock (tableVersionsLock)
            {
            if (Action == CommonData.CONST_ACTION_FILLMAIN)
            {
                EncryptFile(ConfigurationManager.AppSettings[requestedTable], remoteDS);
                saveDataTableVersion_State(requestedTable, CommonData.CONST_DATASTATES_CURRENT);
                saveAndStamp_SyncAndModifiedDate(requestedTable);
            }
            if (Action == CommonData.CONST_ACTION_FILLTEMP)
            {
                DataSet _ds = remoteDS;

                // Any earlier staged copy of this table is replaced, so tmpDataSet holds at most
                // one copy per table name.
                if (tmpDataSet.Tables.Contains(requestedTable)) { tmpDataSet.Tables.Remove(requestedTable); }
                DataTable tmpTbl = new DataTable();
                tmpTbl = _ds.Tables[0].Copy();
                tmpTbl.TableName = requestedTable;
                tmpDataSet.Tables.Add(tmpTbl);
            }
            if (Action == CommonData.CONST_ACTION_OVERWRITE)
            {
                if (!tmpDataSet.Tables.Contains(requestedTable)) { return; }
                DataSet _na = new DataSet();
                DataTable _naTbl = new DataTable();

                _naTbl = tmpDataSet.Tables[requestedTable].Copy();
                // Every reader queries //results, so the staged table must be written under the
                // element name "results".
                _naTbl.TableName = "results"; //hack

                _na.Tables.Add(_naTbl);
                EncryptFile(ConfigurationManager.AppSettings[requestedTable], _na);
                // The staged copy is dropped once written, so ContainsNeededTableOverwrite no
                // longer reports it.
                tmpDataSet.Tables.Remove(requestedTable);

                saveDataTableVersion_State(requestedTable, CommonData.CONST_DATASTATES_CURRENT);
                saveAndStamp_SyncAndModifiedDate(requestedTable);
            }
            }
        }

        /// <summary>
        /// Sets one table's versionState in the versions file. When the state is current, it also
        /// stamps the table with the local database sync version. Nothing is saved if the versions
        /// file has no rows.
        /// </summary>
        private static void saveDataTableVersion_State(string table, int versionState)
        {
            lock (tableVersionsLock)
            {
            DataTable localDataTableVersions = new DataTable(table);
            localDataTableVersions = GetLocalDataTableVersions();
            if (localDataTableVersions.Rows.Count > 0)
            {
                // LIKE without wildcards matches the whole table name. The table must already have
                // a row, or indexing the empty result throws.
                DataRow[] tmpRows = localDataTableVersions.Select("tableName LIKE '" + table + "'");

                tmpRows[0]["versionState"] = versionState;

                if (versionState == CommonData.CONST_DATASTATES_CURRENT)
                    tmpRows[0]["syncVersion"] = GetLocal_DataSyncVersion();

                DataSet tmpDsRecord = new DataSet();
                // The reader selects fields by name anywhere in the document, so the element name
                // given to this unnamed table does not matter.
                tmpDsRecord.Tables.Add(localDataTableVersions);
                EncryptFile(ConfigurationManager.AppSettings["calsarixDataTableVersions"], tmpDsRecord);
            }
            }
        }

        /// <summary>
        /// Copies the server's modifiedDate for one table into the local versions file and
        /// refreshes its syncVersion. This is what later makes CompareDataTableVersions see the
        /// table as current.
        /// </summary>
        private static void saveAndStamp_SyncAndModifiedDate(string requestedTable)
        {
            lock (tableVersionsLock)
            {
            try
            {
                Properties.Settings myDefaultSettings = Properties.Settings.Default;

                WebServices LCPws = new WebServices();
                LCPws.Timeout = 5000; //5 sec timeout

                DataTable localDataTableVersions = GetLocalDataTableVersions();
                DataSet remoteDataTableVersions = LCPws.Get_calsarixDataTableVersions(myDefaultSettings.webserviceKey);
                if (localDataTableVersions.Rows.Count > 0)
                {
                    DataRow[] localtmpRows = localDataTableVersions.Select("tableName LIKE '" + requestedTable + "'");
                    DataRow[] remotetmpRows = remoteDataTableVersions.Tables[0].Select("tableName LIKE '" + requestedTable + "'");

                    //update time and set up cache
                    localtmpRows[0]["modifiedDate"] = DateTime.Parse(remotetmpRows[0]["modifiedDate"].ToString());
                    // Both the local and the remote versions tables must list this table. An empty
                    // match throws and ends up in the message box below.
                    localtmpRows[0]["syncVersion"] = GetLocal_DataSyncVersion();

                    DataSet tmpDsRecord = new DataSet();
                    tmpDsRecord.Tables.Add(localDataTableVersions);
                    EncryptFile(ConfigurationManager.AppSettings["calsarixDataTableVersions"], tmpDsRecord);



                }
                LCPws.Dispose();
                LCPws = null;

            }

            catch (Exception ex)
            {
                // Failures here are reported to the user and not rethrown, so the table data
                // already written stays in place even when its stamp is not updated.
                MessageBox.Show("Webservice unavailable. Please try again soon. \n\n" + ex.ToString());
            }
            }
        }

        /// <summary>
        /// Returns true when the local modifiedDate for the table is the same as or later than the
        /// server's, meaning no download is needed. Returns false when the versions file is
        /// missing.
        /// </summary>
        private static bool CompareDataTableVersions(string requestedTable, ref WebServices LCPws)
        {
            if (File.Exists(ConfigurationManager.AppSettings["calsarixDataTableVersions"]))
            {
                Properties.Settings myDefaultSettings = Properties.Settings.Default;
                DataTable localDataTableVersions = GetLocalDataTableVersions();

                DataSet remoteDataTableVersions = LCPws.Get_calsarixDataTableVersions(myDefaultSettings.webserviceKey);

                DataRow[] localtmpRows = localDataTableVersions.Select("tableName LIKE '" + requestedTable + "'");
                DataRow[] remotetmpRows = remoteDataTableVersions.Tables[0].Select("tableName LIKE '" + requestedTable + "'");

                DateTime localDT = DateTime.Parse(localtmpRows[0]["modifiedDate"].ToString());
                DateTime remoteRT = DateTime.Parse(remotetmpRows[0]["modifiedDate"].ToString());


                // For example, local 10:00 against remote 11:00 gives a negative result, returns
                // false, and the table is downloaded.
                int DTresult = DateTime.Compare(localDT, remoteRT);
                if (DTresult < 0) { return false; }
                else {   return true;  }
            }
            else { return false; }
        }

        /// <summary>
        /// True when any table in the group has a local modifiedDate earlier than the server's.
        /// This needs a live web service call.
        /// </summary>
        public static bool IsOutOfDateTableGroup(ref ArrayList tmArrayList, int tableGroupID)
        {
            Properties.Settings myDefaultSettings = Properties.Settings.Default;
            WebServices LCPws = new WebServices();

            bool groupOutOfDate = false;

            DataTable localDataTableVersions = new DataTable();
            localDataTableVersions = GetLocalDataTableVersions();

            string[] tmpArrayGroup = ((string[])tmArrayList[tableGroupID]);

            //do remote check
            DataSet remoteDataTableVersions = LCPws.Get_calsarixDataTableVersions(myDefaultSettings.webserviceKey);

            // The break exits only the inner loop. The outer loop keeps scanning, but the result
            // cannot go back to false.
            foreach (DataRow localRow in localDataTableVersions.Select())
            {
                foreach (string s in tmpArrayGroup)
                {
                    if (s == localRow["tableName"].ToString())
                    {
                        DataRow[] tmpRow = remoteDataTableVersions.Tables[0].Select("tableName LIKE '" + s + "'");
                        DateTime localRVTime = DateTime.Parse(localRow["modifiedDate"].ToString());
                        DateTime remoteDVTime = DateTime.Parse(tmpRow[0]["modifiedDate"].ToString());

                        int DTresult = DateTime.Compare(localRVTime, remoteDVTime);
                        if (DTresult < 0)
                        {
                            groupOutOfDate = true;
                            break;
                        }
                    }
                }
            }
            return groupOutOfDate;
        }

        /// <summary>
        /// Reads the local versions file into a typed table keyed on ID. With no file, it returns a
        /// table without columns or rows, which the save methods detect through the row count.
        /// </summary>
        public static DataTable GetLocalDataTableVersions()
        {
            lock (tableVersionsLock)
            {
            DataTable dataTable = new DataTable();

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDataTableVersions"]))
            {
                DataColumn[] dcPK = new DataColumn[1];

                DataColumn dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "ID";
                dataTable.Columns.Add(dataColumn);
                dcPK[0] = dataColumn;

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "tableName";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.String");
                dataColumn.ColumnName = "objID";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.DateTime");
                dataColumn.ColumnName = "modifiedDate";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "versionState";
                dataTable.Columns.Add(dataColumn);

                dataColumn = new DataColumn();
                dataColumn.DataType = System.Type.GetType("System.Int32");
                dataColumn.ColumnName = "syncVersion";
                dataTable.Columns.Add(dataColumn);

                dataTable.PrimaryKey = dcPK;

                XPathDocument docLtbl = DecryptFile(ConfigurationManager.AppSettings["calsarixDataTableVersions"]);
                XPathNavigator navLtbl = docLtbl.CreateNavigator();

                XPathExpression exp3, exp4, exp5, exp6, exp7, exp8;
                exp3 = navLtbl.Compile("//ID");
                exp4 = navLtbl.Compile("//tableName");
                exp5 = navLtbl.Compile("//objID");
                exp6 = navLtbl.Compile("//modifiedDate");
                exp7 = navLtbl.Compile("//versionState");
                exp8 = navLtbl.Compile("//syncVersion");

                XPathNodeIterator iteratorlID = navLtbl.Select(exp3);
                XPathNodeIterator iteratortable = navLtbl.Select(exp4);
                XPathNodeIterator iteratorobjID = navLtbl.Select(exp5);
                XPathNodeIterator iteratormodDate = navLtbl.Select(exp6);
                XPathNodeIterator iteratorvState = navLtbl.Select(exp7);
                XPathNodeIterator iteratorsyncState = navLtbl.Select(exp8);

                // Six iterators advance together, so every version record must contain all six
                // fields in the same order.
                for (int l = 0; l < iteratorlID.Count; l++)
                {
                    DataRow dataRow = dataTable.NewRow();
                    iteratorlID.MoveNext();
                    iteratortable.MoveNext();
                    iteratorobjID.MoveNext();
                    iteratormodDate.MoveNext();
                    iteratorvState.MoveNext();
                    iteratorsyncState.MoveNext();
                    dataRow["ID"] = int.Parse(iteratorlID.Current.Value);
                    dataRow["tableName"] = iteratortable.Current.Value;
                    dataRow["objID"] = iteratorobjID.Current.Value;
                    dataRow["modifiedDate"] = DateTime.Parse(iteratormodDate.Current.Value);
                    dataRow["versionState"] = int.Parse(iteratorvState.Current.Value);
                    dataRow["syncVersion"] = int.Parse(iteratorsyncState.Current.Value);

                    dataTable.Rows.Add(dataRow);
                }
            }
            return dataTable;
            }
        }

        /// <summary>
        /// True when any table in the group is marked as overwriting in the local versions file.
        /// </summary>
        public static bool IsDataVersionTableOverwriting(ref ArrayList tmArrayList, int tableGroupID)
        {
            bool versionTableOverwriting = false;

            DataTable localDataTableOverwrite = new DataTable();
            localDataTableOverwrite = GetLocalDataTableVersions();


            string[] tmpArrayGroup = ((string[])tmArrayList[tableGroupID]);
            foreach (DataRow localRow in localDataTableOverwrite.Select())
            {
                foreach (string s in tmpArrayGroup)
                {
                    if (localRow["tableName"].ToString() == s && (int)localRow["versionState"] == CommonData.CONST_DATASTATES_OVERWRITING)
                    {
                        versionTableOverwriting = true;
                        break;
                    }
                }
            }
            return versionTableOverwriting;
        }

        /// <summary>
        /// True when tempDataSet holds a staged copy of any table in the group.
        /// </summary>
        public static bool ContainsNeededTableOverwrite(ref ArrayList tmArrayList, int tableGroupID, ref DataSet tempDataSet)
        {
            bool containsNeededOverwrite = false;
            string[] tmpArrayGroup = ((string[])tmArrayList[tableGroupID]);
            foreach (DataTable tempTable in tempDataSet.Tables)
            {
                foreach (string s in tmpArrayGroup)
                {
                    if (s == tempTable.TableName) { containsNeededOverwrite = true; break; }
                }
            }
            return containsNeededOverwrite;
        }

               

        /// <summary>
        /// Checks the local database version against the server and refreshes the local version
        /// file when it is out of date. The firstTime flag actually stays true when the server was
        /// not reached, and that case returns OFFLINE. A reachable server that reports current
        /// returns CURRENT. Every other case returns OUTDATED, after the new server version has
        /// been saved.
        /// </summary>
        public static int DataBaseSyncState()
        {
            Properties.Settings myDefaultSettings = Properties.Settings.Default;
            WebServices LCPws = new WebServices();
            
            bool cacheIsCurrent = false;
            bool firstTime = true;

            if (File.Exists(ConfigurationManager.AppSettings["calsarixDatabaseVersion"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDatabaseVersion"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp = nav.Compile("//version");
                XPathNavigator versionNode = nav.SelectSingleNode(exp);
                // The local file must contain a numeric version element, or parsing throws before
                // the server is asked.
                int currentSyncVersion = int.Parse(versionNode.InnerXml);
                try
                {
                    cacheIsCurrent = LCPws.IsCacheCurrent(currentSyncVersion, myDefaultSettings.webserviceKey);
                    firstTime = false;
                }
                catch (Exception)
                {
                  // A server error is treated as "current" but leaves firstTime true, so the
                  // result is still OFFLINE.
                  cacheIsCurrent = true;
                }
            }
            else
            {
                cacheIsCurrent = false;
                try
                {
                    // With no local version file, this call only tests whether the server answers.
                    // cacheIsCurrent stays false, so a successful call leads to downloading the
                    // version file.
                    LCPws.IsCacheCurrent(1, myDefaultSettings.webserviceKey); //just to see if theres records on the server
                    firstTime = false;
                }
                catch (Exception)
                {
                    cacheIsCurrent = true;
                }
            }

            if (cacheIsCurrent == false && firstTime == false)
            {
                // Saving the new version first raises GetLocal_DataSyncVersion. Tables still
                // stamped with the older syncVersion then fail IsLocalDataVersionTableSyncCurrent
                // until they are refreshed.
                EncryptFile(ConfigurationManager.AppSettings["calsarixDatabaseVersion"], LCPws.Get_calsarixDatabaseVersion(myDefaultSettings.webserviceKey));
            }

            int _returnInt = CommonData.CONST_DATABASE_VER_OUTDATED;
            
            if (firstTime) { _returnInt = CommonData.CONST_DATABASE_VER_OFFLINE; }
            else if (cacheIsCurrent == true && firstTime == false)
            {
                _returnInt = CommonData.CONST_DATABASE_VER_CURRENT;
            }
            return _returnInt;
        }

        /// <summary>
        /// Returns the version stored in the local database-version file, or 0 when the file is
        /// missing.
        /// </summary>
        private static int GetLocal_DataSyncVersion()
        {
            if (File.Exists(ConfigurationManager.AppSettings["calsarixDatabaseVersion"]))
            {
                XPathDocument doc = DecryptFile(ConfigurationManager.AppSettings["calsarixDatabaseVersion"]);
                XPathNavigator nav = doc.CreateNavigator();
                XPathExpression exp = nav.Compile("//version");
                XPathNavigator versionNode = nav.SelectSingleNode(exp);
                return int.Parse(versionNode.InnerXml);
            }
            return 0;
        }

        /// <summary>
        /// False if any table in the group carries a syncVersion lower than the local database
        /// version. For example, version 7 against a table stamped 6 gives false. Tables missing
        /// from the versions file are not checked.
        /// </summary>
        public static bool IsLocalDataVersionTableSyncCurrent(ref ArrayList tmArrayList, int tableGroupID)
        {
            int localSyncStamp = GetLocal_DataSyncVersion();
            DataTable localDataTableVersions = new DataTable();
            localDataTableVersions = GetLocalDataTableVersions();

            string[] tmpArrayGroup = ((string[])tmArrayList[tableGroupID]);
            foreach (DataRow localRow in localDataTableVersions.Select())
            {
                foreach (string s in tmpArrayGroup)
                {
                    if ((s == localRow["tableName"].ToString()) && ((int)localRow["syncVersion"] < localSyncStamp))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Calls the versions endpoint as a probe and reports true only if it returns without
        /// throwing. Any exception, including a timeout, gives false.
        /// </summary>
        public static bool IsWebserviceAvailable()
        {

            try
            {
                Properties.Settings myDefaultSettings = Properties.Settings.Default;
                WebServices LCPws = new WebServices();
                LCPws.Get_calsarixDataTableVersions(myDefaultSettings.webserviceKey);
                return true;
            }
            catch (Exception){ return false;}

        }
        #endregion

    }
}
