using System;
using System.Data;

namespace Renraro.Model
{
	public static class SearchStyle
	{
		/// <summary>
		/// A new table with one row per SearchStyleEnum value; its ID column holds the style's
		/// name, such as "Check".
		/// </summary>
		public static DataTable StylesAsDataTable
		{
			get
			{
				var table = new DataTable("Styles");
				table.Columns.Add("ID", typeof(string));
				foreach (var name in Enum.GetNames(typeof(SearchStyleEnum)))
					table.Rows.Add(name);
				return table;
			}
		}
	}
}
