// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// BER tags of the SMI types (RFC 2578, RFC 3416).
    /// </summary>
    public static class SnmpConstants
    {
        public const byte SMI_INTEGER = (byte)SMIDataTypeCode.Integer;
        public const byte SMI_STRING = (byte)SMIDataTypeCode.OctetString;
        public const byte SMI_NULL = (byte)SMIDataTypeCode.Null;
        public const byte SMI_OBJECTID = (byte)SMIDataTypeCode.ObjectId;
        public const byte SMI_SEQUENCE = (byte)SMIDataTypeCode.Sequence;
        public const byte SMI_IPADDRESS = (byte)SMIDataTypeCode.IPAddress;
        public const byte SMI_COUNTER32 = (byte)SMIDataTypeCode.Counter32;
        public const byte SMI_UNSIGNED32 = (byte)SMIDataTypeCode.Unsigned32;
        public const byte SMI_TIMETICKS = (byte)SMIDataTypeCode.TimeTicks;
        public const byte SMI_OPAQUE = (byte)SMIDataTypeCode.Opaque;
        public const byte SMI_PARTY_CLOCK = (byte)SMIDataTypeCode.PartyClock;
        // context-specific NULLs of the v2 varbind exceptions
        public const byte SMI_NOSUCHOBJECT = 0x80;
        public const byte SMI_NOSUCHINSTANCE = 0x81;
        public const byte SMI_ENDOFMIBVIEW = 0x82;
    }
}
