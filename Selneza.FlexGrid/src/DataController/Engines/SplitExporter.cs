using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Selneza.FlexGrid.DataController.Engines
{
	/// <summary>
	/// DataTable 을 구분자 텍스트 파일로 저장 (첫 줄은 컬럼 캡션)
	/// </summary>
	internal static class SplitExporter
	{
		internal static void SaveFromSplitter(string fileName, DataTable dt, string split)
		{
			SaveFromSplitter(fileName, dt, null, split);
		}

		/// <summary>
		/// columns 가 비어 있으면 모든 컬럼. 구분자가 없으면 탭. 구분자, 따옴표, 줄바꿈이 든 값은 따옴표로 감싼다.
		/// </summary>
		internal static void SaveFromSplitter(string fileName, DataTable dt, List<string> columns, string split)
		{
			if (string.IsNullOrEmpty(split)) split = "\t";
			List<DataColumn> cols = new List<DataColumn>();
			foreach (DataColumn dc in dt.Columns)
				if (columns == null || columns.Count == 0 || columns.Contains(dc.ColumnName)) cols.Add(dc);

			using (StreamWriter sw = new StreamWriter(fileName, false, Encoding.UTF8))
			{
				List<string> line = new List<string>();
				foreach (DataColumn dc in cols) line.Add(Quote(dc.Caption, split));
				sw.WriteLine(string.Join(split, line.ToArray()));
				foreach (DataRow dr in dt.Rows)
				{
					line.Clear();
					foreach (DataColumn dc in cols) line.Add(Quote(dr[dc].ToString(), split));
					sw.WriteLine(string.Join(split, line.ToArray()));
				}
			}
		}

		private static string Quote(string value, string split)
		{
			if (value.Contains(split) || value.Contains("\"") || value.Contains("\n"))
				return "\"" + value.Replace("\"", "\"\"") + "\"";
			return value;
		}
	}
}
