/*
 * Builds the pages of a device summary PDF on top of the standard document base, adding labelled
 * parameter values and tables. AddParameter looks a parameter up in a container, turns its data
 * into text according to its parameter class, and appends it as a name/value line, masking the
 * value when asked. AddDataTable renders the visible columns of an extended data table as an
 * iTextSharp table with a shaded header row. When a view is given, rows are taken from it so its
 * sort order applies. The constructors only pass their arguments on to the base document.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Telnelin.Documentation;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary.Data;
using System;
using System.Data;
using System.Windows.Forms;

namespace Alrotra.MC6040UI
{
    public class DeviceSummary
        : TelnelinStandardDocument    
    {
        // Constructor
        public DeviceSummary() : base()
        {
        }

        public DeviceSummary(string title, string footerLeft) : base(title, footerLeft)
        {
        }

        public DeviceSummary(string title) : base(title)
        {
        }

        /// <summary>
        /// The encrypt flag is handed to the base document, and the summary creator uses this
        /// overload with true.
        /// </summary>
        public DeviceSummary(string title, string footerLeft, bool encrypt) : base(title, footerLeft, encrypt)
        {
        }

        // Methods
        public void AddParameter(Telnelin.Parameter.IParameterContainer container, string id, bool isPassword)
        {
            var param = container.GetParameter(id);
            // A missing or inactive parameter adds nothing, not even its label.
            if ((param != null) && (param.Active))
            {
                string desc = param.Name;
                string data = string.Empty;

                // Data stays empty for any class type not listed below, and also when a lookup or
                // item is not found, so the line still appears with a blank value.
                switch (param.ParameterClass.ClassType)
                {
                    case Telnelin.Parameter.Serialized.XmlParameterClassType.Range:
                        var range = param.ParameterClass.GetLookup().LookFor<Telnelin.Parameter.RangeParameterClass>();
                        if (range != null)
                        {
                            // A range value is the raw data followed by the unit; for example,
                            // data 24 with unit V gives "24 V".
                            data = param.Data + " " + range.Unit;
                        }
                        break;

                    case Telnelin.Parameter.Serialized.XmlParameterClassType.Enum:
                        var enumc = param.ParameterClass.GetLookup().LookFor<Telnelin.Parameter.EnumParameterClass>();
                        if (enumc != null)
                        {
                            // Enum data is shown by the name of the matching item rather than by
                            // the stored value.
                            var item = enumc.Data2Item(param.Data);
                            if (item != null)
                            {
                                data = item.Name;
                            }
                        }
                        break;

                    case Telnelin.Parameter.Serialized.XmlParameterClassType.Bool:
                        if (param.Data != null)
                        {
                            data = param.Data.ToString();
                        }
                        break;

                    case Telnelin.Parameter.Serialized.XmlParameterClassType.Matrix:
                        data = "XXXXXX TODO:Matrix XXXXXX";
                        break;

                    case Telnelin.Parameter.Serialized.XmlParameterClassType.String:
                        if (param.Data != null)
                        {
                            data = param.Data.ToString();
                        }
                        break;
                }

                // Masking replaces each character with the text box's password character, so the
                // shown length equals the real length while the content stays hidden; an empty
                // value stays empty.
                if (isPassword)
                {
                    var textBox = new TextBox();
                    textBox.UseSystemPasswordChar = true;
                    string tmp = string.Empty;
                    foreach (char c in data)
                    {
                        tmp += textBox.PasswordChar.ToString();
                    }
                    data = tmp;
                }

                AddValue(desc, data);
            }
        }

        public void AddDataTable(DataTableExt dataTable)
        {
            this.AddDataTable(dataTable, null);
        }

        public void AddDataTable(DataTableExt dataTable, DataView dataView)
        {
            // The visible columns fix the column count of the PDF table, so each row below must
            // add exactly one cell per column to stay aligned.
            var colList = dataTable.GetVisibleColumns();

            // Insert the header
            PdfPTable pdfTable = new PdfPTable(colList.Length);
            pdfTable.WidthPercentage = 100;
            pdfTable.SpacingBefore = 12f;

            foreach (var column in colList)
            {
                PdfPCell pdfCell = new PdfPCell(StdFontSel.Process(column.Caption));
                pdfCell.BackgroundColor = COLOR_BACKGROUND_GRIDHEAD;
                pdfCell.PaddingBottom = 6f;
                pdfCell.SetLeading(0, 1.05f);
                pdfTable.AddCell(pdfCell);
            }
            // Clears the default cell background after the header so that later default cells are
            // not shaded.
            pdfTable.DefaultCell.BackgroundColor = null;
            // Marks the first row as the header, which iTextSharp repeats on every page the table
            // spans.
            pdfTable.HeaderRows = 1;

            // Get data, use view if not null
            DataTable dataRows = (dataView == null) ? dataTable : dataView.ToTable();

            // insert the rows.
            foreach (DataRow row in dataRows.Rows)
            {
                foreach (var column in colList)
                {
                    var value = row[column.ColumnName];
                    // The cell starts empty, and only a string value replaces it with text, so a
                    // value of any other type leaves this cell blank.
                    PdfPCell pdfCell = new PdfPCell();

                    try
                    {
                        if (value is String)
                        {
                            pdfCell = new PdfPCell(StdFontSel.Process(value.ToString()));
                            pdfCell.PaddingBottom = 3f;
                            pdfCell.SetLeading(0, 1.05f);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Adding the cell in finally keeps one cell per column even if building
                        // the text cell throws, which preserves row alignment.
                        pdfTable.AddCell(pdfCell);
                    }
                }
            }  
           
            this.Add(pdfTable);
        }
    }
}
