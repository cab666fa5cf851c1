/*
 * Device product models, grouped by the inline comments into Ring5, RSE6, E4/E5, Future, RingIo,
 * RingSerial, Backbone, RingMtd and RingDelta families. All values are implicit and sequential, so
 * Device200M23 is zero and the default. Inserting a member anywhere shifts the numeric value of
 * every member after it, which matters wherever these values are stored or compared as integers.
 */
namespace Rensatix.Devices
{
    public enum ProductIxneren
    {
        // Ring5
        Device200M23,
        Device200M14,
        Device200M214,
        Device200M210,
        Device2G214,
        Device2G210,
        Device2G014,

        Device200M214E,
        Device200M214EPlus,
        Device200M210E,
        Device200M201E,
        Device2G214E,
        Device2G214EPlus,
        Device2G210E,
        Device2G201E,
        Device2G014E,
        Device2G018E,
        Device2G018EC,
        Device2G230E,
        Device2G217E,
        Device2G6S116E,
        Device2G6S116F,

        Device200M204ECA,
        Device200M204ECB,
        Device2G204ECA,
        Device2G204ECB,
        
        Device2G210EBT,

        // RSE6
        Device2GRSE4,
        Device2GRSE5,
        Device2GRSE6,
        
        Device200MRSE4,
        Device200MRSE5,
        Device200MRSE6,

        // E4/E5
        Device200M104E4,
        Device200M104E4Plus,
        Device200M104E5,
        Device200M104E5Plus,

        Device2G104E4,
        Device2G104E4Plus,
        Device2G104E5,
        Device2G104E5Plus,

        // Future
        Device2G2710F,
        Device2G10SF,

        /// <summary>
        /// Unknown is 43 and is not the last member, so DeviceRingIo through DeviceVoIPA all have
        /// larger values.
        /// </summary>
        Unknown,

        // RingIo
        DeviceRingIo,
        // RingSerial
        DeviceLan485,
        DeviceLan485Mini,
        DeviceLan232Mini,

        // Backbone
        DeviceBackbone22,
        // RingMtd
        Device200MEva2,
        Device200MEva8,
        Device200MAdam2,
        Device200MAdam8,
        DeviceEipi,
        // RingDelta
        DeviceIplogDelta1,
        DeviceIplogDelta2,
        DeviceIplogDelta2GSM,
        /// <summary>
        /// DeviceVoIPA is the last member, with value 57.
        /// </summary>
        DeviceVoIPA
    }
}
