/*
 * Holds an id and a caption for one context feature of an action list item.
 */
namespace Renraro.Model.Actions
{
    public class ActionContextFeature
    {
        public int Id { get; set; }
        public string Caption { get; set; }
    }
}
