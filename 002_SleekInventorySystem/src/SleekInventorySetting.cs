/*
 * Rebuilds a saved grid inventory from PlayerPrefs and makes the player's hero collider an extra
 * drop target. Start reads 90 texture names under the keys page0 to page89. It then hands this
 * generator to the SleekInventory on the same object, which must come after the read because
 * GeneratePages turns those names into items. GeneratePages creates four 5x6 grid pages and places
 * one image item in each saved cell.
 */
using UnityEngine;
using System.Collections.Generic;
using SleekInventorySystem;

public sealed class SleekInventorySetting : MonoBehaviour, IInventoryPageGenerator {

	public List<AbstractInventoryPage> pages;
	/// <summary>
	/// Scratch values written for each saved entry inside GeneratePages; nothing else in this class
	/// reads them.
	/// </summary>
	int xPage;
	int xPos;
	int yPos;
	SleekInventory testInventory = null;
	/// <summary>
	/// Index i is a flat slot number across pages of 30 cells each, and the string "empty" marks a
	/// cell with no item.
	/// </summary>
	string[] page = new string[90];

	void Start () {
		for(int i =0;i<90;i++){
			page[i] = PlayerPrefs.GetString("page"+i, "empty");
		}
		testInventory = this.gameObject.GetComponent<SleekInventory> ();
		testInventory.CreatePages (this);

		// The object at path Player/Hero must exist when Start runs, or reading its collider
		// throws.
		ColliderDragTarget cd = new ColliderDragTarget (GameObject.Find ("Player/Hero").collider, 
		                                                new DraggableDroppedOnCustomTarget(InventoryItemDroppedOnTarget1));
		testInventory.AddCustomDragTarget (cd);
	}

	/// <summary>
	/// Drop callback for the hero collider; it answers false for every item.
	/// </summary>
	bool InventoryItemDroppedOnTarget1(AbstractDraggableItem draggableItem){
		return false;
	}


	bool InventoryItemDroppedOnTarget2(AbstractDraggableItem draggableItem){
		Transform cube = GameObject.Find ("Cube1").transform;
		cube.renderer.material.mainTexture = (draggableItem as ImageItem).Icon;
		return true;
	}

	public List<AbstractInventoryPage> GeneratePages() {
		
		pages = new List<AbstractInventoryPage>();
		
		int sizeX = 5;
		int sizeY = 6;
		
		// Four pages are created, but saved indexes only reach pages 0 to 2, so the fourth page
		// always starts empty.
		pages.Add(new ItemGridPage(sizeX, sizeY));
		pages.Add(new ItemGridPage(sizeX, sizeY));
		pages.Add(new ItemGridPage(sizeX, sizeY));
		pages.Add(new ItemGridPage(sizeX, sizeY));

		SleekInventoryTextureContainer currentTextureContainerScript =
			this.gameObject.GetComponent<SleekInventoryTextureContainer>();

		for(int i = 0 ; i < 90 ; i++){
			if(page[i] != "empty"){

				// Each page takes 30 entries, five per row. For i = 37: xPage is 1, xPos is 37 % 5
				// = 2, and yPos is 37 / 5 - 6 = 1.
				if(i>=0 && i<30){
					xPage = 0;
					xPos = i%5;
					yPos = Mathf.Abs(i/5);
				}else if(i>=30 && i < 60){
					xPage = 1;
					xPos = i%5;
					yPos = Mathf.Abs(i/5)-6;
				}else if(i>=60 && i < 90){
					xPage = 2;
					xPos = i%5;
					yPos = Mathf.Abs(i/5)-12;
				}
				(pages[xPage] as ItemGridPage).SetSlotItem(xPos, yPos,
				                                           new ImageAndNumberItem(currentTextureContainerScript.GetTextureByFilename
				                                                                  (page[i]), string.Empty));
				}		
			}

		return pages;
	}
	void OnGUI(){

	}
}
