using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Runs an update action on the target computer.
    /// </summary>
    /// <param name="dataGridViewACTIVE">DataGridView object where results are being populated.</param>
    /// <param name="rowObject">DataGridView row where the results of the action are being stored.</param>
    /// <param name="ComputerName">Name of the computer being processed.</param>
    /// <param name="row">Row of DataGridView.</param>
    /// <param name="script">Script to execute.</param>
    /// <param name="scriptAction">Action to take.</param>
    /// <param name="autoAcceptEULAforWUA">Flag to accept EULA when installing updates.</param>
    /// <param name="rebootIfRequired">Whether or not to reboot the computer on reboot requirement.</param>
    /// <param name="rebootAlwaysAfterUpdates">Whether or not to perform a reboot regardless of hard requirement.</param>
    /// <param name="shutdownAfterUpdates">Whether or not to shutdown the computer rather than simple reboot.</param>
    /// <param name="username">Username to impersonate.</param>
    /// <param name="password">Password of user to impersonate.</param>
    /// <param name="domain">Domain of user to impersonate.</param>
    /// <param name="includeMsrcCritical">Whether or not to include updates rated Critical.</param>
    /// <param name="includeMsrcImportant">Whether or not to include updates rated Important.</param>
    /// <param name="includeMsrcModerate">Whether or not to include updates rated Moderate.</param>
    /// <param name="includeMsrcLow">Whether or not to include updates rated Low.</param>
    /// <param name="includeMsrcNone">Whether or not to include updates that have no rating.</param>
    /// <param name="isSearcherOnline">Whether or not the update searcher works online.</param>
    /// <param name="stringUpdateServiceLocation_Global">Location to obtain updates from.</param>
    /// <param name="remoteAgentSearchStringSetting">Search string for updates.</param>
    /// <param name="includeClassificationCriticalUpdates">Whether or not to include critical updates.</param>
    /// <param name="includeClassificationDefinitionUpdates">Whether or not to include definition updates.</param>
    /// <param name="includeClassificationDrivers">Whether or not to include driver updates.</param>
    /// <param name="includeClassificationFeaturePacks">Whether or not to include feature pack updates.</param>
    /// <param name="includeClassificationSecurityUpdates">Whether or not to include security updates.</param>
    /// <param name="includeClassificationServicePacks">Whether or not to include service packs.</param>
    /// <param name="includeClassificationTools">Whether or not to include tool updates.</param>
    /// <param name="includeClassificationUpdateRollups">Whether or not to include update rollup updates.</param>
    /// <param name="includeClassificationUpdates">Whether or not to include normal updates.</param>
    /// <param name="localIncludeClassificationUpgrades">Whether or not to include upgrade updates.</param>
    /// <param name="localIncludeClassificationUnknown">Whether or not to include unknown-classed updates.</param>
    /// <param name="stringOldestDateToIncludeInUpdateHistoryQuery">Earliest possible date to include in searches.</param>
    /// <param name="stringNewestDateToIncludeInUpdateHistoryQuery">Newest possible date to include in searches.</param>
    /// <param name="stringMaxNumberOfUpdateHistoryEntriesToSearch">Maximum number of updates to parse.</param>
    /// <param name="stringListOfSpecificUpdatesToIncludeInUpdateHistoryQuery">List of specific updates to parse as results.</param>
    /// <param name="stringIsUseWsusScn2CabFile">Whether or not to use an offline scan file instead of searching an update server.</param>
    /// <param name="intLocalUpdateFilteringIncludeOnlyUpdatesAtLeastXDaysOld">Minimum age of updates to parse.</param>
    /// <param name="maxAllowedAgeOfCachedLogFileInDays">Maximum allowed age of a cached log file.</param>
    public delegate void RemoteUpdateRunner(
        DataGridView dataGridViewACTIVE, DataGridViewRow rowObject, string ComputerName, int row, string script, string scriptAction, string autoAcceptEULAforWUA,
        bool rebootIfRequired, bool rebootAlwaysAfterUpdates, bool shutdownAfterUpdates, string username, string password, string domain,
        string includeMsrcCritical, string includeMsrcImportant, string includeMsrcModerate, string includeMsrcLow, string includeMsrcNone,
        string isSearcherOnline, string stringUpdateServiceLocation_Global, string remoteAgentSearchStringSetting,
        string includeClassificationCriticalUpdates, string includeClassificationDefinitionUpdates, string includeClassificationDrivers,
        string includeClassificationFeaturePacks, string includeClassificationSecurityUpdates, string includeClassificationServicePacks,
        string includeClassificationTools, string includeClassificationUpdateRollups, string includeClassificationUpdates, string localIncludeClassificationUpgrades, string localIncludeClassificationUnknown,
        string stringOldestDateToIncludeInUpdateHistoryQuery, string stringNewestDateToIncludeInUpdateHistoryQuery, string stringMaxNumberOfUpdateHistoryEntriesToSearch, string stringListOfSpecificUpdatesToIncludeInUpdateHistoryQuery,
        string stringIsUseWsusScn2CabFile, int intLocalUpdateFilteringIncludeOnlyUpdatesAtLeastXDaysOld, int maxAllowedAgeOfCachedLogFileInDays);
}
