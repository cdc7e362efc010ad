using System;
using System.Collections.Generic;
using SQLiteForensicExplorer.Common;

namespace SQLiteForensicExplorer.Presenter
{
    /// <summary>
    /// Keeps one StatusInfo per node ID and drops an entry when Manager raises eClearStatusInfo.
    /// </summary>
    public class NodeStatusInfo
    {
        #region Members
        public const string CLASS_NAME = "NodeStatusInfo";
        private Dictionary<string, StatusInfo> m_DicObjStatusInfo;
        /// <summary>
        /// Shared instance, reached through NodeStatusInfoInstance.
        /// </summary>
        private static NodeStatusInfo m_objNodeStatusInfo;
        private Manager m_objManager;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public NodeStatusInfo()
        {
            // Manager.Instance is used, so every NodeStatusInfo listens to the same manager.
            m_objManager = Manager.Instance;
            m_DicObjStatusInfo = new Dictionary<string, StatusInfo>();
            registerManagerEvent();
        }
        /// <summary>
        /// register manager event
        /// </summary>
        private void registerManagerEvent()
        {
       
                // The manager's event keeps a reference to this object, so it stays alive as long
                // as the manager does.
                m_objManager.eClearStatusInfo += new Manager.ClearStatusInfo(m_objManager_eClearStatusInfo);
            
        }
        /// <summary>
        /// manager clear dictionary event
        /// </summary>
        /// <param name="Id"></param>
        private void m_objManager_eClearStatusInfo(string Id)
        {
        
                //Check For Node if Present clear Id
                if (m_DicObjStatusInfo.ContainsKey(Id))
                {
                    // Unknown IDs are ignored, so clearing the same ID twice is harmless.
                    m_DicObjStatusInfo.Remove(Id);
                }
            
        }
        //Properties
        /// <summary>
        /// this method initilaize NodeStatusInfoInstance Object
        /// </summary>
        public static NodeStatusInfo NodeStatusInfoInstance
        {
            get
            {
                // Created on first access; later calls return the same instance.
                if (m_objNodeStatusInfo == null)
                {
                    m_objNodeStatusInfo = new NodeStatusInfo();
                }
                return m_objNodeStatusInfo;
            }
        }

        //Public Functions

       /// <summary>
       /// This Method returns Node StatusInfo
       /// </summary>
       /// <param name="p_strNodeID"></param>
       /// <returns></returns>
        public StatusInfo GetNodeStatusInfo(string p_strNodeID)
        {
            StatusInfo objStatusInfo = null;
            // A null or empty ID returns null without a lookup. An unknown ID makes the indexer
            // throw KeyNotFoundException, which is logged, and null is returned.
            try
            {
                //Condition To check the NodeID
                if (!string.IsNullOrEmpty(p_strNodeID))
                {

                    //Get the StatusSnapshot for the Node
                    objStatusInfo = m_DicObjStatusInfo[p_strNodeID];
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(CLASS_NAME, "GetNodeStatusInfo", ex);
            }
            return objStatusInfo;
        }

        /// <summary>
        /// This Method add NodeId to Node Status Info dictionary
        /// </summary>
        /// <param name="p_strNodeID"></param>
        public void AddNodeStatusInfo(string p_strNodeID)
        {
            StatusInfo objStatusInfo = null;
            try
            {
                //Condition To check for Node Id
                if (!m_DicObjStatusInfo.ContainsKey(p_strNodeID))
                {
                    //Add Node Id To Dict
                    objStatusInfo = new StatusInfo();

                    m_DicObjStatusInfo.Add(p_strNodeID, objStatusInfo);
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(CLASS_NAME, "AddNodeStatusInfo", ex);
            }
        }

        /// <summary>
        /// This method update Node Status Info to dictionary
        /// </summary>
        /// <param name="p_strNodeID"></param>
        /// <param name="p_objStatusInfo"></param>
        public void UpdateNodeStatusInfo(string p_strNodeID, StatusInfo p_objStatusInfo)
        {
            try
            {
                //Condition to check for Node Id
                if (m_DicObjStatusInfo.ContainsKey(p_strNodeID))
                {
                    //Add Node Status Info to Dict
                    m_DicObjStatusInfo[p_strNodeID] = p_objStatusInfo;
                }
            }
            catch (Exception ex)
            {
                LogClass.Instance.LogError(CLASS_NAME, "UpdateNodeStatusInfo", ex);
            }
        }
    }
}
