/*
 * Checks that client settings survive a round trip through XML and that default values are left
 * out of what is written. The first test loads a stored document, reads its values and changes
 * many kinds of settings. It then writes the document to text, parses it into a new ClientSettings
 * and asserts each change and each untouched stored value. The second test starts from no document
 * and from a cleared one, and checks that absent grids stay absent and that defaults leave the
 * root without child elements.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Renraro.Model;
using Xunit;

namespace Renraro.Model.Tests
{
    public class ClientSettingsTests
    {
        /// <summary>
        /// The ids are random on each run but fixed for the class, so stored() and the pointers in
        /// both tests refer to the same section and scene.
        /// </summary>
        static readonly Guid section = Guid.NewGuid(), scene = Guid.NewGuid(), tab = Guid.NewGuid(), viewGroup = Guid.NewGuid();

        /// <summary>
        /// A new document is parsed on each call, so changes made in one test never reach the
        /// document another test reads.
        /// </summary>
        static XDocument stored() => XDocument.Parse($@"
<ClientSettings>
  <Sections><Section><Id>{section}</Id><Scenes><Scene><Id>{scene}</Id>
    <LeftHandSide><Grid><LineHeight>Small</LineHeight><ImageDisplaySize>LargeImage</ImageDisplaySize></Grid></LeftHandSide>
  </Scene></Scenes></Section></Sections>
  <JobSettings><ShowWhichAlerts>NeverShowAny</ShowWhichAlerts><TimeBetweenJobsAreRefreshedFromDatabase>9</TimeBetweenJobsAreRefreshedFromDatabase></JobSettings>
  <PopupControls><Control><FeatureName>Color</FeatureName><Width>300</Width><Height>200</Height></Control></PopupControls>
</ClientSettings>");

        [Fact]
        public void ClientSettingsReadChangedAndWritten()
        {
            var settings = new ClientSettings(stored());
            var left = new GridClientSettingsPointer(section, scene, SceneSide.LeftHandSide);
            Assert.Equal(LineHeight.Small, settings.GetGridSettingsFromPointer(left).LineHeight);
            Assert.Equal(ImageDisplaySize.LargeImage, settings.GetGridSettingsFromPointer(left).ImageDisplaySize);
            Assert.Equal(ShowWhichAlerts.NeverShowAny, settings.JobSettings.ShowWhichAlerts);
            Assert.Equal(new Size(300, 200), settings.GetPopupControlSetting("Color").Size());

            settings.AssignLineHeightToGridOnScene(left, LineHeight.Large);
            var feature = new GridClientSettingsPointer(150);
            // Feature 150 has no stored grid, so one is assigned first. The flags given are
            // expected to yield small images, shown file names and the single language en, which
            // the later asserts read back.
            settings.AssignGridSettingsToPointer(feature, ClientSettings.CreateGridClientSettings("en", GridClientSettingsInitEnum.UseCSVDefaults | GridClientSettingsInitEnum.UseFileTypes));
            settings.AssignLineHeightToGridOnScene(feature, LineHeight.FitContent);
            settings.AddOrUpdatePopupControlSetting("Color", new Size(400, 250));
            settings.AddOrUpdatePopupControlSetting("Size", 40, 300);
            settings.ItemEditorSettings.SetViewGroupCollapseState(tab, viewGroup, CollapseState.Collapsed);
            settings.ItemEditorSettings.SetControlHeightForFeature("Notes", 120);
            settings.JobSettings.DialogViewMode = DialogViewMode.Debug;
            settings.AddOrUpdateSceneSelectorSetting("Category", true);
            settings.AddOrUpdateFormSetting("Main", new Rectangle(1, 2, 300, 400));
            settings.GeneralClientSettings.DateFormat = UserDateFormat.YYYYMMDD;
            settings.ImageAdvancedSaveAsSettings.ImageResize_GeneralWidth = 640;

            // Writing to a string and parsing it again tests the XML form itself, not just the
            // objects held in memory.
            var again = new ClientSettings(XDocument.Parse(settings.AsXDocument().ToString()));
            Assert.Equal(LineHeight.Large, again.GetGridSettingsFromPointer(left).LineHeight);
            var featureGrid = again.GetGridSettingsFromPointer(feature);
            Assert.Equal(LineHeight.FitContent, featureGrid.LineHeight);
            Assert.Equal(ImageDisplaySize.SmallImage, featureGrid.ImageDisplaySize);
            Assert.Equal(ImageDisplayFileNames.ShowFileNames, featureGrid.ImageDisplayFileNames);
            Assert.Equal(new[] { "en" }, featureGrid.Languages.LanguageList);
            Assert.Equal(new Size(400, 250), again.GetPopupControlSetting("Color").Size());
            // A popup of 40 by 300 reads back as absent, so the test expects that call to store
            // nothing for Size.
            Assert.Null(again.GetPopupControlSetting("Size"));
            Assert.Equal(CollapseState.Collapsed, again.ItemEditorSettings.ViewGroupCollapseState(tab, viewGroup));
            // A tab id that was never set reads back as Expanded, the state the test expects for
            // any group without a stored one.
            Assert.Equal(CollapseState.Expanded, again.ItemEditorSettings.ViewGroupCollapseState(Guid.NewGuid(), viewGroup));
            Assert.Equal(120, again.ItemEditorSettings.GetControlHeightForFeature("Notes"));
            Assert.Equal(DialogViewMode.Debug, again.JobSettings.DialogViewMode);
            // The value 9 came only from the stored document and was never changed, so this shows
            // that untouched values are carried through.
            Assert.Equal(9, again.JobSettings.TimeBetweenJobsAreRefreshedFromDatabase);
            Assert.True(again.GetSceneSelectorSetting("Category").CategorizerOpen);
            Assert.Equal(new Rectangle(1, 2, 300, 400), again.GetFormSetting("Main").Rectangle);
            Assert.Equal(UserDateFormat.YYYYMMDD, again.GeneralClientSettings.DateFormat);
            Assert.Equal(640, again.ImageAdvancedSaveAsSettings.ImageResize_GeneralWidth);
            // SendEmailNotification was never set, so true is the value the settings give when
            // nothing is stored.
            Assert.True(again.GeneralClientSettings.SendEmailNotification);
        }

        [Fact]
        public void ClientSettingsDefaultsAreNotWritten()
        {
            var settings = new ClientSettings(null);
            Assert.False(settings.AsXDocument().Root.HasElements);
            var left = new GridClientSettingsPointer(section, scene, SceneSide.RightHandSide);
            Assert.Null(settings.GetGridSettingsFromPointer(left));
            // The right-hand side of the scene has no grid, so assigning a line height to it does
            // not create one.
            settings.AssignLineHeightToGridOnScene(left, LineHeight.Large);
            Assert.Null(settings.GetGridSettingsFromPointer(left));

            settings = new ClientSettings(stored());
            settings.Clear();
            Assert.Equal(JobSettingsDefaults.DefaultShowWhichAlerts, settings.JobSettings.ShowWhichAlerts);
            // Clear puts values back to their defaults, as the alert setting shows, and no default
            // is written.
            Assert.False(settings.AsXDocument().Root.HasElements);

            var defaults = ClientSettings.CreateGridClientSettings(null, GridClientSettingsInitEnum.None);
            Assert.Equal(LineHeight.SingleLine, defaults.LineHeight);
            Assert.Equal(ImageDisplayFileNames.DoNotShowFileNames, defaults.ImageDisplayFileNames);
            Assert.Equal(ImageDisplayFileNames.ShowFileNames, ClientSettings.CreateGridClientSettings(null, GridClientSettingsInitEnum.UseCSV).ImageDisplayFileNames);
            var editor = new ItemEditorClientSettings(null);
            // Collapsing under the NoViewGroupId id still leaves the editor settings empty, so no
            // state is kept for that id.
            editor.SetViewGroupCollapseState(tab, ClientSettingsStatic.NoViewGroupId, CollapseState.Collapsed);
            Assert.True(editor.IsEmpty());
        }
    }
}
