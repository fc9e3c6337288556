/*
 * Holds the optional grid settings for one side of a scene. ToXml returns null when no grid is
 * set, and the parent element then ends up with no Grid child.
 */
using System.Xml.Linq;

namespace Renraro.Model
{
    public class SceneSideClientSettings
    {
        public GridClientSettings Grid;

        public SceneSideClientSettings()
        {
        }
        public SceneSideClientSettings(XElement sideElement)
        {
            XElement grid = sideElement.Element("Grid");
            Grid = grid != null? new GridClientSettings(grid):null;
        }

        public XElement ToXml()
        {
            return Grid != null ? new XElement("Grid", Grid.ToXml()) : null;
        }

        public void SetGrid(GridClientSettings grid)
        {
            Grid = grid;
        }
    }
}
