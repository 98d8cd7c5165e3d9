using System;
using System.Data;

namespace CustomConnEditor
{
    /// <summary>
    /// Typed DataSet of the editor's startup choices (one row: bitness, CLR, store type, save-all
    /// and the .NET 3.5 check), kept in ADONETConnectionEditorStartupSettings.xml.
    /// </summary>
    [Serializable]
    public class StartupSettings : DataSet
    {
        private SettingsDataTable tableSettings;

        public StartupSettings()
        {
            DataSetName = "StartupSettings";
            tableSettings = new SettingsDataTable();
            Tables.Add(tableSettings);
        }

        public SettingsDataTable Settings
        {
            get { return tableSettings; }
        }

        public class SettingsDataTable : DataTable
        {
            public SettingsDataTable() : base("Settings")
            {
                bitnessColumn = Columns.Add("bitness", typeof(string));
                CLRColumn = Columns.Add("CLR", typeof(string));
                typeColumn = Columns.Add("type", typeof(string));
                saveallColumn = Columns.Add("saveall", typeof(bool));
                CheckNet35Column = Columns.Add("CheckNet35", typeof(bool));
            }

            public DataColumn bitnessColumn { get; private set; }
            public DataColumn CLRColumn { get; private set; }
            public DataColumn typeColumn { get; private set; }
            public DataColumn saveallColumn { get; private set; }
            public DataColumn CheckNet35Column { get; private set; }

            public DataRow AddSettingsRow(string bitness, string CLR, string type, bool saveall, bool CheckNet35)
            {
                DataRow row = NewRow();
                row.ItemArray = new object[] { bitness, CLR, type, saveall, CheckNet35 };
                Rows.Add(row);
                return row;
            }
        }
    }
}
