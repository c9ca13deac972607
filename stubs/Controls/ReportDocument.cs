// Stand-in for Crystal Reports' ReportDocument (a report renderer, not rebuilt here): it keeps the
// layout file it was loaded from, its data source and its parameter values, so that a viewer
// window can show them as plain text and rows.
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        public string FileName { get; private set; }
        public DataTable DataSource { get; private set; }
        public readonly Dictionary<string, object> ParameterValues = new Dictionary<string, object>();

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("报表文件不存在", filename);
            FileName = filename;
        }

        public void SetDataSource(DataTable table)
        {
            DataSource = table;
        }

        public void SetParameterValue(string name, object value)
        {
            ParameterValues[name] = value;
        }
    }
}
