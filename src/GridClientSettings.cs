/*
 * Display options for one grid: line height, image size, file-name display and an optional
 * language list. The parameterless and language constructors start from ClientSettingsDefaults,
 * while the XML constructor sets only the values it can parse. ToXml and the XML constructor
 * mirror each other, and Clone relies on that round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Renraro.Model
{
	public class GridClientSettings : ICloneable
	{
		public LanguagesClientSettings Languages;
		public LineHeight LineHeight;
		public ImageDisplaySize ImageDisplaySize;
		public ImageDisplayFileNames ImageDisplayFileNames;
		public GridClientSettings()
		{
			resetToDefaults(null);
		}
		public GridClientSettings(string language)
		{
			resetToDefaults(language);
		}
		/// <summary>
		/// A field whose element is missing or unparsable keeps its enum's zero value, not
		/// ClientSettingsDefaults, because resetToDefaults is not called here. Languages is always
		/// created, even from a null element.
		/// </summary>
		public GridClientSettings(XElement gridElement)
		{
			if (Enum.TryParse(gridElement?.Element("LineHeight")?.Value, out LineHeight lineHeight))
				this.LineHeight = lineHeight;

			if (Enum.TryParse(gridElement?.Element("ImageDisplaySize")?.Value, out ImageDisplaySize imageDisplaySize))
				this.ImageDisplaySize = imageDisplaySize;

			if (Enum.TryParse(gridElement?.Element("ImageDisplayFileNames")?.Value, out ImageDisplayFileNames imageDisplayFileNames))
				this.ImageDisplayFileNames = imageDisplayFileNames;

			var languagesElement = gridElement?.Element("Languages");
			Languages = new LanguagesClientSettings(languagesElement);
		}
		public IEnumerable<XElement> ToXml()
		{
			var xmlElements = new List<XElement>();

			xmlElements.Add(new XElement("LineHeight", LineHeight));
			xmlElements.Add(new XElement("ImageDisplaySize", ImageDisplaySize));
			xmlElements.Add(new XElement("ImageDisplayFileNames", ImageDisplayFileNames));
			// Languages is written only when it holds at least one entry, and a null Languages is
			// tolerated.
			if (Languages?.LanguageList?.Count > 0)
				xmlElements.Add(Languages.ToXml());

			return xmlElements;
		}

		/// <summary>
		/// Null or empty input sets Languages to null rather than to an empty object.
		/// </summary>
		public void SetLanguages(DistinctList<string> languages, bool showSelectableLanguages)
		{
			if (languages == null || languages.Count == 0)
			{
				Languages = null;
				return;
			}
			Languages = new LanguagesClientSettings();
			Languages.SetLanguages(languages, showSelectableLanguages);
		}
		public void SetLineHeight(LineHeight lineHeight)
		{
			LineHeight = lineHeight;
		}
		public void SetImageDisplaySize(ImageDisplaySize imageDisplaySize)
		{
			ImageDisplaySize = imageDisplaySize;
		}
		public void SetImageDisplayFileNames(ImageDisplayFileNames imageDisplayFileNames)
		{
			ImageDisplayFileNames = imageDisplayFileNames;
		}

		private void resetToDefaults(string language)
		{
			LineHeight = ClientSettingsDefaults.LineHeight;
			ImageDisplaySize = ClientSettingsDefaults.ImageDisplaySize;
			ImageDisplayFileNames = ClientSettingsDefaults.ImageDisplayFileNames;
			// With a language, the list starts with only that one entry.
			Languages = language != null ? new LanguagesClientSettings(new DistinctList<string>(language), false) : new LanguagesClientSettings();
		}

		/// <summary>
		/// Copies by serialising to a Grid element and parsing it back, so only what ToXml writes
		/// is carried over. An empty language list comes back as a Languages object built from no
		/// element.
		/// </summary>
		public object Clone()
		{
			return new GridClientSettings(
				new XElement("Grid", ToXml())
				);
		}

		public GridClientSettings CloneSGrid()
		{
			return Clone() as GridClientSettings;
		}

		public void fixIssuesWithGridSettings()
		{
		}
	}
}
