/*
 * Holds one workspace's settings: name, description, canvas size, zoom, grid and whether it is
 * open, plus its item collection. Each setting is read and written through the base class's
 * ReadProperty and WriteProperty, keyed by a lambda naming the property. Setting Project passes
 * the project on to the item collection.
 */
using System.Drawing;
using Rensatix.Interfaces;
using Rensatix.Resources;
using Rensatix.Settings;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Rensatix.Items
{
    public class Workspace : Setting, IProject, IDescription
    {
        Project _project;

        WorkspaceItemCollection _items = new WorkspaceItemCollection();

        /// <summary>
        /// Defaults: an 800 by 600 canvas at zoom 100, and a 20 by 20 grid offset by 10,10.
        /// </summary>
        public Workspace()
        {
            Name = TextStrings.Workspace;
            Description = "";
            Opened = true;
            Size = new Size(800, 600);
            Zoom = 100;

            GridSize = new Size(20, 20);
            GridOffset = new Point(10, 10);
        }

        public override string ToString() { return string.Format("{0}", Name); }

        public WorkspaceItemCollection Items { get { return _items; } }

        [Browsable(false)]
        public int Zoom
        {
            get { return (int)ReadProperty(() => Zoom); }
            set { WriteProperty(() => Zoom, value); }
        }

        public Size Size
        {
            get { return (Size)ReadProperty(() => Size); }
            set { WriteProperty(() => Size, value); }
        }

        public string Name
        {
            get { return (string)ReadProperty(() => Name); }
            set { WriteProperty(() => Name, value); }
        }

        public Size GridSize
        {
            get { return (Size)ReadProperty(() => GridSize); }
            set { WriteProperty(() => GridSize, value); }
        }

        public Point GridOffset
        {
            get { return (Point)ReadProperty(() => GridOffset); }
            set { WriteProperty(() => GridOffset, value); }
        }

        public string Description
        {
            get { return (string)ReadProperty(() => Description); }
            set { WriteProperty(() => Description, value); }
        }

        [Browsable(false)]
        public bool Opened
        {
            get { return (bool)ReadProperty(() => Opened); }
            set { WriteProperty(() => Opened, value); }
        }


        /// <summary>
        /// Project is left out of XML serialization, so after loading it has to be set again so
        /// that Items gets the project too.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public Project Project
        {
            get { return _project; }
            set { _project = value; UpdateProject(_project); }
        }

        /// <summary>
        /// Virtual, so subclasses can pass the project on to more objects than the item collection.
        /// </summary>
        protected virtual void UpdateProject(Project p)
        {
            this.Items.Project = p;
        }
    }
}
