using UnityEngine;

namespace SleekInventorySystem {
    /**
     * This is a custom drag target that wraps a collider. When a draggable item
     * is dropped the collider is checked. This is a bit hackish since it uses a
     * Collider.Raycast from the camera in the MainCamera tag. It should
     * be re-written to be used with your camera. I suggest using the public
     * delegate that is suppose to be used with a similar type drag target.
     */
	public class ColliderDragTarget : CustomDragTarget {

        private Collider Collider { get; set; }

        public ColliderDragTarget(Collider collider, DraggableDroppedOnCustomTarget draggableDroppedDelegate) :
            base(draggableDroppedDelegate) {
            this.Collider = collider;
        }
        
        protected override bool CustomOnDraggableDropped(AbstractDraggableItem draggableItem) {
            if (this.DraggableDroppedOnCustomTarget != null) {
                return this.DraggableDroppedOnCustomTarget(draggableItem);
            } else {
                return false;
            }
        }
        
        protected override bool CustomIsInside(Vector2 draggableItemPos) {
            if (Camera.main == null) {
                return false;
            }

            draggableItemPos.y = Screen.height - draggableItemPos.y;
            Ray ray = Camera.main.ScreenPointToRay(draggableItemPos);
            RaycastHit hit;
            if (this.Collider != null && this.Collider.Raycast(ray, out hit, 100.0F)) {
                return true;
            }

            return false;
        }
    }
}
