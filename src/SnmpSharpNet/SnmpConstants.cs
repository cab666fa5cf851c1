using System;

namespace SnmpSharpNet
{
    // type codes as defined Version 2 of the SMI. RFC 1902. Section 3.2
    public enum SMIDataTypeCode : byte
    {
                                    // Base type in ASN.1 definition
        Integer = (byte)'\x02',     // INTEGER INTEGER (-2^31..2^31-1)
        OctetString = (byte)'\x04', // OCTET STRING
        ObjectId = (byte)'\x06',    // OBJECT IDENTIFIER
        Null = (byte)'\x05',        // ANY NULL,
                                    // Derived type as defined by SMI
        AppString = (byte)'\x40',   // application.0
        /// <summary>
        /// IPAddress has the same value as AppString, and Unsigned32 the same as Gauge32. So a
        /// decoded tag cannot tell them apart, a switch can hold only one case label per value, and
        /// Enum.ToString may give either name.
        /// </summary>
        IPAddress = (byte)'\x40',   // application.0 OCTET STRING (SIZE (4):
        Counter32 = (byte)'\x41',   // application.1 INTEGER (0..2^32-1)
        Gauge32 = (byte)'\x42',     // application.2 INTEGER (0..2^32-1)
        Unsigned32 = (byte)'\x42',  // application.2 INTEGER (0..2^32-1)
        TimeTicks = (byte)'\x43',   // application.3 INTEGER (0..2^32-1)
        Opaque = (byte)'\x44',    // application.4 OCTET STRING
        Counter64 = (byte)'\x46', // application.6 INTEGER (0..2^64-1)
                                    // Derived data type for internal use only!
        NoSuchObject = (byte)'\xC0',   // context.0 NULL
        NoSuchInstance = (byte)'\xC1', // context.1 NULL
        EndOfMibView = (byte)'\xC2',    // context.2 NULL
                                        // base SMI type
        Sequence = (byte)'\x30',
        // Not Supported
        PartyClock = (byte)'\x47',   // Not supported
    }

    // PDU type codes. RFC 1448, RFC 1905, RFC 1906
    public enum PduType : byte
    {
        /// <summary>
        /// Each PDU tag is 0x80 (context class) | 0x20 (constructed) | the PDU number, e.g. GetBulk
        /// 0xA5 is number 5.
        /// </summary>
        Get = (byte)'\xA0',        // RFC 1905 GetRequest PDU
        GetNext = (byte)'\xA1',    // RFC 1905 GetNextRequest PDU
        Response = (byte)'\xA2',   // RFC 1905 Response PDU
        Set = (byte)'\xA3',        // RFC 1905 SetRequest PDU
        Trap = (byte)'\xA4',       // Trap PDU
        GetBulk = (byte)'\xA5',    // RFC 1905 GetBulkRequest PDU
        Inform = (byte)'\xA6',     // RFC 1905 InformRequest PDU
        V2Trap = (byte)'\xA7',     // RFC 1905 SNMPv2 Trap PDU
        Report = (byte)'\xA8',     // Report PDU
    }

    /// <summary>
    /// The values are the version number carried in the message, so Ver3 is 3 and nothing is 2;
    /// cast the enum rather than counting members.
    /// </summary>
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3,
    }

    public enum AuthenticationDigests
    {
        None = 0,
        MD5 = 1,
        SHA1 = 2,
    };

    /// <summary>
    /// NoError is 0, so a default or never-set value reads as success.
    /// </summary>
    public enum AsyncRequestResult
    {
        NoError,
        RequestInProgress,
        Timeout,
        SocketSendError,
        SocketReceiveError,
        Terminated,
        NoDataReceived,
        AuthenticationError,
        PrivacyError,
        EncodeError,
        DecodeError,
    }
}
