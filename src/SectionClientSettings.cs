/*
 * Holds a section id together with its optional scene collection, and reads and writes them as
 * Section XML. AddScene creates the collection on first use, and ToXml leaves out Scenes while it
 * is null.
 */
using System;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class SectionClientSettings
    {
        public Guid Id;
        public ScenesClientSettings Scenes;

        public SectionClientSettings(XElement sectionElement)
        {
            // The Id element is required here, in the same way as for scenes: if it is missing or
            // not a Guid, the constructor throws.
            Id = new Guid(sectionElement.Element("Id").Value);
            XElement scenes = sectionElement.Element("Scenes");
            Scenes = scenes != null ? new ScenesClientSettings(scenes) : null;
        }
        public SectionClientSettings(Guid sectionId)
        {
            Id = sectionId;
        }

        public XElement ToXml()
        {
            // A null Scenes value becomes null content, which XElement ignores, so no Scenes child
            // is written.
            return new XElement("Section",
                    new XElement("Id", Id),
                    Scenes != null ? new XElement("Scenes", Scenes.ToXml()) : null);
        }

        public SceneClientSettings SceneById(Guid sceneGuid)
        {
            // Returns null both when no scenes exist and when no scene has the id.
            return Scenes?.SceneById(sceneGuid);
        }

        public void AddScene(SceneClientSettings sceneClientSettings)
        {
            if (Scenes == null)
            {
                Scenes = new ScenesClientSettings();
            }
            Scenes.AddScene(sceneClientSettings);
        }
    }
}
