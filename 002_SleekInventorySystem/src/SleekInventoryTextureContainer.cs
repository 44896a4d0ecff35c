/*
 * Returns the first assigned texture whose asset name matches, skipping null entries, or null when
 * none matches.
 */
using UnityEngine;

public sealed class SleekInventoryTextureContainer : MonoBehaviour {
	public Texture2D[] itemTextures;
	
	public Texture2D GetTextureByFilename (string filenameWithoutTypeExtension) {
		foreach (Texture2D curTexture in this.itemTextures) {
			if (curTexture == null) {
				continue;
			}
			if (curTexture.name == filenameWithoutTypeExtension) {
				return curTexture;
			}
		}

		return null;
	}
}
