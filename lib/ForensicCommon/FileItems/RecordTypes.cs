namespace FileItems
{
    /// <summary>
    /// State of a record, and the kind of records asked for.
    /// </summary>
    public enum RECORD_TYPE
    {
        ACTIVE,
        DELETED,
        SECURRED,
        UNALLOCATED,
        ALLRECORD,
        DELETEDRECORD,
        PENDINGPAGE
    }

    /// <summary>
    /// The file a record came from: the database itself or its rollback journal.
    /// Named as DatabaseTable.DatabaseTableTypes, because the host filters stored records by that name.
    /// </summary>
    public enum DatabaseRecordTypes
    {
        SQLITE,
        JOURNAL
    }
}
