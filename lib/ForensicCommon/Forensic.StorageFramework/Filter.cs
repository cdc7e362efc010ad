using System.Collections.Generic;

namespace Forensic.StorageFramework
{
    /// <summary>
    /// Storage tables. The name of a value is the name of its table, in the database file and in the DataSet.
    /// </summary>
    public enum TableType
    {
        CaseInfo,
        CustodianInfo,
        SourceFilesInfo,
        SourceFileProperty,
        TableInfo,
        TableInfoProperty,
        RecordsInfo,
        RecordsInfoProperty
    }

    /// <summary>
    /// Levels of storage: master database (glb.db), case database (CM.db), one database per evidence file (md5.db).
    /// </summary>
    public enum DatabaseType
    {
        MASTER_DB,
        CASE_DB,
        READER_DB
    }

    public enum Operator
    {
        equalto,
        greaterthanequalto,
        lesserthanequalto,
        IN
    }

    public enum Logical_Operator
    {
        AND,
        OR
    }

    /// <summary>
    /// One condition on a column of a storage table. Enum values are compared by their names.
    /// </summary>
    public class Filter
    {
        #region Properties
        public string FieldName { get; set; }
        public object Value { get; set; }
        public Operator Operator { get; set; }
        public List<string> ListValue { get; set; }
        #endregion

        #region Constructor
        public Filter()
        {
        }

        public Filter(string p_strFieldName, object p_objValue)
        {
            FieldName = p_strFieldName;
            Value = p_objValue;
            Operator = Operator.equalto;
        }
        #endregion
    }
}
