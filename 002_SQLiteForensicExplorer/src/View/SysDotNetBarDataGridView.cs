/*
 * Shows a DataTable in a read-only grid without data binding. SetVirtualDataSource builds one grid
 * column per table column, turning bool columns into narrow frozen check boxes, stores the table
 * and calls UpdateSysGridView, which sets RowCount from the table's rows. Cell values are then
 * pulled from the stored table by row and column index in CellValueNeeded. Header cells are drawn
 * by hand in CellPainting, and clicking a check-box cell flips the stored bool and repaints.
 */
using System;
using DevComponents.DotNetBar.Controls;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace SQLiteForensicExplorer.View
{
    public class SysDotNetBarDataGridView: DataGridViewX
    {
        #region Attributes
        /// <summary>
        /// Grid column i maps to column i of this table, because columns are added one per table
        /// column and in table order. After replacing it from outside, RowCount follows only once
        /// UpdateSysGridView is called.
        /// </summary>
        public DataTable m_dtCacheSource;
        private DataTable m_PageTable;
        #endregion

        #region Constructor
        public SysDotNetBarDataGridView()
        {
            // SetGridProperties runs second, so its blue GridColor replaces the grey one set in
            // InitializeComponent.
            InitializeComponent();
            this.SetGridProperties();
        }
        #endregion

        #region Set Virtual DataTable as datasource for this DataGridView
        
        public void SetVirtualDataSource(DataTable p_objDataTable)
        {
            try
            {
                // Old columns are cleared first so they cannot shift the grid-to-table column
                // index mapping.
                this.Columns.Clear();
                foreach (DataColumn objColumn in p_objDataTable.Columns)
                {
                    // A bool column becomes a check-box column with an empty header, frozen and
                    // fixed at 19 px wide. Any other column is added with its column name as both
                    // Name and header text.
                    if (objColumn.DataType.Equals(typeof(bool)))
                    {
                        DataGridViewCheckBoxXColumn objCheckBoxColumn = new DataGridViewCheckBoxXColumn();
                        {
                            objCheckBoxColumn.HeaderText = string.Empty;
                            objCheckBoxColumn.Frozen = true;
                            objCheckBoxColumn.Resizable = DataGridViewTriState.False;
                            objCheckBoxColumn.Width = 19;
                        }
                        this.Columns.Add(objCheckBoxColumn);
                    }
                    else
                    {
                        this.Columns.Add(objColumn.ColumnName, objColumn.ColumnName);
                    }
                }
                // The table is stored only after every column is built; an exception before this
                // is swallowed and leaves the previous cache in place.
                this.m_dtCacheSource = p_objDataTable;
                this.UpdateSysGridView();
            }
            catch
            {

            }
        }

        #endregion

        #region Update Virtual DataGridView with new cache
        public void UpdateSysGridView()
        {
            try
            {
                // A null table, or any exception, gives zero rows. A table with 250 rows gives
                // RowCount 250, so cells are requested for rows 0 to 249.
                if (m_dtCacheSource != null && m_dtCacheSource.Rows != null)
                {
                    this.RowCount = m_dtCacheSource.Rows.Count;
                }
                else
                {
                    this.RowCount = 0;
                }
            }
            catch (Exception ex)
            {
                this.RowCount = 0;
            }

        }
        #endregion

        #region Set Look and Feel of Virtual DataGridView
        private void SetGridProperties()
        {
            try
            {
                this.GridColor = Color.FromArgb(190, 218, 255);
                this.ReadOnly = true;
                this.AllowUserToResizeColumns = true;
                this.BackgroundColor = System.Drawing.Color.White;
                this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
                this.AllowUserToResizeColumns = true;
                this.AllowUserToResizeRows = false;
                this.AllowUserToAddRows = false;
                this.AllowUserToDeleteRows = false;
                this.CellPainting += new DataGridViewCellPaintingEventHandler(SysDotNetBarDataGridView_CellPainting);
                this.CellClick+=new DataGridViewCellEventHandler(SysDotNetBarDataGridView_CellClick);
                this.CellValueNeeded += new DataGridViewCellValueEventHandler(SysDotNetBarDataGridView_CellValueNeeded);
                this.CurrentCellDirtyStateChanged += new EventHandler(SysDotNetBarDataGridView_CurrentCellDirtyStateChanged);
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        #region Current Cell Dirty Event
        private void SysDotNetBarDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only edits in column index 1 are committed at once, so the new check state reaches
            // the cell without the user leaving it.
            if (this.CurrentCell.ColumnIndex == 1)
            {
                if (this.IsCurrentCellDirty)
                {
                    this.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }

        }
        #endregion
        
        #region Cell Painting Event
       private void SysDotNetBarDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
       {
           Image objImage = null;
           try
           {
               // The header row has RowIndex -1. The cell is filled white, a one-pixel line is
               // drawn along its bottom, the header text is written 2 px right and 1 px down, and
               // Handled stops the default header drawing.
               if (e.RowIndex == -1)//for headerrow cells
               {
                   using (Brush lineBrush = new SolidBrush(ColorTranslator.FromHtml("#565656")))
                   {
                       using (Brush whieBrush = new SolidBrush(Color.White))
                       {
                           using (Pen linePen = new Pen(lineBrush))
                           {
                               e.Graphics.FillRectangle(whieBrush, e.CellBounds);
                               e.Graphics.DrawLine(linePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                               if (e.Value != null)
                               {
                                   Brush brush = new SolidBrush(ColorTranslator.FromHtml("#4c4c4c"));
                                   e.Graphics.DrawString((String)e.Value, e.CellStyle.Font, brush, e.CellBounds.X + 2, e.CellBounds.Y + 1, StringFormat.GenericDefault);
                               }
                               e.Handled = true;
                           }
                       }

                   }
               }
               // ColumnIndex > -1 leaves out the top-left corner cell. On a sorted column,
               // Ascending shows ARROW_DOWN and Descending shows ARROW_UP, 15 px from the right
               // edge and centred vertically. For example, with Y 0, height 24 and a 10 px image,
               // the arrow is drawn at y = 0 + 12 - 5 = 7.
               if (e.RowIndex == -1 && e.ColumnIndex > -1 && this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection != System.Windows.Forms.SortOrder.None)
               {
                   if (this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
                   {
                       objImage = SQLiteForensicExplorer.Properties.Resources.ARROW_DOWN;
                   }
                   else if (this.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending)
                   {
                       objImage = SQLiteForensicExplorer.Properties.Resources.ARROW_UP;
                   }
                   Brush brush = new SolidBrush(Color.FromKnownColor(KnownColor.Control));
                   e.Graphics.DrawImage(objImage, new Point(e.CellBounds.X + e.CellBounds.Width - 15, e.CellBounds.Y + e.CellBounds.Height / 2 - objImage.Height / 2));
                   e.Handled = true;
               }

           }
           catch (Exception ex)
           {
           }
       }
        #endregion

       #region CellClick Event
       private void SysDotNetBarDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
       {
           bool bTemp;
           try
           {
               if (m_dtCacheSource != null)
               {
                   // The clicked cell's value is read at the same row and column index in the
                   // cache, negated and written back. Refresh then repaints, and the repaint takes
                   // the new value from the cache. Header clicks (row -1) and DBNull values throw,
                   // and those exceptions are swallowed.
                   if (this.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewCheckBoxXColumn))
                   {
                       bTemp = Convert.ToBoolean(m_dtCacheSource.Rows[e.RowIndex][e.ColumnIndex]);
                       m_dtCacheSource.Rows[e.RowIndex][e.ColumnIndex] = !bTemp;
                       this.Refresh();
                   }
               }
           }
           catch { }
       }

      #endregion

       #region CellValueNeeded Event
       private void SysDotNetBarDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
       {
           try
           {
               if (m_dtCacheSource != null)
               {
                   // Image or Bitmap values are handed to the cell as a Bitmap, and any other
                   // value is passed through as stored. An index outside the table is swallowed,
                   // so the cell stays empty.
                   object objImage = m_dtCacheSource.Rows[e.RowIndex][e.ColumnIndex];
                   if (objImage.GetType() == typeof(Image) || objImage.GetType() == typeof(Bitmap))
                   {
                       e.Value = (Bitmap)objImage;
                   }
                   else
                   {
                       e.Value = objImage;
                   }
               }
           }
           catch (Exception ex)
           {
           }
       }
       #endregion

       /// <summary>
       /// Sets the default cell style: left-aligned, black, unwrapped 8.25 pt Microsoft Sans Serif
       /// text, with selected cells keeping black text on the highlight background.
       /// </summary>
       private void InitializeComponent()
       {
           DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
           ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
           this.SuspendLayout();
           // 
           // SysDotNetBarDataGridView
           // 
           dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
           dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
           dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
           dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
           dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
           dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
           this.DefaultCellStyle = dataGridViewCellStyle1;
           this.GridColor = System.Drawing.Color.FromArgb(  ((int)(  ((byte)(170)))),   ((int)(  ((byte)(170)))),   ((int)(  ((byte)(170)))));
           ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
           this.ResumeLayout(false);

       }
    }

}
