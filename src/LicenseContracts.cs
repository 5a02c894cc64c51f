using System.ServiceModel;

namespace LicenseContracts
{
    [ServiceContract]
    public interface ILicenseService
    {
        /// <summary>
        /// Returns only a bool, so a failed check carries no reason.
        /// </summary>
        [OperationContract]
        bool Verify(string ipAddress, string macAddress, string machineName, string stamp, string signature, string osName, string productName, string projectVersion, string licenseContent);
    }
}
