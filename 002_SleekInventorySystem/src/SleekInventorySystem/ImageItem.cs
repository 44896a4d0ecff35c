/*
 * Draws an icon as a GUI label and records the area it was given, which the base class reports as
 * the last drawing size.
 */
using UnityEngine;

namespace SleekInventorySystem {
    /**
     * A simple item that visualizes an image and nothing more.
     */
    public class ImageItem : AbstractDraggableInventoryItem {
        public ImageItem(Texture texture) {
            this.Icon = texture;
        }

        public ImageItem(Texture texture, string tooltip) {
            this.Icon = texture;
            this.Tooltip = tooltip;
        }

        public override void OnGUI(Rect area, bool isDragged) {

			GUI.depth = -3;
            this.ItemArea = area;

            GUIContent content = new GUIContent(Icon, Tooltip);
            if (!isDragged) {
                GUI.Label(area, content);
            } else {
                // When dragged, the icon grows by 20% around the same centre: a 50×50 area at
                // (100,100) becomes 60×60 at (95,95). The tooltip is not passed in this case, and
                // ItemArea keeps the unscaled area.
                Rect r = new Rect(area.x - area.width * 0.1f, area.y - area.height * 0.1f, area.width * 1.2f, area.height * 1.2f);
                GUI.Label(r, this.Icon);
            }
        }

        public override string ToString() {
            return "ImageItem - Icon = " + Icon;
        }
    }
}
