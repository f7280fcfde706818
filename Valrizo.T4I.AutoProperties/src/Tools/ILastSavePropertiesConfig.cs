namespace Valrizo.T4I.AutoProperties.Tools
{
    /// <summary>
    /// Settings for the file name and save date properties. The Use* flags enable each document
    /// type separately.
    /// </summary>
    public interface ILastSavePropertiesConfig
    {
        bool AlwaysCreateProperty { get; set; }
        bool FileNameIncludeExtension { get; set; }
        string FileNamePropName { get; set; }
        /// <summary>
        /// Chooses whether the date is stored as a date value or as text.
        /// </summary>
        bool LastSaveDateAsDateTime { get; set; }
        /// <summary>
        /// Gives the date's text form, used when the date is not stored as a date value.
        /// </summary>
        string LastSaveDatePropFormat { get; set; }
        string LastSaveDatePropName { get; set; }
        string LastSavedByPropName { get; set; }
        bool UpdateLastSavedBy { get; set; }

        /// <summary>
        /// Specifies if the file name will be added to the 'File name' property of the 
        /// assembly document.
        /// </summary>
        bool UseFileNameAssembly { get; set; }

        /// <summary>
        /// Specifies if the file name will be added to the 'File name' property of the 
        /// drawing document.
        /// </summary>
        bool UseFileNameDrawing { get; set; }

        /// <summary>
        /// Specifies if the file name will be added to the 'File name' property of the 
        /// part document.
        /// </summary>
        bool UseFileNamePart { get; set; }

        /// <summary>
        /// Specifies if the file name will be added to the 'File name' property of the 
        /// presentation document.
        /// </summary>
        bool UseFileNamePresentation { get; set; }

        /// <summary>
        /// Specifies if the Last Save Date will be added to the LastSaveDate property of the 
        /// assembly document.
        /// </summary>
        bool UseLastSaveDateAssembly { get; set; }

        /// <summary>
        /// Specifies if the Last Save Date will be added to the LastSaveDate property of the 
        /// drawing document.
        /// </summary>
        bool UseLastSaveDateDrawing { get; set; }

        /// <summary>
        /// Specifies if the Last Save Date  will be added to the LastSaveDate property of the 
        /// part document.
        /// </summary>
        bool UseLastSaveDatePart { get; set; }

        /// <summary>
        /// Specifies if the Last Save Date will be added to the LastSaveDate property of the 
        /// presentation document.
        /// </summary>
        bool UseLastSaveDatePresentation { get; set; }
    }
}
