/*
 * Holds a user's client settings as a tree of sections that is read from one XML document and
 * written back to one. The constructor and Clear both go through initialize, which builds every
 * section from its child element of the ClientSettings root. A missing element is passed on as
 * null, so that section starts from its own defaults. AsXDocument reverses this and writes only
 * the sections that report non-empty. Grid settings are addressed by a GridClientSettingsPointer,
 * and the pointer lookups create any section, scene, side or SRD feature entry they pass through,
 * so even reading a grid can add entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Linq;

namespace Renraro.Model
{
	public class ClientSettings
	{
		public SectionsClientSettings Sections { get; private set; }
		public JobClientSettings JobSettings { get; private set; }
		public SRDGridsClientSettings SRDGrids { get; private set; }
		public GeneralClientSettings GeneralClientSettings { get; private set; }
		public ItemEditorClientSettings ItemEditorSettings { get; private set; }
		public ImageAdvancedSaveAsClientSettings ImageAdvancedSaveAsSettings { get; private set; }
		public SettingStorage<PopupControlStorageSetting> PopupControlsSettings { get; private set; }
		public SettingStorage<FormStorageSetting> FormsSettings { get; private set; }

		public SettingStorage<SceneSelectorStorageSetting> SceneSelectorSettings { get; private set; }

		public ClientSettings(XDocument clientSettingsXDocument)
		{
			initialize(clientSettingsXDocument);
		}

		private void initialize(XDocument clientSettingsXDocument)
		{
			// The null-conditional chain lets a null document (as Clear passes) or a missing root
			// yield null elements instead of throwing, and every section constructor below then
			// receives null.
			XElement clientSettings = clientSettingsXDocument?.Element("ClientSettings");
			var generalClientSettingsElement = clientSettings?.Element("GeneralClientSettings");
			GeneralClientSettings = new GeneralClientSettings(generalClientSettingsElement);

			var sectionsElement = clientSettings?.Element("Sections");
			Sections = new SectionsClientSettings(sectionsElement);

			var jobSettingsElement = clientSettings?.Element("JobSettings");
			JobSettings = new JobClientSettings(jobSettingsElement);

			var srdGridsElement = clientSettings?.Element("SRDGrids");
			SRDGrids = new SRDGridsClientSettings(srdGridsElement);

			var itemEditorElement = clientSettings?.Element("ItemEditor");
			ItemEditorSettings = new ItemEditorClientSettings(itemEditorElement);

			var popupControlsElement = clientSettings?.Element("PopupControls");
			PopupControlsSettings = new SettingStorage<PopupControlStorageSetting>(popupControlsElement);

			var formsElement = clientSettings?.Element("Forms");
			FormsSettings = new SettingStorage<FormStorageSetting>(formsElement);

			var sceneSelectorsElement = clientSettings?.Element("SceneSelectors");
			SceneSelectorSettings = new SettingStorage<SceneSelectorStorageSetting>(sceneSelectorsElement);

			var imageAdvancedSaveAs = clientSettings?.Element("ImageAdvancedSaveAs");
			ImageAdvancedSaveAsSettings = new ImageAdvancedSaveAsClientSettings(imageAdvancedSaveAs);
		}

		/// <summary>
		/// Assigns a fresh object to every section property. Any reference held to an old section
		/// object no longer reflects this instance.
		/// </summary>
		public void Clear()
		{
			initialize(null);
		}

		public XDocument AsXDocument()
		{
			// A child is added only when its section is non-empty; otherwise the conditional
			// yields null, which XElement ignores, so all-default settings give an empty
			// ClientSettings root. The element order differs from initialize, which does not
			// matter because reading looks elements up by name.
			return new XDocument(
				new XElement("ClientSettings",
					!GeneralClientSettings.IsEmpty() ? new XElement("GeneralClientSettings", GeneralClientSettings.ToXml()) : null,
					!Sections.IsEmpty() ? new XElement("Sections", Sections.ToXml()) : null,
					!SRDGrids.IsEmpty() ? new XElement("SRDGrids", SRDGrids.ToXml()) : null,
					!JobSettings.IsEmpty() ? new XElement("JobSettings", JobSettings.ToXml()) : null,
					!ItemEditorSettings.IsEmpty() ? new XElement("ItemEditor", ItemEditorSettings.ToXml()) : null,
					!PopupControlsSettings.IsEmpty() ? new XElement("PopupControls", PopupControlsSettings.ToXml()) : null,
					!FormsSettings.IsEmpty() ? new XElement("Forms", FormsSettings.ToXml()) : null,
					!SceneSelectorSettings.IsEmpty() ? new XElement("SceneSelectors", SceneSelectorSettings.ToXml()) : null,
					!ImageAdvancedSaveAsSettings.IsEmpty() ? new XElement("ImageAdvancedSaveAs", ImageAdvancedSaveAsSettings.ToXml()) : null
					));
		}

		/// <summary>
		/// Builds a new grid for one language and picks its display options from the flags.
		/// UseCSVDefaults selects Small lines and SmallImage instead of ClientSettingsDefaults, and
		/// file names are shown when UseCSV or UseFileTypes is set. For example, UseCSV alone gives
		/// SingleLine, Icon and ShowFileNames with the current defaults, while UseCSVDefaults alone
		/// gives Small, SmallImage and DoNotShowFileNames.
		/// </summary>
		public static GridClientSettings CreateGridClientSettings(string language, GridClientSettingsInitEnum gridClientSettingsInitEnum)
		{
			GridClientSettings gc = new GridClientSettings(language);
			if (gridClientSettingsInitEnum.HasFlag(GridClientSettingsInitEnum.UseCSVDefaults))
			{
				gc.LineHeight = LineHeight.Small;
				gc.ImageDisplaySize = ImageDisplaySize.SmallImage;
			}
			else
			{
				gc.LineHeight = ClientSettingsDefaults.LineHeight;
				gc.ImageDisplaySize = ClientSettingsDefaults.ImageDisplaySize;
			}

			var useCSV = gridClientSettingsInitEnum.HasFlag(GridClientSettingsInitEnum.UseCSV);
			var useFileTypes = gridClientSettingsInitEnum.HasFlag(GridClientSettingsInitEnum.UseFileTypes);
			gc.ImageDisplayFileNames = useCSV || useFileTypes ? ImageDisplayFileNames.ShowFileNames : ImageDisplayFileNames.DoNotShowFileNames;

			return gc;
		}

		/// <summary>
		/// Returns the stored grid object itself, not a copy, so edits to it change these settings.
		/// A null pointer gives null.
		/// </summary>
		public GridClientSettings GetGridSettingsFromPointer(GridClientSettingsPointer pointer)
		{
			var grid = getGridFromPointer(pointer);
			grid?.fixIssuesWithGridSettings();
			return grid;
		}


		/// <summary>
		/// Stores the given instance, after creating the section, scene and side or the SRD feature
		/// entry if they are missing. A Scene pointer takes the scene path, and any other kind is
		/// treated as an SRD feature.
		/// </summary>
		public void AssignGridSettingsToPointer(GridClientSettingsPointer pointer, GridClientSettings gridClientSettings)
		{
			if (pointer.Kind == PointerKind.Scene)
			{
				var SSide = getOrCreateSSideFromScene(pointer);
				SSide.Grid = gridClientSettings;
			}
			else
			{
				var SRDFeature = getOrCreateSRDFeatureFromFeatureId(pointer.FeatureID);
				SRDFeature.Grid = gridClientSettings;
			}
		}

		/// <summary>
		/// Changes the grid in place. If the addressed entry has no grid yet, nothing is set, but
		/// the lookup has still created the path to it.
		/// </summary>
		public void AssignLineHeightToGridOnScene(GridClientSettingsPointer pointer, LineHeight lineHeight)
		{
			var grid = getGridFromPointer(pointer);
			grid?.SetLineHeight(lineHeight);
		}

		public void AssignImageDisplaySizeToGridOnScene(GridClientSettingsPointer pointer, ImageDisplaySize imageDisplaySize)
		{
			var grid = getGridFromPointer(pointer);
			grid?.SetImageDisplaySize(imageDisplaySize);
		}

		public void AssignImageDisplayFileNamesToGridOnScene(GridClientSettingsPointer pointer, ImageDisplayFileNames imageDisplayFilesNames)
		{
			var grid = getGridFromPointer(pointer);
			grid?.SetImageDisplayFileNames(imageDisplayFilesNames);
		}

		/// <summary>
		/// A null or empty list clears the grid's languages, as GridClientSettings.SetLanguages
		/// does.
		/// </summary>
		public void AssignLanguagesToGridOnScene(GridClientSettingsPointer pointer, DistinctList<string> languages, bool showSelectableLanguages = false)
		{
			var grid = getGridFromPointer(pointer);
			grid?.SetLanguages(languages, showSelectableLanguages);
		}

		/// <summary>
		/// Walks section, scene and side by the pointer's ids and adds each missing level, so
		/// repeated calls with equal ids return the same side object.
		/// </summary>
		private SceneSideClientSettings getOrCreateSSideFromScene(GridClientSettingsPointer pointer)
		{
			if (pointer == null)
				return null;

			#region Create sections if not exists
			// Guards against a null Sections or SectionList so that SectionById and AddSection
			// below can run.
			if (this.Sections == null)
				this.Sections = new SectionsClientSettings(null);

			if (Sections.SectionList == null)
				Sections.SectionList = new List<SectionClientSettings>();

			var section = Sections.SectionById(pointer.SectionId);

			if (section == null)
			{
				section = new SectionClientSettings(pointer.SectionId);
				Sections.AddSection(section);
			}
			#endregion

			#region Create scene if not exists
			var scene = section.SceneById(pointer.SceneId);

			if (scene == null)
			{
				scene = new SceneClientSettings(pointer.SceneId);
				section.AddScene(scene);
			}
			#endregion

			#region Create side if not exists
			// Any SceneSide other than LeftHandSide reads the right-hand side.
			var sSide = pointer.SceneSide == SceneSide.LeftHandSide ?
				scene.LeftHandSide :
				scene.RightHandSide;

			if (sSide == null)
			{
				sSide = new SceneSideClientSettings();
				scene.SetSide(sSide, pointer.SceneSide);
			}
			#endregion

			return sSide;
		}

		/// <summary>
		/// SRDFeature pointers use FeatureID; every other kind uses the section, scene and side
		/// ids.
		/// </summary>
		private GridClientSettings getGridFromPointer(GridClientSettingsPointer pointer)
		{
			if (pointer == null)
				return null;

			return pointer.Kind == PointerKind.SRDFeature
				? getGridFromFeatureID(pointer.FeatureID)
				: getGridFromScene(pointer);
		}

		private GridClientSettings getGridFromScene(GridClientSettingsPointer pointer)
		{
			var SSide = getOrCreateSSideFromScene(pointer);
			return SSide?.Grid;
		}

		private SSRDFeatureClientSettings getOrCreateSRDFeatureFromFeatureId(int featureId)
		{

			if (SRDGrids == null)
				SRDGrids = new SRDGridsClientSettings(null);

			if (SRDGrids.SRDFeatureList == null)
				SRDGrids.SRDFeatureList = new List<SSRDFeatureClientSettings>();

			var SRDFeature = SRDGrids.SRDFeatureByID(featureId);

			if (SRDFeature == null)
			{
				SRDFeature = new SSRDFeatureClientSettings(featureId);
				SRDGrids.AddSRDFeature(SRDFeature);
			}

			return SRDFeature;
		}

		/// <summary>
		/// Needs no null check, because the get-or-create above always returns an entry.
		/// </summary>
		private GridClientSettings getGridFromFeatureID(int featureId)
		{
			var SRDFeature = getOrCreateSRDFeatureFromFeatureId(featureId);
			return SRDFeature.Grid;
		}

		/// <summary>
		/// Builds a new storage setting on each call and passes it to the matching SettingStorage's
		/// AddOrUpdateSetting; the form and scene-selector methods below follow the same pattern.
		/// </summary>
		public void AddOrUpdatePopupControlSetting(string featureName, int width, int height)
		{
			var newSetting = new PopupControlStorageSetting(featureName, width, height);
			PopupControlsSettings.AddOrUpdateSetting(newSetting);
		}

		/// <summary>
		/// Unpacks the Size into width and height.
		/// </summary>
		public void AddOrUpdatePopupControlSetting(string featureName, Size size)
		{
			AddOrUpdatePopupControlSetting(featureName, size.Width, size.Height);
		}

		public PopupControlStorageSetting GetPopupControlSetting(string featureName)
		{
			return PopupControlsSettings.GetSetting(featureName);
		}

		public FormStorageSetting GetFormSetting(string formName)
		{
			return FormsSettings.GetSetting(formName);
		}

		public void AddOrUpdateFormSetting(string formName, Rectangle rectangle)
		{
			var newSetting = new FormStorageSetting(formName, rectangle);
			FormsSettings.AddOrUpdateSetting(newSetting);
		}

		public SceneSelectorStorageSetting GetSceneSelectorSetting(string featureName)
		{
			return SceneSelectorSettings.GetSetting(featureName);
		}

		public void AddOrUpdateSceneSelectorSetting(string featureName, bool categorizerOpen)
		{
			var newSetting = new SceneSelectorStorageSetting(featureName, categorizerOpen);
			SceneSelectorSettings.AddOrUpdateSetting(newSetting);
		}
	}

	public static class ClientSettingsStatic
	{
		public static Guid NoViewGroupId = Guid.Empty;
		public static string RTFControlFormName = "RTFControlForm";
	}

	/// <summary>
	/// Mutable statics that are read whenever a grid is reset or built by CreateGridClientSettings,
	/// so changing them affects only grids made afterwards.
	/// </summary>
	public static class ClientSettingsDefaults
	{
		public static LineHeight LineHeight = LineHeight.SingleLine;
		public static ImageDisplaySize ImageDisplaySize = ImageDisplaySize.Icon;
		public static ImageDisplayFileNames ImageDisplayFileNames = ImageDisplayFileNames.DoNotShowFileNames;
	}

	/// <summary>
	/// Saved position and size of a form, keyed by the form's name. Rectangle stays null until all
	/// four coordinates are known.
	/// </summary>
	public class FormStorageSetting : ISettingStorage
	{
		private string formName;
		public Rectangle? Rectangle { get; private set; }

		/// <summary>
		/// Leaves the name and Rectangle null so that Initialize can fill them from XML.
		/// </summary>
		public FormStorageSetting() { }

		public FormStorageSetting(string formName, Rectangle rectangle)
		{
			this.formName = formName;
			Rectangle = rectangle;
		}

		/// <summary>
		/// Rectangle is set only when Left, Top, Width and Height all exist and parse as integers.
		/// If any of them fails, an earlier Rectangle is left unchanged.
		/// </summary>
		public void Initialize(XElement element)
		{
			formName = element.Element("Name")?.Value;
			if (int.TryParse(element.Element("Left")?.Value, out int left))
			{
				if (int.TryParse(element.Element("Top")?.Value, out int top))
				{
					if (int.TryParse(element.Element("Width")?.Value, out int width))
					{
						if (int.TryParse(element.Element("Height")?.Value, out int height))
						{
							Rectangle = new Rectangle(left, top, width, height);
						}
					}
				}
			}
		}

		public string GetXmlElementName()
		{
			return "Form";
		}

		public string GetKey()
		{
			return formName;
		}

		/// <summary>
		/// With no Rectangle, the four coordinate elements are written empty. Initialize then fails
		/// to parse them, so a null Rectangle round-trips as null.
		/// </summary>
		public IEnumerable<XElement> ToXml()
		{
			var xmlElements = new List<XElement>
			{
				new XElement("Name", formName),
				new XElement("Left", Rectangle?.Left),
				new XElement("Top", Rectangle?.Top),
				new XElement("Width", Rectangle?.Width),
				new XElement("Height", Rectangle?.Height),
			};
			return xmlElements;
		}

		/// <summary>
		/// Accepts only a named form whose rectangle is at least 100 by 100, so 800 by 99 fails.
		/// Position is not checked, and a negative Left or Top passes.
		/// </summary>
		public bool Validate()
		{
			if (!string.IsNullOrEmpty(GetKey()) &&
				Rectangle.HasValue &&
				Rectangle.Value.Width >= 100 &&
				Rectangle.Value.Height >= 100)
				return true;
			return false;
		}
	}
}
