/*
 * Shows a file grid whose first, frozen column is a checkbox, and keeps m_objListOfFileMD5 in step
 * with the checked rows. Each entry is keyed by the row's MD5Value cell and holds its SrcFilePath
 * and SrcFileID. Clicking a checkbox cell toggles one row, while a select-all checkbox laid over
 * that column's header sets or clears every row. Both handlers read cells by those column names,
 * so the grid must carry them, and exceptions are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.View;

public class FileDetailsView : UserControl
{
	private IContainer components;

	private Panel pnlFileDetails;

	internal DataGridViewX dgvFileDetails;

	private DataGridViewCheckBoxColumn ClmnChkBoxFile;

	/// <summary>
	/// Rows with equal MD5 text share one entry, and a null MD5 cell converts to an empty-string
	/// key.
	/// </summary>
	internal Dictionary<string, FilePropertyInfo> m_objListOfFileMD5;

	public CheckBox chBoxSelectAllFile;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		pnlFileDetails = new System.Windows.Forms.Panel();
		dgvFileDetails = new DevComponents.DotNetBar.Controls.DataGridViewX();
		ClmnChkBoxFile = new System.Windows.Forms.DataGridViewCheckBoxColumn();
		pnlFileDetails.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)dgvFileDetails).BeginInit();
		SuspendLayout();
		pnlFileDetails.Controls.Add(dgvFileDetails);
		pnlFileDetails.Dock = System.Windows.Forms.DockStyle.Fill;
		pnlFileDetails.Location = new System.Drawing.Point(0, 0);
		pnlFileDetails.Margin = new System.Windows.Forms.Padding(0);
		pnlFileDetails.Name = "pnlFileDetails";
		pnlFileDetails.Size = new System.Drawing.Size(150, 150);
		pnlFileDetails.TabIndex = 1;
		dgvFileDetails.AllowUserToAddRows = false;
		dgvFileDetails.AllowUserToDeleteRows = false;
		dgvFileDetails.AllowUserToResizeRows = false;
		dgvFileDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		dgvFileDetails.BackgroundColor = System.Drawing.Color.White;
		dgvFileDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
		dgvFileDetails.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
		dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle.ForeColor = System.Drawing.Color.Black;
		dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle.SelectionForeColor = System.Drawing.Color.Black;
		dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		dgvFileDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
		dgvFileDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		dgvFileDetails.Columns.AddRange(ClmnChkBoxFile);
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
		dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
		dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
		dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		dgvFileDetails.DefaultCellStyle = dataGridViewCellStyle2;
		dgvFileDetails.Dock = System.Windows.Forms.DockStyle.Fill;
		dgvFileDetails.EnableHeadersVisualStyles = false;
		dgvFileDetails.GridColor = System.Drawing.Color.FromArgb(170, 170, 170);
		dgvFileDetails.HighlightSelectedColumnHeaders = false;
		dgvFileDetails.Location = new System.Drawing.Point(0, 0);
		dgvFileDetails.Margin = new System.Windows.Forms.Padding(0);
		dgvFileDetails.MultiSelect = false;
		dgvFileDetails.Name = "dgvFileDetails";
		dgvFileDetails.ReadOnly = true;
		dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
		dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
		dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		dgvFileDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
		dgvFileDetails.RowHeadersVisible = false;
		dgvFileDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		dgvFileDetails.Size = new System.Drawing.Size(150, 150);
		dgvFileDetails.TabIndex = 1;
		dgvFileDetails.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvFileDetails_CellClick);
		ClmnChkBoxFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
		ClmnChkBoxFile.Frozen = true;
		ClmnChkBoxFile.HeaderText = "";
		ClmnChkBoxFile.Name = "ClmnChkBoxFile";
		ClmnChkBoxFile.ReadOnly = true;
		ClmnChkBoxFile.Width = 25;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(pnlFileDetails);
		Name = "FileDetailsView";
		Load += new System.EventHandler(FileDetailsView_Load);
		pnlFileDetails.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)dgvFileDetails).EndInit();
		ResumeLayout(false);
	}

	public FileDetailsView()
	{
		InitializeComponent();
		m_objListOfFileMD5 = new Dictionary<string, FilePropertyInfo>();
		chBoxSelectAllFile = new System.Windows.Forms.CheckBox();
	}

	private void dgvFileDetails_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{
		string strMd5String = string.Empty;
		string strFilePath = string.Empty;
		string strFileId = string.Empty;
		FilePropertyInfo objFilePropertyInfo = new FilePropertyInfo();
		try
		{
			// Header clicks have RowIndex -1 and are skipped. Because the grid is read-only, the
			// check state changes only through this code.
			if (e.RowIndex >= 0 && e.ColumnIndex == ClmnChkBoxFile.Index)
			{
				strMd5String = Convert.ToString(dgvFileDetails.Rows[e.RowIndex].Cells["MD5Value"].Value);
				// A cell that was never set holds null, which counts as unchecked.
				if (dgvFileDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null || !(bool)dgvFileDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
				{
					dgvFileDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
					strFilePath = Convert.ToString(dgvFileDetails.Rows[e.RowIndex].Cells["SrcFilePath"].Value);
					strFileId = Convert.ToString(dgvFileDetails.Rows[e.RowIndex].Cells["SrcFileID"].Value);
					objFilePropertyInfo.m_strFileID = strFileId;
					objFilePropertyInfo.m_strFilePath = strFilePath;
					if (!m_objListOfFileMD5.ContainsKey(strMd5String))
					{
						m_objListOfFileMD5.Add(strMd5String, objFilePropertyInfo);
					}
					// Select-all turns on only when there is one entry per row, for example 3
					// entries for 3 rows.
					if (m_objListOfFileMD5.Count == dgvFileDetails.Rows.Count)
					{
						chBoxSelectAllFile.Checked = true;
					}
				}
				else
				{
					dgvFileDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
					if (m_objListOfFileMD5.ContainsKey(strMd5String))
					{
						m_objListOfFileMD5.Remove(strMd5String);
					}
					// Setting Checked from code does not raise Click, so the select-all handler
					// does not run again.
					if (chBoxSelectAllFile.Checked)
					{
						chBoxSelectAllFile.Checked = false;
					}
				}
			}
		}
		catch (Exception ex)
		{
			LogClass.Instance.LogError("FileDetailsView", "dgvFileDetails_CellClick", ex);
		}
	}

	private void addTextBoxHeader()
	{
		try
		{
			Rectangle cellDisplayRectangle = dgvFileDetails.GetCellDisplayRectangle(0, -1, true);
			chBoxSelectAllFile.Size = new System.Drawing.Size(18, 18);
			chBoxSelectAllFile.BackColor = System.Drawing.Color.Transparent;
			chBoxSelectAllFile.Location = cellDisplayRectangle.Location;
			// The box is inset 4 by 2 pixels inside column 0's header cell. That column is frozen,
			// so the box stays over it when the grid scrolls horizontally.
			chBoxSelectAllFile.Location = new System.Drawing.Point(cellDisplayRectangle.Location.X + 4, cellDisplayRectangle.Location.Y + 2);
			dgvFileDetails.Controls.Add(chBoxSelectAllFile);
			chBoxSelectAllFile.Click += new System.EventHandler(chBoxSelectAllFile_Click);
		}
		catch (Exception ex)
		{
			LogClass.Instance.LogError("FileDetailsView", "addTextBoxHeader", ex);
		}
	}

	private void chBoxSelectAllFile_Click(object sender, System.EventArgs e)
	{
		string strMd5String = string.Empty;
		string strFilePath = string.Empty;
		string strFileId = string.Empty;
		FilePropertyInfo filePropertyInfo = null;
		try
		{
			foreach (System.Windows.Forms.DataGridViewRow row in dgvFileDetails.Rows)
			{
				// By the time Click fires the checkbox has already toggled, so Checked holds the
				// new state that is applied to every row.
				row.Cells[0].Value = chBoxSelectAllFile.Checked;
				strMd5String = Convert.ToString(row.Cells["MD5Value"].Value);
				if (chBoxSelectAllFile.Checked)
				{
					strFilePath = Convert.ToString(row.Cells["SrcFilePath"].Value);
					strFileId = Convert.ToString(row.Cells["SrcFileID"].Value);
					filePropertyInfo = new FilePropertyInfo();
					filePropertyInfo.m_strFileID = strFileId;
					filePropertyInfo.m_strFilePath = strFilePath;
					if (!m_objListOfFileMD5.ContainsKey(strMd5String))
					{
						m_objListOfFileMD5.Add(strMd5String, filePropertyInfo);
					}
				}
				else if (m_objListOfFileMD5.ContainsKey(strMd5String))
				{
					m_objListOfFileMD5.Remove(strMd5String);
				}
			}
		}
		catch (Exception ex)
		{
			LogClass.Instance.LogError("FileDetailsView", "chBoxSelectAllFile_Click", ex);
		}
	}

	/// <summary>
	/// The header rectangle is measured here, once the control loads, rather than in the
	/// constructor.
	/// </summary>
	private void FileDetailsView_Load(object sender, System.EventArgs e)
	{
		addTextBoxHeader();
	}
}
public class FilePropertyInfo
{
	public string m_strFilePath;

	public string m_strFileID;

	public FilePropertyInfo()
	{
	}
}
