/*
 * Signature for notifications that pass the database connection's new state.
 */
namespace LibraryAdmin.Db
{
    public delegate void DbStateChangedEventHandler(bool isConnected);
}
