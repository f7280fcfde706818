/*
 * Declares setters for the file name and last save date, with one overload for each Inventor
 * document type: assembly, part, drawing and presentation. UpdateLastSavedBy accepts any Document.
 */
using Inventor;

namespace Valrizo.T4I.AutoProperties.Tools
{
    public interface ILastSaveProperties
    {
        void SetFileName(AssemblyDocument assembly);
        void SetFileName(PartDocument part);
        void SetFileName(DrawingDocument drawing);
        void SetFileName(PresentationDocument presentation);
        void SetLastSaveDate(AssemblyDocument assembly);
        void SetLastSaveDate(PartDocument part);
        void SetLastSaveDate(DrawingDocument drawing);
        void SetLastSaveDate(PresentationDocument presentation);
        /// <summary>
        /// This is the only member here that takes the base Document type, so it needs no overload
        /// per document type.
        /// </summary>
        void UpdateLastSavedBy(Document doc);
    }
}
