namespace SleekInventorySystem {
    /**
     * A base class for the ID of an inventory slot. This class is extended by all the
     * pages that need their own types. 
     * 
     * This class is the mandatory minimum of any page and every page must provide information
     * about which page it is on in the container it is in (most probably the inventory it 
     * is added to).
     */
    public abstract class AbstractInventorySlotID {
        public AbstractInventorySlotID(int page) {
            this.PageId = page;
        }

        public int PageId { get; set; }

        public override string ToString() {
            return "[Page: " + this.PageId + "]";
        }
    }
}
