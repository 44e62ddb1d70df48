namespace App
{
    /// <summary>
    /// Offline is zero, so an unassigned ConnectionState field defaults to Offline.
    /// </summary>
    internal enum ConnectionState
    {
        Offline = 0,
        Online = 1
    }
}
