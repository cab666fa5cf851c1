/*
 * Holds the settings of one audio stream as typed properties. Each value is stored and fetched
 * through the base ReadProperty and WriteProperty under the property's own expression. The
 * attributes give each value's display order, label and allowed range.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class AudioStreamConfig : AudioBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }

        [ValueOrder(7)]
        [ValueName("Режим входа/выхода")]
        public AudioMode Mode
        {
            get { return (AudioMode)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        [ValueOrder(8)]
        [ValueName("IP адрес группы")]
        public IpAddr MultiIp
        {
            get { return (IpAddr)ReadProperty(() => MultiIp); }
            set { WriteProperty(() => MultiIp, value); }
        }

        /// <summary>
        /// MultiPort is declared for 1 through 65535, which is every nonzero 16-bit port number.
        /// </summary>
        [ValueOrder(9)]
        [ValueName("Порт аудио потока")]
        [ValueMinValue(1)]
        [ValueMaxValue(65535)]
        public int MultiPort
        {
            get { return (int)ReadProperty(() => MultiPort); }
            set { WriteProperty(() => MultiPort, value); }
        }

        /// <summary>
        /// BytesPerFrame is declared for 0 through 256, with both ends included.
        /// </summary>
        [ValueOrder(10)]
        [ValueName("Байт на фрейм")]
        [ValueMinValue(0)]
        [ValueMaxValue(256)]
        public int BytesPerFrame
        {
            get { return (int)ReadProperty(() => BytesPerFrame); }
            set { WriteProperty(() => BytesPerFrame, value); }
        }
    }
}
