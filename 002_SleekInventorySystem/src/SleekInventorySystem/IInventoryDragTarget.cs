/*
 * Declares the callbacks a drag target implements: entry and exit notices, a drop that returns a
 * bool, a position hit test, notices for drag start, abort and item removal, and access to its
 * item.
 */
using UnityEngine;

namespace SleekInventorySystem {
    public interface IInventoryDragTarget {
        void OnDraggableEntered(AbstractDraggableItem draggableItem);
        void OnDraggableLeft(AbstractDraggableItem draggableItem);
        bool OnDraggableDropped(AbstractDraggableItem draggableItem);
        bool IsInside(Vector2 draggableItemPos);
        void OnDragStarted(AbstractDraggableItem draggableItem);
        void OnDragAborted(AbstractDraggableItem draggableItem);
        void OnItemRemoved(AbstractDraggableItem draggableItem);
        AbstractDraggableItem GetItem();
    }
}
