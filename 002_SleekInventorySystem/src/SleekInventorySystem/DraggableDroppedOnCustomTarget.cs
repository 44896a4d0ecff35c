/*
 * Declares a delegate that takes a dragged item and returns a bool.
 */
namespace SleekInventorySystem {
    public delegate bool DraggableDroppedOnCustomTarget(AbstractDraggableItem draggableItem);
}
