/*
 * Turns a list of parts into a DataTable and writes that table to an .xlsx worksheet with EPPlus.
 * The table has thumbnail, file name, model state, quantity and type columns, then one string
 * column per part property. ExtractAndSave runs Extract, then Save only when Extract built the
 * table. Save reads DataTable and partListTopAssy side by side, taking each row's part from the
 * list by its index, so Extract must run first and the list must keep its order. The target folder
 * is the argument, else the constructor's folder, else the document's own folder.
 */
using Valrizo.EvneRa.InventorCommon;
using Inventor;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using static Valrizo.T4I.PlusPackQuantities.Properties.Resources;

namespace Valrizo.T4I.PlusPackQuantities.ExtractQuantities
{

    public class ExtractQuantitiesService
    {

        /// <summary>
        /// Never null after construction; DataTable rows follow its order, and Save relies on that
        /// order to find each row's part.
        /// </summary>
        private List<Part> partListTopAssy;
        /// <summary>
        /// Empty until Extract succeeds; Save writes its columns and rows.
        /// </summary>
        public DataTable DataTable = new DataTable();
        private string outputFolderPath;

        public ExtractQuantitiesService(List<Part> uniquePartListWithoutQuantity, string outputFolderPath)
        {
            // A null list becomes empty, so Extract reports that there are no rows instead of
            // throwing.
            if (uniquePartListWithoutQuantity == null)
            {
                this.partListTopAssy = new List<Part>();
            }
            else
            {
                this.partListTopAssy = uniquePartListWithoutQuantity;
            }
            this.outputFolderPath = outputFolderPath;
        }

        /// <summary>
        /// Nothing is written when Extract returns false, which happens for an empty part list; the
        /// path that Save returns is discarded here.
        /// </summary>
        public void ExtractAndSave(Inventor.Document doc, string outputFolder = null)
        {

            bool extracted = Extract();

            if (extracted)
            {
                Save(doc, outputFolder);
            }

        }

        /// <summary>
        /// Shows a message and returns false for an empty list; otherwise builds the columns, adds
        /// one row per part and returns true; any failure is rethrown wrapped.
        /// </summary>
        public bool Extract()
        {

            try
            {

                // no data to extract to file
                if (partListTopAssy.Count == 0)
                {
                    MessageBox.Show(Msg_ExtractQuantitiesService_No_BOM_rows_in_assembly, ExtractQuantitiesCmd_DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return false;
                }

                // Typed Bitmap: a grid makes an image column for it on every runtime (Mono does not for Image).
                DataTable.Columns.Add("Thumbnail", typeof(Bitmap)); 
                DataTable.Columns.Add("Filename", typeof(string));
                DataTable.Columns.Add("ModelState", typeof(string)); 
                DataTable.Columns.Add("Quantity", typeof(int));
                DataTable.Columns.Add("Part/Assy", typeof(string));

                // Property columns come from the first part only, and each part's values are
                // written by position, so every part needs the same properties in the same order;
                // a part with more properties than the first throws. Duplicate property names make
                // Columns.Add throw.
                foreach (PartProperty item in this.partListTopAssy[0].Properties)
                {
                    DataTable.Columns.Add(item.PropertyName, typeof(string));
                }

                foreach (Part part in this.partListTopAssy)
                {

                    DataRow dr = DataTable.Rows.Add();

                    // Preview image
                    if (part.ThumbnailPath != null)
                    {
                        // Column 0 gets the thumbnail read from its file, or the built-in
                        // placeholder image when there is no path.
                        using (FileStream fs = new FileStream(part.ThumbnailPath, FileMode.Open))
                            dr[0] = Image.FromStream(fs);
                    }
                    else
                    {
                        dr[0] = Properties.Resources.PreviewNotAvailable;
                    }

                    // Filename
                    dr[1] = Path.GetFileName(part.FilePath);
                    dr[2] = part.Modelstate;

                    // Quantity
                    dr[3] = part.Quantity;

                    // Type (represento part or asembly)
                    dr[4] = part.Type;

                    // Properties
                    int i = 5;
                    // Values start at index 5 after the five fixed columns, so the first property
                    // lands in the sixth column.
                    foreach (var item in part.Properties)
                    {
                        dr[i] = item.PropertyValue;
                        i++;
                    }

                }

                return true;

            }
            catch (Exception ex)
            { 
                throw new Exception("Failed to extract all data", ex);
            }

        }

        /// <summary>
        /// Returns the full path of the workbook it wrote.
        /// </summary>
        public string Save(Inventor.Document doc, string folderPath = null)
        {

            string savePath = "";

            try
            {

                // Fallback order: the argument if it exists or can be created, then the
                // constructor's folder, then the folder of the document file.
                folderPath = ValidateFolderPath(folderPath);

                if (string.IsNullOrEmpty(folderPath))
                {
                    folderPath = ValidateFolderPath(this.outputFolderPath);
                }

                if (string.IsNullOrEmpty(folderPath))
                {
                    folderPath = Path.GetDirectoryName(doc.FullFileName);
                }

                // For example, C:\A\Frame.iam in model state Light gives Frame [Light].xlsx.
                string fileName = Path.GetFileNameWithoutExtension(FullFilenameWithState(doc));
                savePath = Path.Combine(folderPath, fileName + ".xlsx");

                // An existing file is removed first, because ExcelPackage would otherwise load it
                // and the worksheet name would already be taken.
                if (File.Exists(savePath))
                {
                    File.Delete(savePath);
                }

                using (ExcelPackage package = new ExcelPackage(new FileInfo(savePath)))
                {

                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Extract All Quantities");

                    worksheet.Cells[1, 1].Value = "Thumbnail";

                    //We start from column 2, because column 1 is for pictures
                    int j = 2;
                    // The Bitmap thumbnail column counts as an Image and is skipped, so Filename
                    // is written to column 2, ModelState to column 3, and so on.
                    foreach (DataColumn dc in this.DataTable.Columns)
                    {
                        //Exclude data table images, since we're setting them directly as a drawing
                        if (!typeof(Image).IsAssignableFrom(dc.DataType))
                        {
                            worksheet.Cells[1, j].Value = dc.ColumnName;
                            j++;
                        }
                    }

                    // i is the worksheet row and starts below the header, so i - 2 is the
                    // zero-based index of both the DataTable row and its part.
                    int i = 2;
                    //Set the column to be the first, because I'll add the picture in the first cell
                    j = 1;
                    //Loop through all of the rows
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        foreach (Object cell in dr.ItemArray)
                        {

                            // The picture is not taken from the DataTable image: it is loaded
                            // again from the thumbnail file or from the placeholder resource.
                            if (cell is Image img)
                            {

                                Part part = this.partListTopAssy[i - 2];

                                ExcelPicture picture;

                                if (part.ThumbnailPath != null)
                                {
                                    // The drawing is named after the thumbnail path.
                                    picture = worksheet.Drawings.AddPicture(part.ThumbnailPath, new FileInfo(part.ThumbnailPath));
                                }
                                else
                                {

                                    // Drawing names must be unique in the sheet, so the row is part of the name.
                                    System.Drawing.Bitmap bmp = Properties.Resources.PreviewNotAvailable;
                                    // For worksheet row 2 the name is "Preview not available 1".
                                    picture = worksheet.Drawings.AddPicture("Preview not available " + (i - 1), bmp);

                                }

                                // Anchors the picture's top-left corner at cell (i, j) with no
                                // offset and makes the row 180 points tall so the image fits.
                                picture.SetPosition(i - 1, 0, j - 1, 0); //Adress is 0 based
                                worksheet.Row(i).Height = 180;

                            }
                            else
                            {
                                
                                // Null cells are left blank.
                                if (cell != null)
                                {
                                    // Every value is written as text, so Quantity reaches the
                                    // sheet as a string.
                                    worksheet.Cells[i, j].Value = cell.ToString();
                                }

                            }

                            // j also advances past the image cell, which keeps the data columns
                            // under the headers written above.
                            j++;

                        }

                        i++;
                        //Set to 1, since I want to add the picture in the first column
                        j = 1;
                    }
                    //Make the first column wider, so that the picture fits
                    worksheet.Column(1).Width = 50;

                    package.Workbook.Properties.Title = "Extract All Quantities";
                    package.Workbook.Properties.Author = "Contoso Tools";
                    package.Workbook.Properties.Comments = "Export - Extract All Quantities";
                    package.Workbook.Properties.Company = "Contoso Tools";

                    package.Workbook.Properties.SetCustomPropertyValue("Contoso Tools Product", "Inventor plus pack");

                    package.Save();


                }

                return savePath;

            }
            catch (Exception e)
            {
                // savePath is still empty if the failure happened before it was built.
                throw new Exception("Failed to save quantities to " + savePath, e);
            }

        }

        /// <summary>
        /// Returns the folder if it exists or could be created, otherwise an empty string; null or
        /// empty input comes back unchanged.
        /// </summary>
        private static string ValidateFolderPath(string folderPath)
        {

            // Check if the directory exists
            if (!string.IsNullOrEmpty(folderPath) && !Directory.Exists(folderPath))
            {
                // If the directory does not exist, create it
                try
                {
                    Directory.CreateDirectory(folderPath);
                    
                    // Check again
                    if (!Directory.Exists(folderPath))
                    {                        
                        folderPath = string.Empty;
                    }

                }
                catch (Exception)
                {
                    // If failed create or validate dir
                    folderPath = string.Empty;
                }
            }

            return folderPath;
        }

        /// <summary>
        /// Gives the same result as the Document overload.
        /// </summary>
        internal static string FullFilenameWithState(AssemblyDocument assy)
        {
            return FullFilenameWithState(assy as Document);
        }

        /// <summary>
        /// Returns the full path, exactly as FullFilenameWithState does.
        /// </summary>
        internal static string FilenameWithState(PartDocument part)
        {
            return FullFilenameWithState(part as Document);
        }

        internal static string FullFilenameWithState(Document doc)
        {
            // The Master model state keeps the plain file path.
            if (doc.ModelStateName == "Master")
            {                
                return doc.FullFileName;
            }

            string directory = Path.GetDirectoryName(doc.FullFileName);
            string filenameNoExt = Path.GetFileNameWithoutExtension(doc.FullFileName);
            string ext = Path.GetExtension(doc.FullFileName);

            // For example, C:\A\Bolt.ipt in state Short becomes C:\A\Bolt [Short].ipt.
            return Path.Combine(directory, filenameNoExt + " [" + doc.ModelStateName + "]" + ext);
        }

    }

}
