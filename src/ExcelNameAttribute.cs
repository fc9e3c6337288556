using System;

namespace Renraro.Model
{
    /// <summary>
    /// The name an enum or one of its values shows under in Excel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field)]
    public class ExcelNameAttribute : Attribute
    {
        public string Name { get; }

        public ExcelNameAttribute(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// The name an enum value shows under in XML and Excel.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class XmlExcelNameAttribute : Attribute
    {
        public string Name { get; }

        public XmlExcelNameAttribute(string name)
        {
            Name = name;
        }
    }
}
