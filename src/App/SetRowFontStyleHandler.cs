/*
 * Declares five delegate types whose first parameter is always a DataGridView. Four return nothing
 * and one returns a string, so any method with a matching signature can be stored and called
 * through a delegate reference.
 */
using System;
using System.Windows.Forms;

namespace App
    {
    public delegate void SetRowFontStyleHandler(DataGridView dgv, string boldOrRegular);

    /// <summary>
    /// Each per-row setting is passed as its own parameter, so changing this list or its order
    /// breaks every method bound to this delegate.
    /// </summary>
    public delegate void RemoteRowCommandHandler(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, string computerName, int row, string username, string password, string domain, string localCommand1, string localCommand2, string remoteCommand1, string remoteCommand2, string remoteCommand3, string remoteCommand4, string patchCommand, string patchInstaller, bool copyEntireFolderBool, bool leaveEntireFolderBool, bool retrieveLoggedOutputBool, string autoAcceptEulaOnUpdates, string copyFileFolderConfiguration, string[] jobQueueArray, string macAddr, string broadcastAndPort, bool isCachedModeEnabled_Local, string strIsOfflineModeEnabled_Local);

    public delegate string RowTextProvider3(DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, int row);

    public delegate void RowStatusUpdateHandler(DataGridView dataGridViewACTIVE, DataGridViewRow row, string text, string color, DateTime dt);

    public delegate void RowOutputWriter(DataGridView dataGridViewACTIVE, string output, int row, string color);
    }
