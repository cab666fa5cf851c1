/*
 * Base for anything placed on the workspace. It keeps position, angle, drawing layer and size in
 * the Setting property store, and also holds child items and a project link. IsSizeable and
 * IsAngleLocked are plain fields rather than stored values, and they gate the Size and Angle
 * setters, which silently drop writes while locked. ChangeSize is the way to set the size of a
 * locked item. Child items are not serialized, but CreateCopy copies them one by one.
 */
using System.Drawing;
using Rensatix.Settings;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Rensatix.Interfaces;
using Rensatix.Elements;
using System.Linq.Expressions;
using Rensatix.Attributes;

namespace Rensatix.Items
{
    public class WorkspaceItem : Setting, IProject
    {
        public WorkspaceItem()
        {
            // IsSizeable must be true before Size is set below, or the default 50 by 30 size would
            // be ignored. Likewise, the angle lock is cleared before Angle is set.
            IsSizeable = true;
            IsAngleLocked = false;
            Location = new Point();
            Size = new Size(50, 30);
            Layer = 1000;
            Angle = 0;
        }

        private WorkspaceItemCollection _items = new WorkspaceItemCollection();

        [XmlIgnore]
        [Browsable(false)]
        public WorkspaceItemCollection Items
        {
            get { return _items; }
        }

        [TranslateDescription("Location")]
        public Point Location
        {
            get { return ReadProperty(() => Location); }
            set { WriteProperty(() => Location, value); }
        }


        private bool _islock;
        protected bool IsAngleLocked
        {
            get { return _islock; }
            set { _islock = value; }
        }

        [TranslateDescription("Angle")]
        public int Angle
        {
            get { return ReadProperty(() => Angle); }
            set
            {
                // A locked item keeps its current angle, and the new value is discarded without
                // error.
                if (!IsAngleLocked)
                    WriteProperty(() => Angle, value);
            }
        }


        [TranslateDescription("Layer")]
        public int Layer
        {
            get { return ReadProperty(() => Layer); }
            set { WriteProperty(() => Layer, value); }
        }

        private bool _issizeable;
        [XmlIgnore]
        [Browsable(false)]
        public bool IsSizeable
        {
            get { return _issizeable; }
            set { _issizeable = value; }
        }

        [TranslateDescription("Size")]
        public Size Size
        {
            get { return ReadProperty(() => Size); }
            set
            {
                if (IsSizeable)
                    WriteProperty(() => Size, value);
            }
        }
        public void ChangeSize(Size nSize)
        {
            // Saves the flag, opens the setter for one write, then restores the flag, so a
            // fixed-size item stays fixed afterwards.
            bool last = IsSizeable;
            IsSizeable = true;
            Size = nSize;
            IsSizeable = last;
        }

        public virtual Controls.ItemControl CreateControl()
        {
            Controls.ItemControl item = new Controls.ItemControl((WorkspaceItem)this);
            return item;
        }



        public override Setting CreateCopy()
        {
            WorkspaceItem item = (WorkspaceItem)base.CreateCopy();
            // The copy gets a fresh collection before it is filled, so adding copies never touches
            // the original's list. Each child copies itself, so nested items are copied
            // recursively.
            item._items = new WorkspaceItemCollection();
            foreach (WorkspaceItem wi in Items)
                item.Items.Add((WorkspaceItem)wi.CreateCopy());
            return item;
        }


        Project project;
        [XmlIgnore]
        [Browsable(false)]
        public Project Project
        {
            get
            {
                return project;
            }
            set
            {
                project = value;
            }
        }
    }
}
