/*
 * Carries a flat set of named, numbered, host and address settings, plus two SIP credential
 * strings, a loop entry and two phone entries. Every property is read and written through the base
 * class's ReadProperty and WriteProperty, keyed by a lambda naming the property. The getter casts
 * the stored object directly. A value of another type throws InvalidCastException, and a null
 * stored for an int or bool property throws NullReferenceException on unboxing.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class Cm4Config : CmBaseConfig
    {
        /// <summary>
        /// CmNumber and RdNumber are ints, so their getters unbox.
        /// </summary>
        public int CmNumber
        {
            get { return (int)ReadProperty(() => CmNumber); }
            set { WriteProperty(() => CmNumber, value); }
        }

        public string CmName
        {
            get { return (string)ReadProperty(() => CmName); }
            set { WriteProperty(() => CmName, value); }
        }

        public string CmHost
        {
            get { return (string)ReadProperty(() => CmHost); }
            set { WriteProperty(() => CmHost, value); }
        }

        public int RdNumber
        {
            get { return (int)ReadProperty(() => RdNumber); }
            set { WriteProperty(() => RdNumber, value); }
        }


        public string RdName
        {
            get { return (string)ReadProperty(() => RdName); }
            set { WriteProperty(() => RdName, value); }
        }

        public string RdHost
        {
            get { return (string)ReadProperty(() => RdHost); }
            set { WriteProperty(() => RdHost, value); }
        }

        /// <summary>
        /// The SIP user and password are plain string properties stored the same way as the others.
        /// </summary>
        public string SipUser
        {
            get { return (string)ReadProperty(() => SipUser); }
            set { WriteProperty(() => SipUser, value); }
        }
        public string SipPassword
        {
            get { return (string)ReadProperty(() => SipPassword); }
            set { WriteProperty(() => SipPassword, value); }
        }
        public string LoopName
        {
            get { return (string)ReadProperty(() => LoopName); }
            set { WriteProperty(() => LoopName, value); }
        }

        /// <summary>
        /// LoopNumber is a string, unlike CmNumber and RdNumber, so its getter casts to string and
        /// a null value passes through.
        /// </summary>
        public string LoopNumber
        {
            get { return (string)ReadProperty(() => LoopNumber); }
            set { WriteProperty(() => LoopNumber, value); }
        }
        public IpAddr LoopIp
        {
            get { return (IpAddr)ReadProperty(() => LoopIp); }
            set { WriteProperty(() => LoopIp, value); }
        }

        /// <summary>
        /// Phone1 groups a name, number, IP address and Direct flag; the Phone2 properties below
        /// repeat the same four with the same types.
        /// </summary>
        public string Phone1Name
        {
            get { return (string)ReadProperty(() => Phone1Name); }
            set { WriteProperty(() => Phone1Name, value); }
        }

        public string Phone1Number
        {
            get { return (string)ReadProperty(() => Phone1Number); }
            set { WriteProperty(() => Phone1Number, value); }
        }

        public IpAddr Phone1Ip
        {
            get { return (IpAddr)ReadProperty(() => Phone1Ip); }
            set { WriteProperty(() => Phone1Ip, value); }
        }

        public bool Phone1Direct
        {
            get { return (bool)ReadProperty(() => Phone1Direct); }
            set { WriteProperty(() => Phone1Direct, value); }
        }

        public string Phone2Name
        {
            get { return (string)ReadProperty(() => Phone2Name); }
            set { WriteProperty(() => Phone2Name, value); }
        }

        public string Phone2Number
        {
            get { return (string)ReadProperty(() => Phone2Number); }
            set { WriteProperty(() => Phone2Number, value); }
        }

        public IpAddr Phone2Ip
        {
            get { return (IpAddr)ReadProperty(() => Phone2Ip); }
            set { WriteProperty(() => Phone2Ip, value); }
        }

        /// <summary>
        /// Phone2Direct, like Phone1Direct, is a bool, so a missing value fails when unboxed.
        /// </summary>
        public bool Phone2Direct
        {
            get { return (bool)ReadProperty(() => Phone2Direct); }
            set { WriteProperty(() => Phone2Direct, value); }
        }
    }

}
