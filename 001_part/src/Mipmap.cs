/*
 * Sets mipMapBias, default -0.5, on the main and _BumpMap textures of every shared material on
 * this renderer; negative values pick sharper mip levels.
 */
using UnityEngine;

public class Mipmap : MonoBehaviour {
    public float mipmap;
	
	public Mipmap () {
		mipmap = -0.5f;
	}
	
	public void Start () {
		for(int i = 0; i < renderer.sharedMaterials.Length; i++) {
			renderer.sharedMaterials[i].mainTexture.mipMapBias = mipmap;
			
			Texture bumpMap = renderer.sharedMaterials[i].GetTexture("_BumpMap");
			if(bumpMap != null) {	// a plain diffuse material has none
				bumpMap.mipMapBias = mipmap;
				renderer.sharedMaterials[i].SetTexture("_BumpMap", bumpMap);
			}
		}
	}
}
