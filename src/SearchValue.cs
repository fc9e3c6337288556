using System;
using System.Collections.Generic;

namespace Renraro.Model
{
	/// <summary>
	/// One value that a search filter field offers, and whether it is selected.
	/// </summary>
	public class SearchValue
	{
		public string Caption { get; }
		public object Value { get; }
		public bool Selected { get; }
		public int ParentID { get; }
		public int Brand { get; }
		public int Order { get; }

		public SearchValue(string caption, object value, bool selected, int parentId, int order)
			: this(caption, value, selected, parentId, 0, order)
		{
		}

		public SearchValue(string caption, object value, bool selected, int parentId, int brand, int order)
		{
			Caption = caption;
			Value = value;
			Selected = selected;
			ParentID = parentId;
			Brand = brand;
			Order = order;
		}
	}

	public class SearchValues : List<SearchValue>
	{
	}

	/// <summary>
	/// A selectable item of a feature, with its value in the column of its data type.
	/// </summary>
	public class SearchSelectable
	{
		public int TypeID { get; set; }
		public int ItemID { get; set; }
		public int ItemParentID { get; set; }
		public int Brand { get; set; }
		public int Order { get; set; }
		public string String { get; set; }
		public decimal? Number { get; set; }
		public DateTime? Date { get; set; }
	}
}
