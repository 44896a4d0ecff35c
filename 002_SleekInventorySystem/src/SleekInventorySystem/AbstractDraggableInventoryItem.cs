using UnityEngine;

namespace SleekInventorySystem {
    /**
     * An abstract class for an item (there is an implementation below)
     * that has an icon, an area and a tooltip. This is also the object
     * that must be extended by any and all items that are to be placed inside
     * inventories.
     * 
     * This is an abstract class, because there is no way to decide what to do when
     * an item is drawn. It could be as simple as it is in ImageItem or it could be more complicated.
     * You can make your own types of items by extending this class and override the OnGUI method.
     */
    public abstract class AbstractDraggableInventoryItem : AbstractDraggableItem {

        public Texture Icon { get; set; }
        public Rect ItemArea { get; set; }
        public string Tooltip { get; set; }

        /**
         * Returns the width and height as they where when this item was lastly drawn.
         * The Vector2 that is returned contains the width and height as the x and y for the Vector2.
         */
        public override Vector2 GetLastDrawingSize() {
            return new Vector2(ItemArea.width, ItemArea.height);
        }

        public override string ToString() {
            return "AbstractDraggableInventoryItem - Icon = " + Icon;
        }
    }
}
