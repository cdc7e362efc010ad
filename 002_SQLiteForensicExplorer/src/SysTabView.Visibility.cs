/*
 * Adds enums and delegate types to the SysTabView control, along with methods that show or hide
 * its deleted, hex and tabular tab items and a back-button handler. setTabVisibility toggles all
 * three tabs together inside a try block that logs any failure. The single-tab setters assign
 * directly. The back handler clears the manager's search information before calling the
 * presenter's back handling.
 */
#region Using Directives
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

using Forensic.FileCommon;

using FileItems;

using LocalLibrary;

using SQLiteForensicExplorer.Common;

using SQLiteForensicExplorer.Presenter;

using HexViewer;
using Forensic.StorageFramework;
using FileTypeIdentifier;
#endregion

namespace SQLiteForensicExplorer
{
	public partial class SysTabView : UserControl
	{
		#region Enums
		internal enum ColumnType
		{
			String = 0,
			Image = 1,
			CheckBox = 2,
			DateTime = 3,
			Double = 4,
			INT = 5,
			INT64 = 6,
			ByteArray = 7
		}

		public enum SelectedMenuItem
		{
			/// <summary>
			/// Only PROPERTY has an explicit value; the rest follow in order, so HEX is 1 and
			/// SQLEditor is 8.
			/// </summary>
			PROPERTY = 0,
			HEX,
			TABULAR,
			DELETED,
			NORMAL,
			SECURRED,
			UNALLOCATED,
			SEARCH,
			SQLEditor,
		}
		#endregion

		#region delegates
		public delegate void SelectedTabName(int p_eSelectedTab);
		public delegate void HexViewOFPage(DataTable p_objDatabaseTable, int p_iPageNo);
		public delegate void SelectedRecordInfo(RecordLengInfo p_objRecordLengInfo);
		#endregion

		#region CommonFunctions

		/// <summary>
		/// setTabVisibility
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTabVisibility(bool p_isVisible)
		{
			try
			{
				DeletedTabItem.Visible = p_isVisible;
				HexViewTabItem.Visible = p_isVisible;
				TabularTabItem.Visible = p_isVisible;
			}
			catch (Exception ex)
			{
				// The failure is logged under the class and method names rather than rethrown, so
				// callers carry on with whatever visibility was already set.
				LogClass.Instance.LogError("SysTabView", "setTabVisibility", ex);
			}
		}

		/// <summary>
		/// setHexVisibility
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setHexVisibility(bool p_isVisible)
		{
			// Unlike setTabVisibility, this setter has no try block, so any exception reaches the
			// caller.
			HexViewTabItem.Visible = p_isVisible;
		}

		/// <summary>
		/// setTabulerVisibilty
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setTabulerVisibilty(bool p_isVisible)
		{
			TabularTabItem.Visible = p_isVisible;
		}

		/// <summary>
		/// btnBack_Click
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnBack_Click(object sender, EventArgs e)
		{
			// Search info is cleared first, so the presenter's back handling runs with no search
			// state left on the manager.
			m_objManager.ClearSearchInfo();
			m_objSysTabViewPresenter.SwichOnBackClicked();
		}
		#endregion
	}
}
