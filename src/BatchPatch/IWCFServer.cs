/*
 * Defines a WCF service contract for a running service instance. Through it a client can save and
 * shut down the instance, check that it responds and add or remove saved files by path. It can
 * also fetch one grid or all grids as XML strings, reload registry settings and read a build
 * number.
 */
using System.ServiceModel;

namespace BatchPatch
    {
    [ServiceContract]
    public interface IWCFServer
        {
        /// <summary>
        /// Only interface methods marked OperationContract are exposed by the ServiceContract, so a
        /// new method without it cannot be called by clients.
        /// </summary>
        [OperationContract]
        void SaveAllAndShutdownApplication(); 
         
        [OperationContract]
        bool IsBPServiceInstanceRunningAndResponding();

        [OperationContract]
        bool AddSavedBPSFileToCurrentlyRunningServiceInstance(string fullFilePath);

        [OperationContract]
        string RetrieveSingleGridCopyAsXMLString(string savedFilePath);

        [OperationContract]
        string RetrieveAllGridsCopyAsXMLString();

        [OperationContract]
        bool RemoveSingleGridFromCurrentlyRunningServiceInstance(string savedFilePath);

        [OperationContract]
        string RetrieveAllActiveBPSFilePaths();

        [OperationContract]
        void ServiceInstanceLoadSpecificSettingsFromRegistry();

        [OperationContract]
        string ServiceInstanceGetVersionBuildNumber();
        }
    }
