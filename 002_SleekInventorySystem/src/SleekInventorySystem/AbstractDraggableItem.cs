using UnityEngine;

namespace SleekInventorySystem {
    /**
     * 
     * This is the base class and interface for all the items that can be placed in inventories. 
     * Note that this is an abstract class, because there is no way to decide what to do when
     * an item is drawn. It could be as simple as it is in ImageItem or it could be more complicated.
     * You can make your own types of items by extending this class and override the OnGUI method.
     * 
     * Extending classes may use a more complicated structure, as there are no limitations to how OnGUI 
     * may be used.
     */
    public abstract class AbstractDraggableItem {
        public abstract void OnGUI(Rect area, bool isDragged);
        private IInventoryDragTarget oldDragTarget;

        public abstract Vector2 GetLastDrawingSize();

        public IInventoryDragTarget OldDragTarget {
            get {
                return oldDragTarget;
            }
            set {
                this.oldDragTarget = value;
            }
        }

        public override string ToString() {
            return "AbstractDraggableItem";
        }
    }
}
