using System.ServiceModel;

namespace QueryLogContracts
{
    [ServiceContract]
    public interface IQueryLogService
    {
        /// <summary>
        /// Not marked IsOneWay, so the caller still waits for the empty reply.
        /// </summary>
        [OperationContract]
        void Record2(string ipAddress, string macAddress, string stamp, string signature, string time, string records);
    }
}
