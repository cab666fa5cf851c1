/*
 * Attribute carrying two optional strings, RuleBefore and RuleAfter, which stay null unless set.
 */
using System;

namespace Rensatix.Attributes
{
    public class ValueRulesAttribute : Attribute
    {
        public ValueRulesAttribute()
        {
        }

        public string RuleBefore { get; set; }

        public string RuleAfter { get; set; }
    }
}
