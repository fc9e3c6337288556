using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Renraro.Model;

namespace Renraro.Model.Example
{
    /// <summary>
    /// Uses the library as a caller would, on three files:
    /// a user's client settings XML, a list of features and a list of users.
    /// </summary>
    public static class Program
    {
        class Feature : FeatureBase { }

        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Renraro.Model.Example <client-settings.xml> <features.txt> <users.txt>");
                return 2;
            }

            // The client settings: the grid on the left side of the first scene gets large lines.
            var document = XDocument.Load(args[0]);
            var section = document.Descendants("Section").First();
            var scene = section.Descendants("Scene").First();
            var pointer = new GridClientSettingsPointer(new Guid(section.Element("Id").Value), new Guid(scene.Element("Id").Value), SceneSide.LeftHandSide);
            var settings = new ClientSettings(document);
            settings.AssignLineHeightToGridOnScene(pointer, LineHeight.Large);
            Console.WriteLine(settings.AsXDocument());

            // The features, one "id;name;data type;select values" a line: the operators a search
            // filter field offers for each.
            foreach (var line in File.ReadAllLines(args[1]).Where(l => l.Trim() != ""))
            {
                var parts = line.Split(';');
                var feature = new Feature { ID = int.Parse(parts[0]), Name = parts[1], DataType = (DataType)Enum.Parse(typeof(DataType), parts[2]), SelectValues = bool.Parse(parts[3]) };
                var field = new SearchMember(feature) { FilterType = feature.SelectValues ? SearchType.Select : SearchType.Search };
                Console.WriteLine($"{feature.Name} ({field.GetIdentifier()}): {string.Join(" ", field.Operators.Select(o => o.Caption))}");
            }

            // The users, one "id;interface language;data language" a line, validated.
            foreach (var line in File.ReadAllLines(args[2]).Where(l => l.Trim() != ""))
            {
                var parts = line.Split(';');
                UserInterfaceLanguage.List.TryGetValue(parts[1], out var interfaceLanguage);
                var user = new User { Id = parts[0], InterfaceLanguage = interfaceLanguage, DataLanguage = parts[2] };
                try
                {
                    user.Validate();
                    Console.WriteLine($"{user.Id}: valid");
                }
                catch (Exception ex) when (ex is UserValidationException || ex is UserIdNotValidException)
                {
                    Console.WriteLine($"{user.Id}: {(ex is UserIdNotValidException ? "the id is not valid" : ex.Message)}");
                }
            }
            return 0;
        }
    }
}
