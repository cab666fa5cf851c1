/*
 * Holds one audio stream's settings as typed properties. Each getter and setter goes through the
 * base class's ReadProperty and WriteProperty, passing a lambda that names the property itself as
 * the key. The getter casts whatever comes back to the declared type.
 */
using System.Linq.Expressions;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class AudioStreamV38Config : AudioBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        public AudioModeDuplex Mode
        {
            get { return (AudioModeDuplex)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        public AudioCodecV38 Codec
        {
            get { return (AudioCodecV38)ReadProperty(() => Codec); }
            set { WriteProperty(() => Codec, value); }
        }

        public IpAddr MultiIp
        {
            get { return (IpAddr)ReadProperty(() => MultiIp); }
            set { WriteProperty(() => MultiIp, value); }
        }

        /// <summary>
        /// The attributes bound MultiPort to 1..65535, the non-zero 16-bit port range, so 0 falls
        /// outside it.
        /// </summary>
        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int MultiPort
        {
            get { return (int)ReadProperty(() => MultiPort); }
            set { WriteProperty(() => MultiPort, value); }
        }
    }
}
