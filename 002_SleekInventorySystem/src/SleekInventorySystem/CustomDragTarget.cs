/*
 * Adapts the drag-target interface for drop targets that are not inventory slots. Hit testing and
 * drop handling are passed to subclasses through two abstract hooks, and the delegate given to the
 * constructor is stored for those hooks to call. The base keeps a dragged-over flag that is set on
 * enter and cleared on leave, abort and drop. The target never holds an item, so GetItem returns
 * null, and drag start and item removal do nothing.
 */
using UnityEngine;

namespace SleekInventorySystem {
    public abstract class CustomDragTarget : IInventoryDragTarget {
        private bool isItemDraggedOver;

        protected abstract bool CustomOnDraggableDropped( AbstractDraggableItem draggableItem );
        protected abstract bool CustomIsInside(Vector2 draggableItemPos);

        public CustomDragTarget(DraggableDroppedOnCustomTarget draggableDroppedDelegate) {
            this.DraggableDroppedOnCustomTarget = draggableDroppedDelegate;
        }

        protected DraggableDroppedOnCustomTarget DraggableDroppedOnCustomTarget { get; set; }

        protected bool IsItemDraggedOver {
            get {
                return isItemDraggedOver;
            }
            set {
                this.isItemDraggedOver = value;
            }
        }

        public virtual void OnGUI(Rect inventoryArea) {
        }

        /// <summary>
        /// The flag is cleared before the subclass hook runs, so it is reset even when the hook
        /// rejects the drop; the hook's result is what the caller receives.
        /// </summary>
        public bool OnDraggableDropped(AbstractDraggableItem draggableItem) {
            this.IsItemDraggedOver = false;
            return CustomOnDraggableDropped(draggableItem);
        }

        public bool IsInside(Vector2 draggableItemPos) {
            return CustomIsInside(draggableItemPos);
        }

        public void OnDraggableEntered(AbstractDraggableItem draggableItem) {
            this.IsItemDraggedOver = true;
        }

        public void OnDraggableLeft(AbstractDraggableItem draggableItem) {
            this.IsItemDraggedOver = false;
        }

        public void OnDragStarted(AbstractDraggableItem draggableItem) {
        }

        public void OnDragAborted(AbstractDraggableItem draggableItem) {
            this.IsItemDraggedOver = false;
        }

        public void OnItemRemoved(AbstractDraggableItem draggableItem) {
        }

        public AbstractDraggableItem GetItem() {
            return null;
        }
	}
}
