/*
 * Declares one method that builds and returns a list of inventory pages.
 */
using System.Collections.Generic;

namespace SleekInventorySystem {
    public interface IInventoryPageGenerator {
        List<AbstractInventoryPage> GeneratePages();
    }
}
