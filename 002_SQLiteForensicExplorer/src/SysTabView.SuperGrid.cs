/*
 * Turns a query result held in a DataTable into columns and rows of a virtual SuperGrid, and
 * previews raw record bytes from a file. loadSysGridView adds one grid column per table column and
 * replaces spaces in column names with underscores. It then records each name's grid column index
 * in m_ColumnNameAndColIndex and hands the table to the grid as its virtual data source. The
 * virtual-row handler then calls AddRowObject for each requested row, which reads
 * m_dtFilteredSource and uses that map to place each value, turning blobs into images where they
 * decode and trimming long text. dgvForQueryResult_CellContentClick reads the byte range recorded
 * in a clicked cell's Tag through readData, writes it to a temporary file and shows it in a modal
 * SysPreview. Every method logs its exceptions through LogClass and returns normally instead of
 * rethrowing.
 */
namespace SQLiteForensicExplorer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using SQLiteForensicExplorer.Common;
    using SQLiteForensicExplorer.View;
    using SysDataGridSQLite;

    /// <summary>
    /// This is the class for displaying query results.
    /// </summary>
    public partial class SysTabView : UserControl
    {
        #region Function Definitions

        /// <summary>
        /// This function adds a column to the grid.
        /// </summary>
        /// <param name="p_ColName">Name of the column</param>
        /// <param name="p_ColText">Text to be displayed</param>
        /// <param name="p_ColType">Column Type</param>
        /// <param name="ColumnImage">Image to be displayed for the column.</param>
        /// <param name="Visible">To enable visibility.True will be visible.</param>
        /// <param name="p_objDT">Data to be displayed in the grid</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addColToGridView(string p_ColName, string p_ColText, ColumnType p_ColType, Image ColumnImage, bool Visible, DataTable p_objDT)
        {
            // Stays null unless a case below matches; a ColumnType with no case adds no column at
            // all.
            GridColumn objGridColumn = null; 
            try
            {
                // Each case builds a new read-only column whose read-only text is black and
                // appends it to the end of PrimaryGrid.Columns, so the column's position equals
                // the number of columns already added.
                switch (p_ColType)
                {
                    case ColumnType.String:
                        objGridColumn = new GridColumn();
                        objGridColumn.DataType = typeof(string);
                        objGridColumn.Visible = Visible;
                        objGridColumn.HeaderStyles.Default.Image = ColumnImage;
                        objGridColumn.AutoSizeMode = ColumnAutoSizeMode.Fill;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        objGridColumn.CellStyles.Default.Alignment = Alignment.MiddleLeft;
                        objGridColumn.HeaderText = p_ColName;
                        // Spaces become underscores, e.g. "File Size" is named "File_Size", which
                        // matches the renaming loadSysGridView applies to the DataTable's own
                        // columns.
                        objGridColumn.Name = p_ColName.Replace(" ", ("_"));
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;
                    // Boolean columns get no cell alignment or auto-fill width, only automatic
                    // resizing.
                    case ColumnType.CheckBox:
                        objGridColumn = new GridColumn();
                        objGridColumn.DataType = typeof(bool);
                       
                        objGridColumn.FilterEditType = FilterEditType.MultiCheckBox;
                        objGridColumn.HeaderStyles.Default.Image = ColumnImage;
                        objGridColumn.ResizeMode = ColumnResizeMode.Auto;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.Visible = Visible;
                        // When a header image is given, the header text is cleared so only the
                        // image shows, aligned middle-left; otherwise the column name is the
                        // header.
                        if (null != ColumnImage)
                        {
                            objGridColumn.HeaderText = "";
                            objGridColumn.HeaderStyles.Default.ImageAlignment = Alignment.MiddleLeft;
                        }
                        else
                        {
                            objGridColumn.HeaderText = (p_ColName);
                        }
                        objGridColumn.Name = (p_ColName.Replace(" ", ("_")));
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;
                    // loadSysGridView does not choose this case; its ColumnType values are String,
                    // INT64, ByteArray, CheckBox, Double and DateTime.
                    case ColumnType.Image:
                        objGridColumn = new GridColumn();
                        objGridColumn.EditorType = typeof(Image);
                        objGridColumn.Visible = Visible;
                        objGridColumn.ResizeMode = ColumnResizeMode.Auto;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.DataType = typeof(System.Drawing.Image);
                        if (null != ColumnImage)
                        {
                            objGridColumn.HeaderText = "";
                            objGridColumn.HeaderStyles.Default.ImageAlignment = Alignment.MiddleLeft;
                        }
                        else
                        {
                            objGridColumn.HeaderText = (p_ColName);
                        }
                        objGridColumn.Name = (p_ColName.Replace(" ", ("_")));
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;

                    // The header is first set to p_ColText, but the branch at the end of this case
                    // overwrites it, so it ends up blank when an image is given and the column
                    // name otherwise.
                    case ColumnType.DateTime:
                        objGridColumn = new GridColumn();
                        objGridColumn.HeaderText = (p_ColText);
                        objGridColumn.Visible = Visible;
                        objGridColumn.AutoSizeMode = ColumnAutoSizeMode.Fill;
                        objGridColumn.HeaderStyles.Default.Image = ColumnImage;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.DataType = typeof(DateTime);
                        objGridColumn.CellStyles.Default.Alignment = Alignment.MiddleLeft;
                        if (null != ColumnImage)
                        {
                            objGridColumn.HeaderText = "";
                            objGridColumn.HeaderStyles.Default.ImageAlignment = Alignment.MiddleLeft;
                        }
                        else
                        {
                            objGridColumn.HeaderText = (p_ColName);
                        }
                        objGridColumn.Name = (p_ColName.Replace(" ", ("_")));
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;
                    case ColumnType.Double:
                        objGridColumn = new GridColumn();
                        objGridColumn.DataType = typeof(double);
                        objGridColumn.Visible = Visible;
                        objGridColumn.HeaderStyles.Default.Image = ColumnImage;
                        objGridColumn.AutoSizeMode = ColumnAutoSizeMode.Fill;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.CellStyles.Default.Alignment = Alignment.MiddleLeft;
                        objGridColumn.HeaderText = p_ColName;
                        objGridColumn.Name = (p_ColName.Replace(" ", ("_")));
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;
                    case ColumnType.INT64:
                        objGridColumn = new GridColumn();
                        objGridColumn.DataType = typeof(long);
                        objGridColumn.Visible = Visible;
                        objGridColumn.HeaderStyles.Default.Image = ColumnImage;
                        objGridColumn.AutoSizeMode = ColumnAutoSizeMode.Fill;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.CellStyles.Default.Alignment = Alignment.MiddleLeft;
                        objGridColumn.HeaderText = p_ColName;
                        objGridColumn.Name = (p_ColName.Replace(" ", ("_")));
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;
                    // No header image is set for blob columns, even when one is passed;
                    // AddRowObject may later swap a cell in this column for one holding a decoded
                    // image.
                    case ColumnType.ByteArray:
                        objGridColumn = new GridColumn();
                        objGridColumn.DataType = typeof(byte[]);
                        objGridColumn.Visible = Visible;
                        objGridColumn.AutoSizeMode = ColumnAutoSizeMode.Fill;
                        objGridColumn.ReadOnly = true;
                        objGridColumn.CellStyles.Default.TextColor = Color.Black;
                        objGridColumn.CellStyles.Default.Alignment = Alignment.MiddleLeft;
                        objGridColumn.CellStyles.ReadOnly.TextColor = Color.Black;
                        objGridColumn.HeaderText = p_ColName;
                        objGridColumn.Name = (p_ColName.Replace(" ", ("_")));
                        sysDataGridSQLite1.PrimaryGrid.Columns.Add(objGridColumn);
                        break;
                }
            }
            catch (Exception ex)
            {
                // If a property setter throws before Columns.Add, the column is not added and the
                // grid has one column fewer than the table.
                LogClass.Instance.LogError("SysTabView", "addColToGridView", ex);
            }
        }

        /// <summary>
        /// Used to load virtual row for gridview
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">grid virtual row event args</param>
        /// <returns>true</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool sysDataGridSQLite1_event_LoadVirtulRow_Gridview(object sender, GridVirtualRowEventArgs e)
        {
            // Fills the row the grid asks for from the filtered source table; the result is true
            // whether or not filling succeeded.
            try
            {
               AddRowObject(sysDataGridSQLite1.m_dtFilteredSource, e);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "sysDataGridSQLite1_event_LoadVirtulRow_Gridview", ex);
            }
            return true;
        }  

        /// <summary>
        /// Fills every cell of one virtual grid row from the table row with the same index, using
        /// m_ColumnNameAndColIndex to find which grid column each table column belongs to. Null
        /// table input leaves the row untouched, and the method always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddRowObject(DataTable p_dataTable, GridVirtualRowEventArgs e)
        {
            try
            {
                GridRow objGridRow = e.GridRow;
                GridPanel p = e.GridPanel;
                if (p_dataTable != null)
                {

                    int ColIndex = -1;
                    // The grid row's index is used directly as the DataTable row index, so virtual
                    // rows must stay in the same order and count as the table's rows.
                    int RowIndex = objGridRow.Index;
                    foreach (DataColumn column in p_dataTable.Columns)
                    {
                        try
                        {
                            // The keys were built by loadSysGridView from the renamed,
                            // underscore-separated column names, so the table's current names must
                            // match them.
                            m_ColumnNameAndColIndex.TryGetValue(column.ColumnName, out ColIndex);
                            Image image = null;
                            // Dispatch is on the CLR type name, so Int32, Double, String, DateTime
                            // and the like all go to the default branch.
                            switch (column.DataType.Name.ToString())
                            {
                                case "Int64":
                                    objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];
                                    break;
                                case "Byte[]":
                                    // For a non-null blob, the bytes are first tried as an image.
                                    if (!(p_dataTable.Rows[objGridRow.Index][column] == System.DBNull.Value || p_dataTable.Rows[objGridRow.Index][column] == null))
                                    {
                                        image = GetImageFromByteArray((byte[])p_dataTable.Rows[objGridRow.Index][column]);
                                        if (image != null)
                                        {
                                            // The whole cell object is replaced by a new GridCell
                                            // holding the image, rather than setting Value; the
                                            // break skips the raw-byte copy below.
                                            objGridRow.Cells[ColIndex] = new GridCell(image);
                                            break;
                                        }
                                        // Bytes that do not decode as an image are shown as the
                                        // raw byte array.
                                        objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];
                                    }
                                    else
                                    {
                                        // DBNull.ToString() gives an empty string, so null
                                        // database values show as the text "<Null>".
                                        objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];
                                        if (string.IsNullOrEmpty(objGridRow.Cells[ColIndex].Value.ToString()))
                                        {
                                            objGridRow.Cells[ColIndex].Value = "<Null>";

                                        }
                                        break;
                                    }
                                    break;
                                // Non-null Image values are copied as they are; nulls get the same
                                // "<Null>" text as blobs.
                                case "Image":
                                    if (!(p_dataTable.Rows[objGridRow.Index][column] == System.DBNull.Value || p_dataTable.Rows[objGridRow.Index][column] == null))
                                    {
                                        objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];

                                    }
                                    else
                                    {
                                        objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];
                                        if (string.IsNullOrEmpty(objGridRow.Cells[ColIndex].Value.ToString()))
                                        {
                                            objGridRow.Cells[ColIndex].Value = "<Null>";
                                        }
                                        break;
                                    }
                                    break;
                                case "Boolean":
                                    // A null boolean is shown as "<Null>" text rather than an
                                    // unchecked box.
                                    if ((p_dataTable.Rows[objGridRow.Index][column] == System.DBNull.Value || p_dataTable.Rows[objGridRow.Index][column] == null))
                                    {
                                        objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];
                                        if (string.IsNullOrEmpty(objGridRow.Cells[ColIndex].Value.ToString()))
                                        {
                                            objGridRow.Cells[ColIndex].Value = "<Null>";
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        // Non-null values are converted with Convert.ToBoolean
                                        // before being stored in the cell.
                                        objGridRow.Cells[ColIndex].Value = Convert.ToBoolean(p_dataTable.Rows[objGridRow.Index][column]);
                                    }

                                    break;
                                default:
                                    // Any other type is copied as is; only values whose text form
                                    // is longer than 256 characters are altered.
                                    objGridRow.Cells[ColIndex].Value = p_dataTable.Rows[objGridRow.Index][column];
                                    // For a 300-character value, Tag keeps the full value and the
                                    // cell shows only its first 256 characters.
                                    if (objGridRow.Cells[ColIndex].Value != null && objGridRow.Cells[ColIndex].Value.ToString().Length > 256)
                                    {
                                        objGridRow.Cells[ColIndex].Tag = objGridRow.Cells[ColIndex].Value;
                                        objGridRow.Cells[ColIndex].Value = objGridRow.Cells[ColIndex].Value.ToString().Substring(0, 256);
                                    }
                                    break;
                            }
                        }
                        catch (Exception ex1)
                        {
                            // A failure in one column is logged and the loop carries on with the
                            // next column, so one bad value does not blank the rest of the row.
                            LogClass.Instance.LogError("SysTabView", " AddRowObject", ex1);
                        }
                    }
                }
            }
            catch (IndexOutOfRangeException exIndex)
            {

                // Row-level index errors, such as a grid row index past the table's last row, land
                // here and leave the row partly or wholly unfilled.
                LogClass.Instance.LogError("SysTabView", " AddRowObject", exIndex);
            }
            catch (ArgumentOutOfRangeException exAgumentOut)
            {
                LogClass.Instance.LogError("SysTabView", " AddRowObject", exAgumentOut);

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", " AddRowObject", ex);
            }
            // Callers get true even when every cell failed.
            return true;
        }

        /// <summary>
        /// To get image from the given byte array
        /// </summary>
        /// <param name="imageBytes">Byte array that holds the image content</param>
        /// <returns>Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Image GetImageFromByteArray(byte[] imageBytes)
        {
            // Returns null when the bytes are not a readable image, which AddRowObject takes as
            // the signal to show raw bytes.
            Image img = null;
            try
            {
                // The stream is not closed here; Image.FromStream needs its stream to stay open
                // for the life of the returned image.
                MemoryStream ms = new MemoryStream(imageBytes);
                img = Image.FromStream(ms);
            }
            catch (Exception ex)
            {
                // Ordinary non-image blobs make FromStream throw, so this log entry appears for
                // each such cell that is loaded.
                LogClass.Instance.LogError("SysTabView", " GetImageFromByteArray", ex);
            }
            return img;
        }

        /// <summary>
        /// To load the sql query based gridview
        /// </summary>
        /// <param name="p_objDataTable">Receives data set as the parameter.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadSysGridView(DataTable p_objDataTable)
        {
            try
            {
                // A null table leaves the grid and the existing name map unchanged.
                if (p_objDataTable != null)
                {
                    // A fresh map replaces the previous load's map, so lookups from AddRowObject
                    // only see this table's columns.
                    m_ColumnNameAndColIndex = new Dictionary< string, int>();
                    for (int i = 0; i < p_objDataTable.Columns.Count; i++)
                    {
                        try
                        {
                            // Each table column gets exactly one grid column, in table order;
                            // types not listed here, such as byte or Guid, fall through to a
                            // string column.
                            if (p_objDataTable.Columns[i].DataType == typeof(string))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.String, null,true, p_objDataTable);
                            }
                            else if (p_objDataTable.Columns[i].DataType == typeof(Int64) || (p_objDataTable.Columns[i].DataType == typeof(Int16)) || p_objDataTable.Columns[i].DataType == typeof(Int32) ||
                                (p_objDataTable.Columns[i].DataType == typeof(Int32)) || (p_objDataTable.Columns[i].DataType == typeof(UInt16)) || p_objDataTable.Columns[i].DataType == typeof(UInt32) ||
                                (p_objDataTable.Columns[i].DataType == typeof(UInt64)) || (p_objDataTable.Columns[i].DataType == typeof(UInt32)))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.INT64, null, true, p_objDataTable);
                            }
                            else if (p_objDataTable.Columns[i].DataType == typeof(byte[]))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.ByteArray, null, true, p_objDataTable);
                            }
                            else if (p_objDataTable.Columns[i].DataType == typeof(bool))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.CheckBox, null, true, p_objDataTable);
                            }
                            else if ((p_objDataTable.Columns[i].DataType == typeof(double)) || (p_objDataTable.Columns[i].DataType == typeof(Single)))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.Double, null, true, p_objDataTable);
                            }
                            else if (p_objDataTable.Columns[i].DataType == typeof(decimal))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.Double, null, true, p_objDataTable);
                            }
                            else if (p_objDataTable.Columns[i].DataType == typeof(DateTime))
                            {
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.DateTime, null, true, p_objDataTable);
                            }
                            else
                            {
                                // Any type not matched above gets a string column.
                                addColToGridView(p_objDataTable.Columns[i].ColumnName, "", ColumnType.String, null, true, p_objDataTable);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogClass.Instance.LogError("SysTabView", "loadSysGridView", ex);
                        }
                    }
                    // This second pass must run after the columns are added, because it names grid
                    // columns by position using the same index as the table column.
                    try
                    {
                        if (p_objDataTable != null && p_objDataTable.Columns != null &&
                            p_objDataTable.Columns.Count > 0)
                        {

                            // iCol counts only names that were added to the map, and indexes
                            // PrimaryGrid.Columns in step with the table's columns.
                            int iCol = 0;
                            foreach (System.Data.DataColumn dc in p_objDataTable.Columns)
                            {
                                if (dc != null && !string.IsNullOrEmpty(dc.ColumnName))
                                {
                                    try
                                    {
                                        // Renaming to a name another column already has throws,
                                        // which sends the name to GetNewColName instead.
                                        dc.ColumnName = dc.ColumnName.Replace(" ", "_");
                                    }
                                    catch (Exception)
                                    {
                                        // The colliding name gets a numeric suffix that no other
                                        // column has, see GetNewColName.
                                        dc.ColumnName = GetNewColName(dc.ColumnName, p_objDataTable);
                                    }

                                    // Only the first column with a given name gets a map entry and
                                    // advances iCol; for example, "Row Id" and "Name" map to 0 and
                                    // 1 as "Row_Id" and "Name".
                                    if (!m_ColumnNameAndColIndex.ContainsKey(dc.ColumnName))
                                    {
                                        m_ColumnNameAndColIndex.Add(dc.ColumnName, iCol);
                                        sysDataGridSQLite1.PrimaryGrid.Columns[iCol].Name = dc.ColumnName;
                                        iCol++;
                                    }

                                }
                            }
                            // Commits pending row changes so every row is marked Unchanged before
                            // the table becomes the grid's source.
                            p_objDataTable.AcceptChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogClass.Instance.LogError("SysTabView", "loadSysGridView", ex);
                    }
                    // Binding runs in its own try so a failure in the renaming pass above still
                    // lets the grid receive the data.
                    try
                    {
                        sysDataGridSQLite1.SetVirtualDataSource(p_objDataTable);
                    }
                    catch (Exception ex)
                    {
                        LogClass.Instance.LogError("SysTabView", "loadSysGridView", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "loadSysGridView", ex);
            }
        }

        /// <summary>
        /// Used to get new column name
        /// </summary>
        /// <param name="p_strColName"> Column name </param>
        /// <returns> new col name </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNewColName(string p_strColName, DataTable p_objDataTable)
        {
            // Stays empty if the replacement throws, so a failure yields an empty name.
            string newColName = string.Empty;
            int count = 1;
            try
            {
                newColName = p_strColName.Replace(" ", "_");
                // Appends the current counter to the already-suffixed name, so with "a_b" and
                // "a_b1" both taken, "a b" becomes "a_b1" and then "a_b12".
                while (p_objDataTable.Columns.Contains(newColName))
                {
                    newColName = newColName + count;
                    // The loop ends only once the name is absent from the table's columns.
                    count++;
                }
            }
            catch (Exception ex)
            {
                // A null name or table lands here and the method returns the empty or partly built
                // name.
                LogClass.Instance.LogError("SysTabView", "GetNewColName", ex);
            }
            return newColName;
        }

        /// <summary>
        /// loadSysGridView
        /// </summary>
        /// <param name="p_objDataTable">data table</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadSysGridView_Backup(DataTable p_objDataTable)
        {

        }

        /// <summary>
        /// This event handler is triggered when a cell is clicked.
        /// </summary>
        /// <param name="sender">instance of the control</param>
        /// <param name="e">event object</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvForQueryResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// This event handler is triggered when there is a data error while loading the control.
        /// </summary>
        /// <param name="sender">Sender as the parameter</param>
        /// <param name="e">Instance of  the data error</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvForQueryResult_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        /// <summary>
        /// This event handler is triggered when the cell is clicked.
        /// </summary>
        /// <param name="sender">Sender as the parameter</param>
        /// <param name="e">Instance of the event</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvForQueryResult_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Each local is created inside the try, so an early return or failure leaves nothing
            // to clean up except frmPre.
            byte[] data = null;
            SysPreview frmPre = null;
            MemoryStream ms = null;
            string strPreviewTempPath = string.Empty;
            try
            {
                // A negative row index means the header row was clicked, which has no record to
                // preview.
                if (e.RowIndex < 0)
                    return;
                ms = new MemoryStream();
                frmPre = new SysPreview(m_objViewDTO);
                // The sender must be a DataGridViewX; position comes from its CurrentCell, not
                // from e.
                int rIndex = ((DataGridViewX)(sender)).CurrentCell.RowIndex;
                int cIndex = ((DataGridViewX)(sender)).CurrentCell.ColumnIndex;
                // The cell's Tag must be a RecordLengInfo holding the source file path and the
                // record's byte range; any other Tag makes the cast throw and the click is only
                // logged.
                RecordLengInfo objRecLength = (RecordLengInfo)((DataGridViewX)(sender)).Rows[rIndex].Cells[cIndex].Tag;
                string strBinaryFileName = objRecLength.m_strFilePath;
                ulong startOffset = objRecLength.RecordStartOffset;
                ulong endOffset = objRecLength.RecordEndOffset;
                // Preview files go in a PreViewTemp folder under the application's startup
                // directory, created on first use.
                strPreviewTempPath = Application.StartupPath + @"\PreViewTemp";
                if (!Directory.Exists(strPreviewTempPath))
                {
                    Directory.CreateDirectory(strPreviewTempPath);
                }
                // A new Guid gives each click its own temporary file name, so earlier previews are
                // not overwritten.
                String strPreviewFilePath = strPreviewTempPath + @"\" + Guid.NewGuid() + ".txt";
                // The length is end minus start, e.g. offsets 4096 and 4160 read 64 bytes.
                data = this.readData(startOffset, (int)(endOffset - startOffset), strBinaryFileName);
                // If readData returned null, Write throws here and the catch only logs it, so no
                // preview opens.
                ms.Write(data, 0, data.Length);
                byte[] resultData = ms.ToArray();
                File.WriteAllBytes(strPreviewFilePath, resultData);
                // An empty byte range shows no dialog; the temporary file is still written.
                if (resultData.Length > 0)
                {
                    // The hex view reads from the temporary file written above, from position 0
                    // through its full length.
                    frmPre.HexViewerOfClmn.HexViewOfNode(0, resultData.Length, HexViewer.STREAM_POSITION.POSITION_CURRENT,  strPreviewFilePath);
                    // The byte data is fetched again through the hex viewer using the original
                    // binary file name, and this result replaces data.
                    data = frmPre.HexViewerOfClmn.GetByteProvider(0, resultData.Length, strBinaryFileName);
                    // Both preview tab flags in the shared view DTO are cleared before the dialog
                    // opens.
                    m_objViewDTO.m_objSysPreviewDTO.IsHexTabSelected = false;
                    m_objViewDTO.m_objSysPreviewDTO.IsPreviewTabSelected = false;
                    frmPre.SetColumnData(data);
                    // ShowDialog blocks until the user closes the preview, and the form is
                    // disposed only after that.
                    frmPre.ShowDialog();
                }
                frmPre.Dispose();
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "dgvForQueryResult_CellContentClick", ex);
            }
        }
        /// <summary>
        /// Used to read the data from the specified file path.
        /// </summary>
        /// <param name="p_intStartOffset">File start offset</param>
        /// <param name="p_intNumBytes">Num of bytes to be read</param>
        /// <param name="p_strFileName">File path</param>
        /// <returns> Returns read data in the form of byte array</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] readData(ulong p_intStartOffset, int p_intNumBytes, string p_strFileName)
        {
            // Reads a fixed-size byte range from a file and returns null if the file cannot be
            // opened or read.
            LogClass.Instance.LogDebug("IN: Fun readData() ");
            FileStream fs = null;
            BinaryReader br = null;
            byte[] data = null;
            try
            {
                 // FileShare.ReadWrite lets the file be opened even while another process has it
                 // open for reading or writing.
                 fs = new FileStream(p_strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                 br = new BinaryReader(fs);
                 // Seeks to the start offset before reading; the ulong offset is cast to long for
                 // Position.
                 fs.Position = (long)p_intStartOffset;
                 // ReadBytes returns fewer bytes than asked if the end of the file comes first,
                 // and an empty array if the offset is past the end.
                 data = br.ReadBytes(p_intNumBytes);

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysTabView", "readData()", ex);
            }
            finally
            {
                // The finally block closes the reader and then the stream on both success and
                // failure.
                if (br != null)
                    br.Close();
                if (fs != null)
                    fs.Close();
            }
            LogClass.Instance.LogDebug("OUT: Fun readData()");
            // Null here means the read failed; callers must check for it before using the array.
            return data;

        }

        #endregion
    }
}
