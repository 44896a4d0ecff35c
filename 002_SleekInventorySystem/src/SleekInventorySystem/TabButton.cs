/*
 * Tab button for one inventory page. It draws the texture gui/Bag followed by page ID plus one,
 * shows inactive tabs dimmed and three pixels lower, and switches to its page on click only when
 * isNoConfirm is true. As a drag target it accepts no drops and holds no item.
 */
using UnityEngine;

namespace SleekInventorySystem {
	public sealed class TabButton : IInventoryDragTarget {
		private Rect tabArea = new Rect();
		public TabButton(AbstractInventoryPage page) {
			this.Page = page;
		}

		private AbstractInventoryPage Page {
			get;
			set;
		}

		private bool MouseOverItemEntered {
			get;
			set;
		}
		
		public void OnGUI(Rect area, bool isActiveTab , bool isNoConfirm) {
			if(!isActiveTab)
				area = new Rect(area.x, area.y + 3, area.width, area.height-3);
			// IsInside tests this stored rect, so it reflects the area from the latest OnGUI call.
			this.tabArea = area;
			
			Color previousColor = GUI.color;
			if(!isActiveTab)
				GUI.color= new Color(0.4f,0.4f , 0.4f);

			string textureName = "Bag" + (Page.GetPageID()+1);
			if (GUI.Button(area, Resources.Load("gui/"+textureName, typeof(Texture2D)) as Texture2D)) {
				if(isNoConfirm)
					Page.SwitchTo();
			}
			GUI.color= previousColor;
		}
		
		public void OnDraggableEntered(AbstractDraggableItem draggableItem) {
		}
		
		public void OnDraggableLeft(AbstractDraggableItem draggableItem) {
		}

		public bool OnDraggableDropped(AbstractDraggableItem draggableItem) {
			return false;
		}

		public bool IsInside(Vector2 draggableItemPos) {
			return this.tabArea.Contains(draggableItemPos);
		}
		

		public void OnDragStarted(AbstractDraggableItem draggableItem) {
		}

		public void OnDragAborted(AbstractDraggableItem draggableItem) {
		}

		public void OnItemRemoved(AbstractDraggableItem draggableItem) {
		}

		public AbstractDraggableItem GetItem() {
			return null;
		}
	}
}
