using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model
{
	/// <summary>
	/// Compares Id only when the compare kind includes it. WebClientUrl and Settings are not
	/// compared, as for companies.
	/// </summary>
	public class SupplierPortalEqualityComparer : EqualityComparer<ISupplierPortalGeneralSettings>
	{
		CompareKind compareKind;

		public SupplierPortalEqualityComparer(CompareKind compareKind)
		{
			this.compareKind = compareKind;
		}

		public override bool Equals(ISupplierPortalGeneralSettings x, ISupplierPortalGeneralSettings y)
		{
			return (compareKind == CompareKind.IgnoreId || x.Id == y.Id) &&
				x.Name == y.Name &&
				ImageUtil.AreImagesEqual(x.Logo, y.Logo) &&
				x.SmtpServerId == y.SmtpServerId &&
				x.ServiceUrl == y.ServiceUrl &&
				x.SupplierIdentifierFeatureId == y.SupplierIdentifierFeatureId &&
				x.PrimaryColor == y.PrimaryColor &&
				x.SecondaryColor == y.SecondaryColor;
		}

		/// <summary>
		/// The logo is left out of the hash; equal portals still hash alike.
		/// </summary>
		public override int GetHashCode(ISupplierPortalGeneralSettings o)
		{
			var obj = new List<object>()
			{
				o.Name,
				o.SmtpServerId,
				o.ServiceUrl,
				o.SupplierIdentifierFeatureId,
				o.PrimaryColor,
				o.SecondaryColor
			};
			if (compareKind == CompareKind.IncludeId)
				obj.Add(o.Id);
			return HashUtil.GetHashCodeForIEnumerable(obj);
		}
	}
}
