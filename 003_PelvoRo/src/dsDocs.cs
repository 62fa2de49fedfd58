using System;
using System.Data;

namespace PelvoRo
{
    /// <summary>
    /// The data set behind docsReport_v2 and CheckListReport. PrepareDocDataSet fills it from the
    /// document rows: one group header row per header level, one column header row per column
    /// header, and one standard line per printed snippet. The reports bind to tblStandardLines and
    /// look headers up by their order ids. Every column but the key allows DBNull, because the
    /// Add...Row helpers leave unset values empty.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class dsDocs : DataSet
    {
        private DataTable tableGroupHeaders;
        private DataTable tableColumnHeaders;
        private DataTable tableStandardLines;

        public dsDocs()
        {
            this.DataSetName = "dsDocs";
            this.tableGroupHeaders = this.AddTable("tblGroupHeaders", "GH_OrderID",
                "MTSID", typeof(int), "MTSID_ParentID", typeof(int), "ParentID", typeof(int), "Name", typeof(string),
                "Type", typeof(int), "GH_Data", typeof(string), "UserCanEdit", typeof(bool));
            this.tableColumnHeaders = this.AddTable("tblColumnHeaders", "CH_OrderID",
                "MTSID", typeof(int), "MTSID_ParentID", typeof(int), "ParentID", typeof(int), "Name", typeof(string),
                "Type", typeof(int), "CH_Data", typeof(string));
            this.tableStandardLines = this.AddTable("tblStandardLines", "SL_OrderID",
                "MTSID", typeof(int), "MTSID_ParentID", typeof(int),
                "GH_L1", typeof(int), "GH_L2", typeof(int), "GH_L3", typeof(int),
                "GH_L4", typeof(int), "GH_L5", typeof(int), "GH_L6", typeof(int),
                "ColHeaderID", typeof(int), "ParentID", typeof(int), "Name", typeof(string), "Type", typeof(int),
                "Data", typeof(string), "UserCanEdit", typeof(bool), "floatingColHeader", typeof(int));
        }

        public DataTable tblGroupHeaders
        {
            get { return this.tableGroupHeaders; }
        }

        public DataTable tblColumnHeaders
        {
            get { return this.tableColumnHeaders; }
        }

        public DataTable tblStandardLines
        {
            get { return this.tableStandardLines; }
        }

        /// <summary>
        /// Adds a table keyed on an Int32 order id, followed by name and type pairs for the other
        /// columns.
        /// </summary>
        private DataTable AddTable(string tableName, string keyName, params object[] columns)
        {
            DataTable table = new DataTable(tableName);
            DataColumn key = table.Columns.Add(keyName, typeof(int));
            key.AllowDBNull = false;
            table.PrimaryKey = new DataColumn[] { key };
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            this.Tables.Add(table);
            return table;
        }
    }
}
