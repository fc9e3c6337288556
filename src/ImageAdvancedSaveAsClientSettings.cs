/*
 * Holds twelve image resize and output options that are read from an XML element, with a constant
 * default for each one. The constructor reads each field through SettingHelper and passes the
 * matching default as the fallback. ToXml writes every field back under the same element name the
 * constructor reads, so a saved set loads back unchanged. IsEmpty reports whether every field
 * still equals its default, so it depends on the same constants as the loading code.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using static Renraro.Model.SettingHelper;

namespace Renraro.Model {
    public class ImageAdvancedSaveAsClientSettings {
        /// <summary>
        /// These defaults serve twice, as the load fallbacks in the constructor and as the
        /// reference values in IsEmpty. Changing one changes both what a missing setting loads as
        /// and what counts as empty.
        /// </summary>
        private const bool DEFAULT_IMAGE_RESIZE_ENABLE = false;
        private const string DEFAULT_IMAGE_RESIZE_FIT = "Fit";
        private const bool DEFAULT_IMAGE_RESIZE_USE_POINT_OF_INTEREST = false;
        private const int DEFAULT_IMAGE_RESIZE_GENERAL_WIDTH = 1000;
        private const int DEFAULT_IMAGE_RESIZE_GENERAL_HEIGHT = 1000;
        private const int DEFAULT_IMAGE_RESIZE_ASPECT_RATIO_WIDTH = 1;
        private const int DEFAULT_IMAGE_RESIZE_ASPECT_RATIO_HEIGHT = 1;
        private const int DEFAULT_IMAGE_RESIZE_ASPECT_WIDTH = 1000;
        private const int DEFAULT_IMAGE_RESIZE_ASPECT_HEIGHT = 1000;
        /// <summary>
        /// The colour and profile defaults are compared case-insensitively in IsEmpty, so a stored
        /// value that differs from the default only in letter case still counts as the default.
        /// </summary>
        private const string DEFAULT_IMAGE_RESIZE_CANVAS_COLOR = "FFFFFFFF";
        private const string DEFAULT_IMAGE_OPTIONS_BACKGROUND_COLOR = "FFFFFFFF";
        private const string DEFAULT_IMAGE_OPTIONS_COLOR_PROFILE = "sRGB";
        public bool ImageResize_Enable;
        public string ImageResize_Fit;
        public bool ImageResize_UsePointOfInterest;
        public int ImageResize_GeneralWidth;
        public int ImageResize_GeneralHeight;
        public int ImageResize_AspectRatioWidth;
        public int ImageResize_AspectRatioHeight;
        public int ImageResize_AspectWidth;
        public int ImageResize_AspectHeight;
        public string ImageResize_CanvasColor;
        public string ImageOptions_BackgroundColor;
        public string ImageOptions_ColorProfile;

        /// <summary>
        /// Checks the fields in order and returns false at the first one that differs from its
        /// default. Booleans and integers must match exactly, while the string fields are compared
        /// with OrdinalIgnoreCase. Equals is called on each string field, so none of them may be
        /// null when this runs.
        /// </summary>
        public bool IsEmpty() {
            if (ImageResize_Enable != DEFAULT_IMAGE_RESIZE_ENABLE) { return false; }
            // Example: a loaded value of "FIT" equals "Fit" under OrdinalIgnoreCase, so this check
            // passes and the method moves on to the next field.
            if (!ImageResize_Fit.Equals(DEFAULT_IMAGE_RESIZE_FIT, StringComparison.OrdinalIgnoreCase)) { return false; }
            if (ImageResize_UsePointOfInterest != DEFAULT_IMAGE_RESIZE_USE_POINT_OF_INTEREST) { return false; }
            if (ImageResize_GeneralWidth != DEFAULT_IMAGE_RESIZE_GENERAL_WIDTH) { return false; }
            if (ImageResize_GeneralHeight != DEFAULT_IMAGE_RESIZE_GENERAL_HEIGHT) { return false; }
            if (ImageResize_AspectRatioWidth != DEFAULT_IMAGE_RESIZE_ASPECT_RATIO_WIDTH) { return false; }
            if (ImageResize_AspectRatioHeight != DEFAULT_IMAGE_RESIZE_ASPECT_RATIO_HEIGHT) { return false; }
            if (ImageResize_AspectWidth != DEFAULT_IMAGE_RESIZE_ASPECT_WIDTH) { return false; }
            if (ImageResize_AspectHeight != DEFAULT_IMAGE_RESIZE_ASPECT_HEIGHT) { return false; }
            if (!ImageResize_CanvasColor.Equals(DEFAULT_IMAGE_RESIZE_CANVAS_COLOR, StringComparison.OrdinalIgnoreCase)) { return false; }
            if (!ImageOptions_BackgroundColor.Equals(DEFAULT_IMAGE_OPTIONS_BACKGROUND_COLOR, StringComparison.OrdinalIgnoreCase)) { return false; }
            if (!ImageOptions_ColorProfile.Equals(DEFAULT_IMAGE_OPTIONS_COLOR_PROFILE, StringComparison.OrdinalIgnoreCase)) { return false; }
            return true;
        }

        /// <summary>
        /// Returns bare sibling elements rather than one container, so the caller must wrap them in
        /// the parent element that the constructor is later given. Each element name must stay
        /// identical to the key string the constructor reads, or that value falls back to its
        /// default on the next load.
        /// </summary>
        public IEnumerable<XElement> ToXml() {
            return new List<XElement> {
                new XElement("ImageResize_Enable", ImageResize_Enable),
                new XElement("ImageResize_Fit", ImageResize_Fit),
                new XElement("ImageResize_UsePointOfInterest", ImageResize_UsePointOfInterest),
                new XElement("ImageResize_GeneralWidth", ImageResize_GeneralWidth),
                new XElement("ImageResize_GeneralHeight", ImageResize_GeneralHeight),
                new XElement("ImageResize_AspectRatioWidth", ImageResize_AspectRatioWidth),
                new XElement("ImageResize_AspectRatioHeight", ImageResize_AspectRatioHeight),
                new XElement("ImageResize_AspectWidth", ImageResize_AspectWidth),
                new XElement("ImageResize_AspectHeight", ImageResize_AspectHeight),
                new XElement("ImageResize_CanvasColor", ImageResize_CanvasColor),
                new XElement("ImageOptions_BackgroundColor", ImageOptions_BackgroundColor),
                new XElement("ImageOptions_ColorProfile", ImageOptions_ColorProfile)
            };
        }

        /// <summary>
        /// Every field is assigned here from the element's child values. Each lookup passes the
        /// field's default, so an element with none of these children produces an object for which
        /// IsEmpty returns true.
        /// </summary>
        public ImageAdvancedSaveAsClientSettings(XElement generalClientSettingsElement) {
            ImageResize_Enable = SettingHelper.GetBooleanFromSetting(generalClientSettingsElement, "ImageResize_Enable", DEFAULT_IMAGE_RESIZE_ENABLE);
            ImageResize_Fit = SettingHelper.GetStringFromSetting(generalClientSettingsElement, "ImageResize_Fit", DEFAULT_IMAGE_RESIZE_FIT);
            ImageResize_UsePointOfInterest = SettingHelper.GetBooleanFromSetting(generalClientSettingsElement, "ImageResize_UsePointOfInterest", DEFAULT_IMAGE_RESIZE_USE_POINT_OF_INTEREST);
            ImageResize_GeneralWidth = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ImageResize_GeneralWidth", DEFAULT_IMAGE_RESIZE_GENERAL_WIDTH);
            ImageResize_GeneralHeight = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ImageResize_GeneralHeight", DEFAULT_IMAGE_RESIZE_GENERAL_HEIGHT);
            ImageResize_AspectRatioWidth = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ImageResize_AspectRatioWidth", DEFAULT_IMAGE_RESIZE_ASPECT_RATIO_WIDTH);
            ImageResize_AspectRatioHeight = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ImageResize_AspectRatioHeight", DEFAULT_IMAGE_RESIZE_ASPECT_RATIO_HEIGHT);
            ImageResize_AspectWidth = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ImageResize_AspectWidth", DEFAULT_IMAGE_RESIZE_ASPECT_WIDTH);
            ImageResize_AspectHeight = SettingHelper.GetIntFromSetting(generalClientSettingsElement, "ImageResize_AspectHeight", DEFAULT_IMAGE_RESIZE_ASPECT_HEIGHT);
            ImageResize_CanvasColor = SettingHelper.GetStringFromSetting(generalClientSettingsElement, "ImageResize_CanvasColor", DEFAULT_IMAGE_RESIZE_CANVAS_COLOR);
            ImageOptions_BackgroundColor = SettingHelper.GetStringFromSetting(generalClientSettingsElement, "ImageOptions_BackgroundColor", DEFAULT_IMAGE_OPTIONS_BACKGROUND_COLOR);
            ImageOptions_ColorProfile = SettingHelper.GetStringFromSetting(generalClientSettingsElement, "ImageOptions_ColorProfile", DEFAULT_IMAGE_OPTIONS_COLOR_PROFILE);
        }
    }
}
