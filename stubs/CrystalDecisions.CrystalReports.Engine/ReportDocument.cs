// Stand-in for the Crystal Reports engine, a report renderer that can't be had here. It does not
// read or lay out the .rpt file: the document keeps the report file's path and the data set it is
// given, and the viewer stand-in shows the data set's rows.
using System.Data;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        internal string FileName { get; private set; }

        internal DataSet DataSet { get; private set; }

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("The report file is missing.", filename);

            FileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSet = dataSet;
        }
    }
}
