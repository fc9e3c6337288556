/*
 * Holds the list of scene settings, loaded from Scene children and written back as Scene elements.
 * The list stays null until it is loaded or until AddScene creates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class ScenesClientSettings
    {
        public List<SceneClientSettings> SceneList;

        public ScenesClientSettings()
        {
        }

        public ScenesClientSettings(XElement scenesElement)
        {
            // scenesElement must not be null here. Any Scene child without a valid Id makes
            // SceneClientSettings throw, and that aborts the whole load.
            SceneList = scenesElement.Elements("Scene")?.Select(e => new SceneClientSettings(e)).ToList();
        }
        public IEnumerable<XElement> ToXml()
        {
            // Returns null when there is no list, which leaves the enclosing Scenes element empty.
            return SceneList?.Select(s => new XElement("Scene", s.ToXml()));
        }

        public SceneClientSettings SceneById(Guid sceneGuid)
        {
            // Returns the first scene with the matching id, so if ids are duplicated, later
            // entries are never found.
            return SceneList?.FirstOrDefault(s => s.Id == sceneGuid);
        }

        public void AddScene(SceneClientSettings scene)
        {
            if (SceneList == null)
            {
                SceneList = new List<SceneClientSettings>();
            }
            SceneList.Add(scene);
        }
    }
}
