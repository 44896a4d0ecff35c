/*
 * A grid page of inventory slots, kept in a Matrix, that is drawn only while it is the active tab
 * and that the drag-and-drop code queries for slots, items and targets under the cursor. Slots are
 * addressed by column x and row y. A slot counts as existing only if its serial ID, computed from
 * the grid width, is below NumSlots, so a page can expose fewer slots than width times height.
 * Slot IDs are packed as x * 10 + y, with 100 meaning none, and GetDraggableItemBelowID unpacks
 * them the same way. That packing only round-trips while the page has fewer than 10 rows.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SleekInventorySystem {
	public class ItemGridPage : AbstractInventoryPage {

		/// <summary>
		/// With only sizes given, slots are square and NumSlots is sizeX * sizeY, so every cell
		/// exists.
		/// </summary>
		public ItemGridPage(int sizeX, int sizeY)
			: this(sizeX, sizeY, new Vector2(1.0f, 1.0f), sizeX * sizeY) {
		}

		public ItemGridPage(int sizeX, int sizeY, Vector2 slotSizeRelative)
			: this(sizeX, sizeY, slotSizeRelative, sizeX * sizeY) {
		}

		/// <summary>
		/// If either size is zero or negative, no matrix is built and InventorySlots stays null;
		/// OnGUI and IsSlotEmpty return early in that case.
		/// </summary>
		public ItemGridPage(int sizeX, int sizeY, Vector2 slotSizeRelative,
		                    int numSlots) {
			this.NumSlots = numSlots;
			if (sizeX > 0 && sizeY > 0) {
				this.InventorySlots = new Matrix<InventorySlot>(sizeX, sizeY);
				this.SlotSizeRelative = slotSizeRelative;

				for (int x = 0; x < sizeX; x++) {
					for (int y = 0; y < sizeY; y++) {
						// Matrix fills reference-type cells with new instances, so each slot
						// exists here. Its ID has no page yet until OnInitialize adds one.
						this.InventorySlots[x, y].SlotId = new InventorySlotID(x, y);
					}
				}
			}
		}

		/// <summary>
		/// Stamps every slot ID with this page's ID, which the constructor had no way to supply.
		/// </summary>
		protected override void OnInitialize() {
			foreach (InventorySlot slot in this.InventorySlots) {
				slot.SlotId.PageId = this.GetPageID();
			}
		}

		//
		// Utility
		//

		private Vector2 SlotSizeRelative {
			get;
			set;
		}

		private int NumSlots {
			get;
			set;
		}

		/// <summary>
		/// A null item is ignored, so this method can place items but cannot clear a slot.
		/// </summary>
		public void SetSlotItem(int slotIdX, int slotIdY, AbstractDraggableItem item) {
			if (!this.DoesSlotExist(slotIdX, slotIdY)) {
				return;
			}
			if (item == null) {
				return;
			}
			if (slotIdX >= 0 && slotIdX < this.InventorySlots.SizeX &&
			    slotIdY >= 0 && slotIdY < this.InventorySlots.SizeY) {
				this.InventorySlots[slotIdX, slotIdY].SetItem(item);
			}
		}

		/// <summary>
		/// Compares the slot's serial ID, computed from the grid width, against NumSlots.
		/// </summary>
		private bool DoesSlotExist(int slotIdX, int slotIdY) {
			if (this.InventorySlots[slotIdX, slotIdY].SlotId.GetSerialID(
			        this.InventorySlots.SizeX) >= this.NumSlots) {
				return false;
			}
			return true;
		}

		//
		// IInventoryGUIItem Implementation
		//

		internal Matrix<InventorySlot> InventorySlots {
			get;
			set;
		}

		public override void OnGUI(Rect area) {
			if (!this.IsActiveTabPage) {
				return;
			}

			if (this.InventorySlots == null) {
				return;
			}

			for (int x = 0; x < this.InventorySlots.SizeX; x++) {
				for (int y = 0; y < this.InventorySlots.SizeY; y++) {
					if (this.DoesSlotExist(x, y)) {
						Rect slotArea = this.GetSlotArea(area, x, y);
						this.InventorySlots[x, y].OnGUI(slotArea);
					}
				}
			}
		}

		/// <summary>
		/// A nonexistent slot gets a 1x1 rect off screen at (-1, -1).
		/// </summary>
		private Rect GetSlotArea(Rect pageArea, int x, int y) {
			if (!this.DoesSlotExist(x, y)) {
				return new Rect(-1, -1, 1, 1);
			}

			float regularSlotX = pageArea.width / this.InventorySlots.SizeX;
			float regularSlotY = pageArea.height / this.InventorySlots.SizeY;

			float desiredSlotWidth = regularSlotX;
			float desiredSlotHeight = regularSlotY;

			// Keeps the slot's width-to-height ratio inside its regular cell. For a 500x600 page
			// with 5x6 slots and ratio (1, 2): the cell is 100x100 and the height would be 200,
			// which is more than 100, so the slot becomes 50x100. A ratio component near zero
			// keeps the full cell.
			if (Mathf.Abs(this.SlotSizeRelative.x) > float.Epsilon) {
				if (Mathf.Abs(this.SlotSizeRelative.y) > float.Epsilon) {
					desiredSlotWidth = regularSlotX;
					desiredSlotHeight = regularSlotX * this.SlotSizeRelative.y / this.SlotSizeRelative.x;
					if (desiredSlotHeight > regularSlotY) {
						desiredSlotWidth = regularSlotY * this.SlotSizeRelative.x / this.SlotSizeRelative.y;
						desiredSlotHeight = regularSlotY;

					}
				}
			}

			// Position stays on the regular grid, so a shrunken slot sits at its cell's top-left
			// corner.
			float slotPosX = pageArea.x + x * regularSlotX;
			float slotPosY = pageArea.y + y * regularSlotY;

			return new Rect(slotPosX, slotPosY, desiredSlotWidth, desiredSlotHeight);
		}

		/// <summary>
		/// False also means unusable: no matrix, or a position outside the grid.
		/// </summary>
		public bool IsSlotEmpty(int x, int y) {
			if (this.InventorySlots == null) {
				return false;
			}

			if (x < 0 || x >= this.InventorySlots.SizeX || y < 0 ||
			    y >= this.InventorySlots.SizeY) {
				return false;
			}
			return this.InventorySlots[x, y].DraggableItem == null;
		}

		//
		// IInventoryDragTarget Implementation
		//
		public override int GetDraggableItemSlotID(Vector2 cursorPosFromTopLeft) {
			if (!this.IsActiveTabPage) {
				return 100;
			}

			for (int x = 0; x < this.InventorySlots.SizeX; x++) {
				for (int y = 0; y < this.InventorySlots.SizeY; y++) {
					if (this.InventorySlots[x, y].IsInside(cursorPosFromTopLeft) &&
					    this.DoesSlotExist(x, y)) {
						// Packs the hit slot, so slot (2, 3) gives 23. When the page is inactive
						// or no slot is hit, the method returns 100.
						return x * 10 + y;
					}
				}
			}
			return 100;
		}

		public override AbstractDraggableItem GetDraggableItemBelowCursor(Vector2 cursorPosFromTopLeft) {
			if (!this.IsActiveTabPage) {
				return null;
			}

			for (int x = 0; x < this.InventorySlots.SizeX; x++) {
				for (int y = 0; y < this.InventorySlots.SizeY; y++) {
					if (this.InventorySlots[x, y].IsInside(cursorPosFromTopLeft) &&
					    this.DoesSlotExist(x, y)) {
						return this.InventorySlots[x, y].DraggableItem;
					}
				}
			}

			return null;
		}
 
		/// <summary>
		/// Unpacks 23 to x = 2, y = 3. Unlike the cursor lookups, this does not check
		/// IsActiveTabPage.
		/// </summary>
		public override AbstractDraggableItem GetDraggableItemBelowID(int slotId) {
			int x = slotId / 10;
			int y = slotId % 10;
			if (this.DoesSlotExist(x, y)) {
				return this.InventorySlots[x, y].DraggableItem;
			}
			return null;
		}

		/// <summary>
		/// The tab button is tested first and even on inactive pages, so tabs stay targets while
		/// only the active page's slots do.
		/// </summary>
		public override IInventoryDragTarget GetDragTargetBelowCursor(
			Vector2 cursorPosFromTopLeft) {
			if (this.TabButton.IsInside(cursorPosFromTopLeft)) {
				return this.TabButton;
			}

			if (this.IsActiveTabPage) {
				for (int x = 0; x < this.InventorySlots.SizeX; x++) {
					for (int y = 0; y < this.InventorySlots.SizeY; y++) {
						if (this.InventorySlots[x, y].IsInside(cursorPosFromTopLeft) &&
						    this.DoesSlotExist(x, y)) {
							return this.InventorySlots[x, y];
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Builds new IDs from x, y and the page ID rather than returning the slots' stored IDs,
		/// visiting column by column.
		/// </summary>
		public override List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>> GetAllItems() {
			List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>> result =
				new List<KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>>();

			int pageID = this.GetPageID();

			for (int x = 0; x < this.InventorySlots.SizeX; x++) {
				for (int y = 0; y < this.InventorySlots.SizeY; y++) {
					if (this.InventorySlots[x, y].DraggableItem != null) {
						InventorySlotID id = new InventorySlotID(x, y, pageID);
						result.Add(new KeyValuePair<AbstractInventorySlotID, AbstractDraggableItem>(id,
						                                 this.InventorySlots[x, y].DraggableItem));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Matrix enumeration goes row by row, so this picks the leftmost free slot in the topmost
		/// row with one, unlike the column-first loops above. Returns null when no slot is free.
		/// </summary>
		public override IInventoryDragTarget GetFirstFreeInventorySlot() {
			IInventoryDragTarget result = null;
			foreach (InventorySlot slot in this.InventorySlots) {
				if (slot.GetItem() == null && this.DoesSlotExist(slot.SlotId.GridIdX, slot.SlotId.GridIdY)) {
					result = slot;
					break;
				}
			}
			return result;
		}

		public override string ToString() {
			return "ItemGridPage - size: " + this.InventorySlots.SizeX + "x" + this.InventorySlots.SizeY;
		}
	}
}
