namespace FileItems
{
    /// <summary>
    /// State of a record, and the kind of records asked for.
    /// </summary>
    public enum RECORD_TYPE
    {
        NORMAL,
        DELETED,
        SECURRED,
        UNALLOCATED,
        ALLRECORD,
        DELETEDRECORD,
        PENDINGPAGE
    }

    /// <summary>
    /// The b-tree a record came from.
    /// </summary>
    public enum DatabaseRecordTypes
    {
        Table,
        SqliteMaster
    }
}
