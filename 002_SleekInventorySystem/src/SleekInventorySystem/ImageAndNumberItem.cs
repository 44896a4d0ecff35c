/*
 * Draws the icon through the base image item, then draws the number as a label offset toward the
 * lower right. The label is drawn twice: a black copy shifted two pixels left and down, then a
 * white copy on top, which gives a shadow. Each draw reloads the GUI skin from Resources and
 * resets its font sizes.
 */
using UnityEngine;

namespace SleekInventorySystem {
    /**
     * This item extends an ImageItem and this this a number in the lower corner. 
     */
    public class ImageAndNumberItem : ImageItem {
        /// <summary>
        /// Static readonly, so this is computed once from the screen width when the type is first
        /// used and does not follow later resolution changes. At a width of 1024 it is about (45,
        /// -40). The y value is subtracted, so the label moves down.
        /// </summary>
        private static readonly Vector2 cornerOffset = new Vector2(45 * Screen.width * 0.000977f, -40 * Screen.width * 0.000977f);

        public ImageAndNumberItem(Texture texture, string number) : base(texture) {
            Number = number;
        }

        public string Number { get; set; }

        /**
         * The OnGUI method is the one that calls the original OnGUI method to draw the image and then
         * draw the number in the lower right corner.
         */
        public override void OnGUI(Rect area, bool isDragged) {
            GUI.skin = Resources.Load("skin/sleek_inventory_skin", typeof(GUISkin)) as GUISkin;
            GUIStyle labelStyle    = GUI.skin.label;

			// Sets the label font and several skin styles to 36 at widths of 2040 or more,
			// otherwise to 18. This edits the loaded skin object itself, so later GUI calls that
			// use it see the same sizes.
			if(Screen.width >= 2040)
			{
				GUI.skin.customStyles[11].fontSize = 36;
				GUI.skin.customStyles[9].fontSize  = 36;
				GUI.skin.customStyles[5].fontSize  = 36;
				GUI.skin.customStyles[4].fontSize  = 36;
				GUI.skin.button.fontSize        = 36;
				GUI.skin.box.fontSize           = 36;
				labelStyle.fontSize               = 36;
			}
			else
			{
				GUI.skin.customStyles[11].fontSize = 18;
				GUI.skin.customStyles[9].fontSize  = 18;
				GUI.skin.customStyles[5].fontSize  = 18;
				GUI.skin.customStyles[4].fontSize  = 18;
				GUI.skin.button.fontSize        = 18;
				GUI.skin.box.fontSize           = 18;
				labelStyle.fontSize               = 18;
			}
			
            base.OnGUI(area, isDragged);
            // Applies the same 20% enlargement that ImageItem uses while dragging, so the number
            // stays in the corner of the larger icon.
            if (isDragged) {
                area = new Rect(area.x - area.width * 0.1f, area.y - area.height * 0.1f, area.width * 1.2f, area.height * 1.2f);
            }
			GUI.color = Color.black;
			GUI.Label(new Rect((area.x - 2) + cornerOffset.x, (area.y + 2) - cornerOffset.y, area.width, area.height), this.Number.ToString());

            GUI.color = Color.white;
			GUI.Label(new Rect(area.x + cornerOffset.x, area.y - cornerOffset.y, area.width, area.height), this.Number.ToString());

        }

        public override string ToString() {
            return "ImageAndNumberItem - Icon = " + Icon + ", Number = " + this.Number;
        }
	}
}
