/*
 * Represents a fixed-size image item that stands for a place and owns its own workspace, where
 * choosing the kind of place also picks the matching image and sizes the item to that image.
 */
namespace Rensatix.Items {
    using Attributes;
    using Resources;
    using System.ComponentModel;

    public class PlaceItem : ImageItem {
        /// <summary>
        /// A newly created place defaults to a building.
        /// </summary>
        public PlaceItem() : this(PlaceType.Building) {}

        public PlaceItem(PlaceType pt) {
            Place = pt;
            IsSizeable = false;
            Workspace = new Workspace();
        }

        [XmlSaveLink]
        [Browsable(false)]
        public Workspace Workspace {
            get { return (Workspace) ReadProperty(() => Workspace); }
            set { WriteProperty(() => Workspace, value); }
        }

        [TranslateDescription("Place")]
        public PlaceType Place {
            get { return (PlaceType) ReadProperty(() => Place); }
            set {
                WriteProperty(() => Place, value);

                // Switches on the value read back after writing, so the image follows what was
                // stored; any kind other than Building or Room leaves the image and size
                // unchanged.
                switch (Place) {
                    case PlaceType.Building:
                        Image = ItemImages.Building;
                        ChangeSize(Image.Size);
                        break;
                    case PlaceType.Room:
                        Image = ItemImages.Room;
                        ChangeSize(Image.Size);
                        break;
                }
            }
        }
    }
}
