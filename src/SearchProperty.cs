namespace Renraro.Model
{
	/// <summary>
	/// The property of a feature that a search filter field searches on. The instances below are
	/// the only ones, so they compare by reference.
	/// </summary>
	public class SearchProperty
	{
		public static readonly SearchProperty Default    = new SearchProperty("Default");
		public static readonly SearchProperty ID         = new SearchProperty("ID");
		public static readonly SearchProperty BaseType   = new SearchProperty("BaseType");
		public static readonly SearchProperty BaseTypeID = new SearchProperty("BaseTypeID");
		public static readonly SearchProperty Number     = new SearchProperty("Number");
		public static readonly SearchProperty String     = new SearchProperty("String");
		public static readonly SearchProperty Date       = new SearchProperty("Date");
		public static readonly SearchProperty Text       = new SearchProperty("Text");
		public static readonly SearchProperty BinaryID   = new SearchProperty("BinaryID");

		public string Name { get; }

		private SearchProperty(string name)
		{
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
