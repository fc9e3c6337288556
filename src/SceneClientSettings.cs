/*
 * Holds one scene's id together with optional settings for its left and right sides, and reads and
 * writes them as Scene XML. A side is null when its element is absent, and it is then left out of
 * the output.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Renraro.Model
{
    public class SceneClientSettings
    {
        public Guid Id;
        public SceneSideClientSettings LeftHandSide;
        public SceneSideClientSettings RightHandSide;

        public SceneClientSettings(XElement sceneElement)
        {
            // The Id element is required: if it is missing, .Value throws NullReferenceException,
            // and if its text is not a Guid, the Guid constructor throws FormatException.
            Id = new Guid(sceneElement.Element("Id").Value);
            XElement leftHandSide = sceneElement.Element("LeftHandSide");
            LeftHandSide = leftHandSide != null ? new SceneSideClientSettings(leftHandSide) : null;
            XElement rightHandSide = sceneElement.Element("RightHandSide");
            RightHandSide = rightHandSide != null ? new SceneSideClientSettings(rightHandSide) : null;
        }

        public SceneClientSettings(Guid sceneGuid)
        {
            Id = sceneGuid;
        }

        public IEnumerable<XElement> ToXml()
        {
            // The list can hold null entries for absent sides. When these are added as content to
            // an XElement, the nulls are ignored, so no empty side element is written.
            return new List<XElement>
            {
                new XElement("Id", Id),
                LeftHandSide != null ? new XElement("LeftHandSide", LeftHandSide.ToXml()) : null,
                RightHandSide != null ? new XElement("RightHandSide", RightHandSide.ToXml()) : null,
            };
        }

        public SceneSideClientSettings SideBySceneSide(SceneSide sceneSide)
        {
            // Any value other than LeftHandSide selects the right side.
            return SceneSide.LeftHandSide == sceneSide ? LeftHandSide : RightHandSide;
        }

        public void SetSide(SceneSideClientSettings side, SceneSide sceneSide)
        {
            if (sceneSide == SceneSide.LeftHandSide)
            {
                LeftHandSide = side;
            } else {
                RightHandSide = side;
            }
        }
    }
}
