using System.Collections.Generic;
using UnityEngine;

namespace SleekInventorySystem {
    /**
     * An abstract class for an inventory page. This class is to be extended by pages
     * that are to visualize an inventory.
     * 
     * This class only concerns the logical page, not the visualization. Anything
     * related to that must be taken care of in other ways, usually through an
     * extending class.
     */
    public abstract class AbstractInventoryPage {
        protected int debugConstructionId;
        private static int debugConstructionCount = 0;

        private SleekInventory inventory;

        public AbstractInventoryPage() {
            this.TabButton = new TabButton(this);
            this.debugConstructionId = debugConstructionCount++;
        }

        public abstract void OnGUI(Rect area);
        public abstract AbstractDraggableItem GetDraggableItemBelowCursor(Vector2 cursorPosFromTopLeft);
        public abstract AbstractDraggableItem GetDraggableItemBelowID( int slotId );
        public abstract int GetDraggableItemSlotID( Vector2 cursorPosFromTopLeft );
		public abstract IInventoryDragTarget GetDragTargetBelowCursor(Vector2 cursorPosFromTopLeft);
        public abstract List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>> GetAllItems();

        public void OnGUITabButton( Rect area, bool isNoConfirm ) {
            this.TabButton.OnGUI( area, IsActiveTabPage, isNoConfirm );
        }

        public bool IsActiveTabPage { get; set; }

        public void SwitchTo() {
            this.Inventory.SwitchToPage(this);
        }

        /**
         * To be called during Awake by the inventory script.
         */
        public void Initialize(SleekInventory inventory) {
            this.inventory = inventory;
            OnInitialize();
        }        

        /**
         * Returns what ID this page has in the container it is stored in,
         * which hopefully is the inventory it is added to as a page.
         */
        public int GetPageID() {
            return inventory.GetIDOfPage(this);
        }
        
        private SleekInventory Inventory {
            get {
                return this.inventory;
            }
        }

        public abstract IInventoryDragTarget GetFirstFreeInventorySlot();

        /**
         * This method is called in the end of the Initialize method, and represents
         * when the object has all its variables set up.
         */
        protected virtual void OnInitialize() {
        }

        protected TabButton TabButton { get; set; }

        public override string ToString() {
            return "AbstractInventoryPage";
        }
    }
}
