/*
 * Describes one indexed input as configuration values: a name kept locally and marked
 * ValueDoNotDisplay, an enable flag, a label, and eight integer settings tagged AlarmValue 0 to 7.
 * Every property except EzsName reads and writes through the inherited ReadProperty and
 * WriteProperty, keyed by an expression naming the property itself. Their values therefore live
 * behind those base methods rather than in fields here.
 */
namespace Rensatix.Devices
{
    public class InputEzsConfig : IndexConfig
    {

        /// <summary>
        /// Plain backing field, so EzsName does not go through ReadProperty or WriteProperty like
        /// the other properties.
        /// </summary>
        private string _ezsName;
        [Rensatix.Attributes.ValueDoNotDisplay]
        public string EzsName
        {
            get
            {
                return _ezsName;
            }
                           
            set
            {
                _ezsName = value;
            }
        }


        public bool Enabled
        {
            get
            {
                // The getters cast the stored object directly, so it must already be a bool here,
                // and an int for the alarm settings. A null or differently typed value throws on
                // unboxing.
                return (bool)ReadProperty(() => Enabled);
            }
            set
            {
                WriteProperty(() => Enabled, value);

            }
        }

        public string Label
        {
            get
            {
                // A string cast accepts null, so a null result comes back as null rather than
                // throwing.
                return  (string)ReadProperty(() => Label);
            }
            set
            {
                WriteProperty(() => Label, value);
            }
        }


        /// <summary>
        /// The AlarmValue numbers run 0 to 7 in declaration order: sabotage short, low resistance,
        /// normal, high resistance, alarm, failure, masking, sabotage ground.
        /// </summary>
        [Rensatix.Attributes.AlarmValue(0)]
        public int SabotageShort
        {
            get
            {
                return (int)ReadProperty(() => SabotageShort);
            }

            set
            {
                WriteProperty(() => SabotageShort, value);
            }
        }

        [Rensatix.Attributes.AlarmValue(1)]
        public int LowResistance
        {
            get
            {
                return (int)ReadProperty(() => LowResistance);
            }

            set
            {
                WriteProperty(() => LowResistance, value);
            }
        }

        [Rensatix.Attributes.AlarmValue(2)]
        public int NormalState
        {
            get
            {
                return (int)ReadProperty(() => NormalState);
            }

            set
            {
                WriteProperty(() => NormalState, value);
            }
        }

        [Rensatix.Attributes.AlarmValue(3)]
        public int HighResistance
        {
            get
            {
                return (int)ReadProperty(() => HighResistance);
            }

            set
            {
                WriteProperty(() => HighResistance, value);
            }
        }


        [Rensatix.Attributes.AlarmValue(4)]
        public int Alarm
        {
            get
            {
                return (int)ReadProperty(() => Alarm);
            }

            set
            {
                WriteProperty(() => Alarm, value);
            }
        }


        [Rensatix.Attributes.AlarmValue(5)]
        public int Failure
        {
            get
            {
                return (int)ReadProperty(() => Failure);
            }

            set
            {
                WriteProperty(() => Failure, value);
            }
        }


        [Rensatix.Attributes.AlarmValue(6)]
        public int Masking
        {
            get
            {
                return (int)ReadProperty(() => Masking);
            }

            set
            {
                WriteProperty(() => Masking, value);
            }
        }

        [Rensatix.Attributes.AlarmValue(7)]
        public int SabotageGround
        {
            get
            {
                return (int)ReadProperty(() => SabotageGround);
            }

            set
            {
                WriteProperty(() => SabotageGround, value);
            }
        }

    }
}
