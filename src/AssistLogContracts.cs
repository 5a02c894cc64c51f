using System.Runtime.Serialization;
using System.ServiceModel;

namespace AssistLogContracts
{
    /// <summary>
    /// Callers bind to this contract by name, so operation and parameter names must match the
    /// service.
    /// </summary>
    [ServiceContract]
    public interface IAssistLogService
    {
        [OperationContract]
        RecordResult Record1(string ipAddress, string macAddress, string machineName, string stamp, string signature, string productName, string code);
    }

    /// <summary>
    /// DataMember names default to the property names, so renaming any of x1 to x7 changes the wire
    /// format.
    /// </summary>
    [DataContract]
    public class RecordResult
    {
        private string _x1;
        private string _x2;
        private string _x3;
        private string _x4;
        private string _x5;
        private string _x6;
        private string _x7;

        /// <summary>
        /// With no Order set, members go on the wire sorted by name.
        /// </summary>
        [DataMember]
        public string x1
        {
            get { return _x1; }
            set { _x1 = value; }
        }

        [DataMember]
        public string x2
        {
            get { return _x2; }
            set { _x2 = value; }
        }

        [DataMember]
        public string x3
        {
            get { return _x3; }
            set { _x3 = value; }
        }

        [DataMember]
        public string x4
        {
            get { return _x4; }
            set { _x4 = value; }
        }

        [DataMember]
        public string x5
        {
            get { return _x5; }
            set { _x5 = value; }
        }

        [DataMember]
        public string x6
        {
            get { return _x6; }
            set { _x6 = value; }
        }

        [DataMember]
        public string x7
        {
            get { return _x7; }
            set { _x7 = value; }
        }
    }
}
