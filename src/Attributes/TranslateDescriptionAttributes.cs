/*
 * Attributes for annotating properties: one description attribute that translates its text lazily,
 * and two that carry a combo parser type or an integer index.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Rensatix.Resources;
using Rensatix.Controls;

namespace Rensatix.Attributes
{
    [AttributeUsageAttribute(AttributeTargets.All)]
    internal class TranslateDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        /// <summary>
        /// Set on the first read of Description so translation runs once per attribute instance.
        /// </summary>
        private bool isCachedDescription = false;

        public TranslateDescriptionAttribute(string description)
            : base(description)
        {
        }

        public override string Description
        {
            get
            {
                // The constructor's text serves as the lookup key; on the first read it is
                // replaced in DescriptionValue by the translated string, which base.Description
                // then returns on every later read.
                if (!isCachedDescription)
                {
                    isCachedDescription = true;
                    this.DescriptionValue = Translate.GetDescriptionString(base.Description);
                }

                return base.Description;
            }
        }
    }
    public class ValueComboAttribute : Attribute
    {
        private ComboParserType _parserType;
        public ValueComboAttribute(ComboParserType t)
        {
            this.ParserType = t;
        }

        public ComboParserType ParserType
        {
            get { return _parserType; }
            set { _parserType = value; }
        }
    }
    public class AlarmValueAttribute : Attribute
    {
        private int _idx;
        public AlarmValueAttribute(int idx)
        {
            this.Idx = idx;
        }

        public int Idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
    }

}
