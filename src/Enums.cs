using System;

namespace Renraro.Model
{
    public enum ImageDisplayFileNames
    {
        ShowFileNames,
        DoNotShowFileNames
    }

    public enum ImageDisplaySize
    {
        Icon,
        SmallImage,
        LargeImage
    }
    
    public enum ImportDateFormat
    {
        none,
        ddMMyy,
        ddMMyyyy,
        MMddyy,
        MMddyyyy,
        yyddMM,
        yyMMdd,
        yyyyddMM,
        yyyyMMdd,
    }

    public enum ImportErrorType
    {
        Error,
        Warning
    }

    public enum ImportOption
    {
        /// <summary>
        /// Decides what happens to stored values that an import leaves out.
        /// </summary>
        KeepExistingValuesWhenMissingInImport, 
        DeleteExistingValuesWhenMissingInImport
    };

    /// <summary>
    /// XmlExcelName holds the text shown for each value; renaming a member leaves that text as it
    /// is.
    /// </summary>
    [Serializable]
    public enum OutputBinaries
    { 
        /// <summary>
        ///     Do not output any binaries
        /// </summary>
        [XmlExcelName("None")]
        None,             

        /// <summary>
        ///     Only export binaries paths without using any additional storage. 
        /// </summary>
        /// <remarks>
        ///     Only a valid option if data will be exported to the local file system.
        /// </remarks>
        [XmlExcelName("Paths only")]
        PathsOnly,
        
        /// <summary>
        ///     Only export binary URLs in no additional storage. 
        /// </summary>
        /// <remarks>
        ///     Only a valid option if storage is accessible by the clients.
        /// </remarks>
        [XmlExcelName("As URLs")]
        AsUrls,           
        
        /// <summary>
        ///     Export binaries as separate files, together with the export files.
        /// </summary>
        /// <remarks>
        ///     Only a valid option when exporting to the file system.
        /// </remarks>
        [XmlExcelName("As separate files")]
        AsSeparateFiles,  
        
        /// <summary>
        ///     Export binaries inside of the binary output file, in XML format.
        /// </summary>
        /// <remarks>
        ///     Only a valid option to output to XML.
        /// </remarks>
        [XmlExcelName("In output file")]
        InOutputFile      
    }

    public enum OutputType
    {
        Excel,
        Xml
    }
    
    /// <summary>
    /// Each value carries its display text in XmlExcelName.
    /// </summary>
    [Serializable]
    public enum OutputXmlSchema
    {
        /// <summary>
        ///     Do not output a schema
        /// </summary>
        [XmlExcelName("None")]
        None,

        /// <summary>
        ///     output schema inline inside exported XML
        /// </summary>
        [XmlExcelName("In XML")]
        InXml,

        /// <summary>
        ///     Export schema as a separate (XSD) file, together with the export files.
        /// </summary>
        /// <remarks>
        ///     Only a valid option when exporting to the file system.
        /// </remarks>
        [XmlExcelName("As separate file")]
        AsSeparateFile
    }
}
