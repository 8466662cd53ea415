/*
 * Prints the rows of a DataGridView as a ruled table, spread over as many pages as needed, inside
 * the area the base class leaves under its header. OnBeginPrint resets the paging state. The first
 * OnPrintPage call fixes each column's left edge and width by scaling the grid's column widths to
 * the data area. Each page repeats the header row, then draws rows from m_rowIdx until one no
 * longer fits. m_rowIdx carries over between page calls and tells the next page where to start.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Alrotra.PlutoUI.Diagnosis
{
    using Math = System.Math;
    public class LePrintDocumentDataGridViewContent : LePrintDocument
    {
        private DataGridView m_dataGridView;
        /// <summary>
        /// Holds the tallest measured header text plus 10 units of padding and is shared by all
        /// pages; it is only ever raised, through Math.Max.
        /// </summary>
        private int m_headerHeight;
        private int m_rowIdx;
        private bool m_firstPage;
        private StringFormat m_strFormat = new StringFormat();
        /// <summary>
        /// Per-column left edges and widths, in column order and filled once on the first page. The
        /// cell loops index them by position, matching cell order to column order.
        /// </summary>
        private ArrayList m_arrColumnLefts = new ArrayList();
        private ArrayList m_arrColumnWidths = new ArrayList();

        public LePrintDocumentDataGridViewContent(string title, string snr, DataGridView data)
            : base(title, snr)
        {
            m_dataGridView = data;
        }

        protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            try
            {
                m_strFormat.Alignment = StringAlignment.Near;
                m_strFormat.LineAlignment = StringAlignment.Near;
	            m_strFormat.Trimming = StringTrimming.Character;

                m_arrColumnLefts.Clear();
                m_arrColumnWidths.Clear();
		        m_rowIdx = 0;
                m_firstPage = true;
            }
            catch (Exception ) {}
        }

        protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The base call draws the frame and sets DataArea, which is read right after it;
            // calling the base later would leave this page using an earlier rectangle.
            base.OnPrintPage(e);

            try
            {
                // data area
                Rectangle rcDataArea = DataArea;
	            int iLeft = rcDataArea.Left;
                int iTop = rcDataArea.Top;
                // Leaves 25 units of space between the header rule and the table.
                iTop += 25;

                // second page?  
                bool bMorePagesNeeded = false;

                if (m_firstPage)
                {
                    // calc the total width
                    int iTableWidth = 0;
                    foreach (DataGridViewColumn column in m_dataGridView.Columns)
                    {
                        iTableWidth += column.Width;
                    }

                    foreach(DataGridViewColumn column in m_dataGridView.Columns)
                    {
                        // calc the table column width adjusted to the viewable width
                        int currentWidth = (int) (Math.Floor((((double)column.Width / iTableWidth) * iTableWidth) * (rcDataArea.Width / (double)iTableWidth)));

                        m_arrColumnLefts.Add(iLeft);
                        m_arrColumnWidths.Add(currentWidth);
                        iLeft += currentWidth;

                        // calc the header height
                        float fHeight = e.Graphics.MeasureString(column.HeaderText, column.InheritedStyle.Font, currentWidth).Height + 10;
                        m_headerHeight = Math.Max(m_headerHeight, (int)Math.Ceiling(fHeight));
                    }
                    m_firstPage = false;
                }


			    int index =0;
                foreach(DataGridViewColumn column in m_dataGridView.Columns)
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)m_arrColumnLefts[index], iTop, (int)m_arrColumnWidths[index], m_headerHeight));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)m_arrColumnLefts[index], iTop, (int)m_arrColumnWidths[index], m_headerHeight));

                    e.Graphics.DrawString(column.HeaderText, column.InheritedStyle.Font, new SolidBrush(column.InheritedStyle.ForeColor), new RectangleF((int)m_arrColumnLefts[index], iTop, (int)m_arrColumnWidths[index], m_headerHeight), m_strFormat);

                    index++;
                }
                iTop += m_headerHeight;
                int iFirstRowIdx = m_rowIdx;

	            while (m_rowIdx < m_dataGridView.Rows.Count) 
                {
                    DataGridViewRow row = m_dataGridView.Rows[m_rowIdx];

			        // calc the height of each column and then the maximum of this heights will represent the row height.
			        int iHeight = 0;
                    index = 0;
                    foreach (DataGridViewCell dataGridViewCell in row.Cells)
				    {
					    string cellText = dataGridViewCell.Value != null ? dataGridViewCell.Value.ToString() : string.Empty;
					    // Each cell is measured as wrapped to its scaled column width. The tallest
					    // cell sets the row height, which every cell in the row then shares.
					    float fHeight = e.Graphics.MeasureString(cellText, dataGridViewCell.InheritedStyle.Font, (int)m_arrColumnWidths[index]).Height;
					    iHeight = Math.Max(iHeight, (int)Math.Ceiling(fHeight));
                        index++;
				    }

				    // A row that does not fit is not drawn and m_rowIdx stays on it, so the next
				    // page begins with that row. A single row taller than a whole page is printed
				    // anyway as the first row of its page, cut off at the page edge.
				    if (iTop + iHeight + 10 >= rcDataArea.Top + rcDataArea.Height && m_rowIdx > iFirstRowIdx) 
                    {
                        bMorePagesNeeded = true;
					    break;
				    }
				    
				    index = 0;
                    foreach (DataGridViewCell dataGridViewCell in row.Cells)
				    {
					    // Empty cells get no text but still get their border, so the grid lines
					    // stay unbroken.
					    if (dataGridViewCell.Value != null) 
						    e.Graphics.DrawString(dataGridViewCell.Value.ToString(), dataGridViewCell.InheritedStyle.Font, new SolidBrush(dataGridViewCell.InheritedStyle.ForeColor), new RectangleF((int)m_arrColumnLefts[index], iTop, (int)m_arrColumnWidths[index], iHeight), m_strFormat);
					    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)m_arrColumnLefts[index], iTop, (int)m_arrColumnWidths[index], iHeight));

					    index++;
				    }
				    iTop += iHeight;
				    m_rowIdx++;
			    }

                // Once every row is drawn this is false and printing stops. An exception anywhere
                // in this method is swallowed, and the page keeps whatever was drawn before it.
                if (bMorePagesNeeded)
                {
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            catch (Exception ) {}
        
        }
    }
}
