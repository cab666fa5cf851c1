/*
 * Declares two config types for a phone endpoint, each property kept through ReadProperty and
 * WriteProperty keyed by the property itself. EipiPhoneConfig covers the enable flag, name, active
 * call manager, RTP port, output channel, volume and gain, while EipiOpModeConfig holds two
 * call-handling flags.
 */
using System;
namespace Rensatix.Devices
{
    internal class EipiPhoneConfig : EipiBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public String PhoneName
        {
            get { return (String)ReadProperty(() => PhoneName); }
            set { WriteProperty(() => PhoneName, value); }
        }

        public CallManager4 ActiveManager
        {
            get { return (CallManager4)ReadProperty(() => ActiveManager); }
            set { WriteProperty(() => ActiveManager, value); }
        }
        /// <summary>
        /// The RTP port's declared range is 1 to 65535, so 0 falls outside it; the setter itself
        /// forwards any value.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(1)]
        [Rensatix.Attributes.ValueMaxValue(65535)]
        public int RtpPort
        {
            get { return (int)ReadProperty(() => RtpPort); }
            set { WriteProperty(() => RtpPort, value); }
        }

        public AudioChannel OutputChannel
        {
            get { return (AudioChannel)ReadProperty(() => OutputChannel); }
            set { WriteProperty(() => OutputChannel, value); }
        }

        /// <summary>
        /// Volume and Gain below share the declared range 0 to 100.
        /// </summary>
        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(100)]
        public int Volume
        {
            get { return (int)ReadProperty(() => Volume); }
            set { WriteProperty(() => Volume, value); }
        }

        [Rensatix.Attributes.ValueMinValue(0)]
        [Rensatix.Attributes.ValueMaxValue(100)]
        public int Gain
        {
            get { return (int)ReadProperty(() => Gain); }
            set { WriteProperty(() => Gain, value); }
        }

    }

    public class EipiOpModeConfig : EipiBaseConfig
    {
        public bool CallTerminated
        {
            get { return (bool)ReadProperty(() => CallTerminated); }
            set { WriteProperty(() => CallTerminated, value); }
        }
        public bool CallAutoResponse
        {
            get { return (bool)ReadProperty(() => CallAutoResponse); }
            set { WriteProperty(() => CallAutoResponse, value); }
        }
    }
}
