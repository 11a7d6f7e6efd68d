namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// Sets the statement form for exported rows. Values start at 1, so 0 names no mode.
    /// </summary>
    public enum RowsDataExportMode
    {
        Insert = 1,         // Insert INTO
        InsertIgnore = 2,   // Insert ignore INTO
        Replace = 3,        // Replace INTO
        OnDuplicateKeyUpdate = 4, // On Duplicate key update
        Update = 5          // Insert INTO table_name SET
    }
}
