namespace Renraro.Model
{
	public static class SupplierPortalHelper
	{
		/// <summary>
		/// The primary color of a new supplier portal, as HTML color text.
		/// </summary>
		public const string DefaultPrimaryColor = "#005A9E";
	}
}
