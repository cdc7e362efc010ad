/*
 * Backs the add-file form. It fills the custodian combo box from the database with Default first
 * and Add New last, refills it when Manager raises OnUpdateCustodianList, opens the add-custodian
 * view, and asks Manager whether a file is already in storage. The constructor subscribes to the
 * shared Manager.Instance event, and the subscription is removed when the form closes. Each method
 * logs and swallows its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SQLiteForensicExplorer.Common;
using Forensic.StorageFramework;
using System.Windows.Forms;
using System.IO;
using SQLiteForensicExplorer.View;
using Forensic.FileCommon;
using Forensic;
using System.Data;

namespace SQLiteForensicExplorer.Presenter
{
    internal class SysAddFileViewPresenter
    {
        #region Members
        private ViewDTO m_objViewDTO;
        private Navigator m_objNavigator;
        private Manager m_objManager;
        private SysFrmAddFileView m_objSysAddFileView;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_objViewDTO">Data Transfer Structure</param>
        /// <param name="p_objNavigator">Navigator instance</param>
        public SysAddFileViewPresenter(ViewDTO p_objViewDTO, Navigator p_objNavigator, SysFrmAddFileView p_objSysAddFileView)
        {
            m_objViewDTO = p_objViewDTO;
            m_objNavigator = p_objNavigator;
            m_objManager = Manager.Instance;
            m_objSysAddFileView = p_objSysAddFileView;
            RegisterManagerEvents();
        }

        /// <summary>
        /// Register manger evens
        /// </summary>
        private void RegisterManagerEvents()
        {
            try
            {
                m_objManager.OnUpdateCustodianList += new Manager.UpdateCustodianList(m_objManager_OnUpdateCustodianList);
                // Removing a new delegate for the same method and target works because delegate
                // equality compares both. Without this, Manager would keep this presenter alive
                // and keep refilling a closed form.
                m_objSysAddFileView.FormClosed += delegate { m_objManager.OnUpdateCustodianList -= new Manager.UpdateCustodianList(m_objManager_OnUpdateCustodianList); };
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileViewPresenter", "RegisterManagerEvents", ex);
           }
          
        }

        /// <summary>
        /// Update Custodian List from Add Custodian View
        /// </summary>
        private void m_objManager_OnUpdateCustodianList(string p_strCustodianList)
        {
            string Method = "m_objManager_OnUpdateCustodianList";
            try
            {
                // Clearing first stops each refresh from appending a second copy of every entry,
                // including Default and Add New.
                m_objSysAddFileView.combBoxCustodian.Items.Clear();

                addCustodianItemsFromDataBase();

                // Runs after the refill so the combo box shows the name passed with the event.
                this.m_objSysAddFileView.combBoxCustodian.Text = p_strCustodianList;

            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileViewPresenter", Method, ex);
            }
           
        }

        /// <summary>
        /// Navigate to Add Custodian View
        /// </summary>
        internal void NavigateToAddCustodian()
        {
            // Opens the add-custodian view with the same Manager and ViewDTO this presenter holds.
            m_objNavigator.NavigateTo(Enumerators.ViewNames.SysFrmAddCustodian, m_objManager, m_objViewDTO);
        }

        /// <summary>
        /// Add Custodian List to Combo box
        /// </summary>
        internal void addCustodianItemsFromDataBase()
        {
            string Method = "addCustodianItemsFromDataBase";

            try
            {
                // Default goes in first and Add New last, so database custodians sit between them.
                // For example, rows A and B give Default, A, B, Add New.
                m_objSysAddFileView.combBoxCustodian.Items.Add(CustodianItems.DEFAULT);

                //Get Custodian List from DataBase
                DataSet dsCustodianList = m_objManager.GetCustodianList();

                string custodianName;

                // Rows from every table in the set are added in table order, then row order. If
                // GetCustodianList throws or returns null, the catch logs it and the box keeps
                // only Default, without Add New.
                foreach (DataTable custordianTable in dsCustodianList.Tables)
                {
                    foreach (DataRow record in custordianTable.Rows)
                    {
                        record["Custodian_Id"].ToString();
                        //Get Custodian Name and Add to ComboBox
                        custodianName = record["Custodain_Name"].ToString();
                        m_objSysAddFileView.combBoxCustodian.Items.Add(custodianName);
                    }
                }
                m_objSysAddFileView.combBoxCustodian.Items.Add(CustodianItems.NEW_CUSTODIAN);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileViewPresenter", Method, ex);
            }
            
        }

        /// <summary>
        /// Is File Read Completed
        /// </summary>
        /// <returns></returns>
        internal bool IsFileRead(string f_strTextFileName)
        {
            // Stays false when the storage check throws, so a failure reads the same as a file not
            // yet loaded.
            bool retVal = false;
            try
            {
                //To know if the file has been read and loaded into global db return value 
                retVal= m_objManager.CheckFileInStorage(f_strTextFileName);
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError("SysAddFileViewPresenter", "IsFileRead", ex);
            }
            
            return retVal;
        }
    }
    /// <summary>
    /// Fixed first and last entries of the custodian combo box, placed around the names read from
    /// the database.
    /// </summary>
    public class CustodianItems
    {
        public static String DEFAULT = "Default";
        public static String NEW_CUSTODIAN = "Add New";
    }
}
