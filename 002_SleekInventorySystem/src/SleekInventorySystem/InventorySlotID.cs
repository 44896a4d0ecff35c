namespace SleekInventorySystem {

    public class InventorySlotID : AbstractInventorySlotID {
        public InventorySlotID(int x, int y) : base(-1) {
            this.GridIdX = x;
            this.GridIdY = y;
        }

        public InventorySlotID(int x, int y, int page) : base(page) {
            this.GridIdX = x;
            this.GridIdY = y;
        }

        public int GridIdX { get; private set; }
        public int GridIdY { get; private set; }

        /**
         * Returns a sequential ID for this slot, given a sizeX.
         * 
         * Reading slots is sequential, as the slots start at 0 and then increment
         * by one when the grid becomes a little larger (first by x and then by y).
         */
        public int GetSerialID(int gridSizeX) {
            return this.GridIdY * gridSizeX + this.GridIdX;
        }

        public override string ToString() {
            return "[x: " + this.GridIdX + ", y: " + this.GridIdY + ", Page: " + this.PageId + "]";

        }
    }
}
