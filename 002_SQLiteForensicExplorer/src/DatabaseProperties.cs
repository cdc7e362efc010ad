/*
 * Enumerates database statistics; NO_OF_PAGES is zero, and each following name counts up by one.
 */
namespace SQLiteForensicExplorer
{
    enum DatabaseProperties
    {
        NO_OF_PAGES = 0,
        PAGE_SIZE,
        TOTAL_RECORDS,
        DELETED_RECORDS,
        SECURED_RECORDS,
        DATABASE_SIZE,
        NO_OF_FREEPAGE,
        NO_OF_TRIGGERS,
        NO_OF_VIEWS,
        NO_OF_TABLES,
    }
}
