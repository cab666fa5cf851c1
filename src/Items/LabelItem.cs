/*
 * Workspace item for a text label, drawn by a LabelControl.
 */
using Rensatix.Controls;
using System;
using System.Linq.Expressions;

namespace Rensatix.Items
{
    public class LabelItem : WorkspaceItem
    {       

        public LabelItem()
        {
            Text = "???";
        }

        public override ItemControl CreateControl()
        {
            var c = new LabelControl(this);
            return c;
        }

        /// <summary>
        /// Text has no backing field; it goes through the base ReadProperty and WriteProperty, and
        /// starts as ???.
        /// </summary>
        public string Text
        {
            get { return (String)ReadProperty(() => Text); }
            set { WriteProperty(() => Text, value); }
        }
    }
}
