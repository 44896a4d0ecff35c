/*
 * A grid slot that serves as a drag target. It holds at most one item and remembers the rectangle
 * from its last OnGUI to answer hit tests. One flag controls highlight drawing and another hides
 * the item while it is being dragged. Starting a drag with an item present hides the item and
 * highlights the slot, aborting shows it again, and removal empties the slot.
 */
using UnityEngine;

namespace SleekInventorySystem {
    
    public class InventorySlot : IInventoryDragTarget {
        private AbstractDraggableItem draggableItem;
        private Rect slotArea = new Rect();

        public InventorySlot() {
        }

        public AbstractDraggableItem DraggableItem {
            get {
                return draggableItem;
            }
            private set {
                this.draggableItem = value;
            }
        }

        /// <summary>
        /// Unlike a drop, this also sets the item's OldDragTarget to this slot. A null item throws
        /// at that assignment.
        /// </summary>
        public void SetItem(AbstractDraggableItem item) {
            this.DraggableItem = item;
            item.OldDragTarget = this;

        }

        private bool DrawSlotHighlighting { get; set; }
        private bool DraggingItem { get; set; }

        public InventorySlotID SlotId { get; set; }

        public void OnDraggableEntered(AbstractDraggableItem draggableItem) {
            this.DrawSlotHighlighting = true;
        }
        public void OnDraggableLeft(AbstractDraggableItem draggableItem) {
            this.DrawSlotHighlighting = false;
        }

        /// <summary>
        /// Every drop is accepted and replaces the held item reference; OldDragTarget is left
        /// unchanged here.
        /// </summary>
        public bool OnDraggableDropped(AbstractDraggableItem draggableItem) {
            this.DrawSlotHighlighting = false;
            this.DraggableItem = draggableItem;
            return true;
        }

        /// <summary>
        /// slotArea has zero size until the first OnGUI, so before that no position counts as
        /// inside.
        /// </summary>
        public bool IsInside(Vector2 draggableItemPos) {
            return this.slotArea.Contains(draggableItemPos);
        }


        public void OnDragStarted(AbstractDraggableItem draggableItem) {
            if (this.DraggableItem != null) {
                this.DraggingItem = true;
                this.DrawSlotHighlighting = true;
            }

        }

        public void OnDragAborted(AbstractDraggableItem draggableItem) {
            if (this.DraggableItem != null) {
                this.DraggingItem = false;
            }

            this.DrawSlotHighlighting = false;

        }


        public void OnItemRemoved(AbstractDraggableItem draggableItem) {
            this.DraggableItem = null;
            this.DraggingItem = false;
        }

        public AbstractDraggableItem GetItem() {
            return this.DraggableItem;
        }

        /// <summary>
        /// The background is always drawn. The item is drawn only when it is not being dragged, so
        /// false is passed. The highlight is drawn last so it appears on top.
        /// </summary>
        public void OnGUI(Rect area) {
            this.slotArea = area;
            GUI.Label(area, string.Empty, "inventory_slot_background");

            if (this.DraggableItem != null) {
                if (!DraggingItem) {
                    DraggableItem.OnGUI(area, DraggingItem);
                }
            }

            if (this.DrawSlotHighlighting) {
                GUI.Box(area, string.Empty, "inventory_slot_highlighting");
            }
        }
    }
}
