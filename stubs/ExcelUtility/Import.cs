// Stand-in for the ExcelUtility workbook helper, which no registry here serves: Import.ToDataSet
// over ExcelDataReader.
using System;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace ExcelUtility
{
    public static class Import
    {
        /// <summary>
        /// One DataTable per sheet, named by the sheet; the first row gives the column names and
        /// every later row is one DataRow of the cell values as read (empty cells are DBNull).
        /// </summary>
        public static DataSet ToDataSet(string path)
        {
            var ds = new DataSet();
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var dt = new DataTable(reader.Name);
                    bool header = true;
                    while (reader.Read())
                    {
                        if (header)
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                                dt.Columns.Add(Convert.ToString(reader.GetValue(i)) ?? "", typeof(object));
                            header = false;
                            continue;
                        }
                        var row = dt.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row[i] = reader.GetValue(i) ?? DBNull.Value;
                        dt.Rows.Add(row);
                    }
                    ds.Tables.Add(dt);
                } while (reader.NextResult());
            }
            return ds;
        }
    }
}
