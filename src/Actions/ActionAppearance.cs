/*
 * Holds an id and a caption for one appearance of an action.
 */
namespace Renraro.Model.Actions
{
    public class ActionAppearance
    {
        public int Id { get; set; }
        public string Caption { get; set; }
    }
}
