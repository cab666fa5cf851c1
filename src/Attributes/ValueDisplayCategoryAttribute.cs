/*
 * Attribute holding one category string, which the constructor stores unchanged, so a null
 * argument stays null.
 */
using System;

namespace Rensatix.Attributes
{
    // PPX category of a property (see PpxCatUtil)
    public class ValueDisplayCategoryAttribute : Attribute
    {
        private string category;

        public ValueDisplayCategoryAttribute(string c)
        {
            Category = c;
        }

        public string Category
        {
            get { return category; }
            set { category = value; }
        }
    }
}
