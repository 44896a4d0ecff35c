/*
 * Two test generators that each fill a SleekInventory on their own object when Start passes them
 * to CreatePages. One builds a single 5x4 grid page with one helmet icon. The other builds three
 * 5x4 pages and spreads icons and a numbered potion across them. Every texture is looked up by
 * name in the SleekInventoryTextureContainer on the same object, and that lookup yields null when
 * no texture has the name.
 */
using UnityEngine;
using System.Collections.Generic;
using SleekInventorySystem;

/// <summary>
/// Single-page setup: one 5x4 page with a helmet at column 0, row 0.
/// </summary>
public sealed class TestInventoryController_SinglePageInventory : MonoBehaviour, IInventoryPageGenerator {
	private SleekInventory testInventory = null;

	private void Start () {
		this.testInventory = this.gameObject.GetComponent<SleekInventory> ();
		this.testInventory.CreatePages (this);
	}

	/// <summary>
	/// The returned list order is the page order, so resultPages[0] is the page that holds the
	/// item.
	/// </summary>
	public List<AbstractInventoryPage> GeneratePages() {
		List<AbstractInventoryPage> resultPages = new List<AbstractInventoryPage>();
		
		int sizeX = 5;
		int sizeY = 4;
		
		resultPages.Add(new ItemGridPage(sizeX, sizeY));

		SleekInventoryTextureContainer currentTextureContainerScript =
			this.gameObject.GetComponent<SleekInventoryTextureContainer>();

		ImageItem testItem1 =
			new ImageItem(currentTextureContainerScript.GetTextureByFilename("test_icon_helmet"));
		
		(resultPages[0] as ItemGridPage).SetSlotItem(0, 0, testItem1);

		return resultPages;
	}
}

/// <summary>
/// Multi-page setup: page 0 gets three icons on its top row, page 1 gets two, and page 2 gets one.
/// </summary>
public sealed class TestInventoryController_MultiPageInventory : MonoBehaviour,
IInventoryPageGenerator {
	private SleekInventory testInventory = null;

	private void Start () {
		this.testInventory = this.gameObject.GetComponent<SleekInventory> ();
		this.testInventory.CreatePages (this);
	}

	public List<AbstractInventoryPage> GeneratePages() {
		List<AbstractInventoryPage> resultPages = new List<AbstractInventoryPage>();
		
		int sizeX = 5;
		int sizeY = 4;
		
		resultPages.Add(new ItemGridPage(sizeX, sizeY));
		resultPages.Add(new ItemGridPage(sizeX, sizeY));
		resultPages.Add(new ItemGridPage(sizeX, sizeY));

		SleekInventoryTextureContainer currentTextureContainerScript =
			this.gameObject.GetComponent<SleekInventoryTextureContainer>();

		ImageItem testItem1 =
			new ImageItem(currentTextureContainerScript.GetTextureByFilename("test_icon_helmet"));

		// This ImageItem also takes a second string argument, unlike the helmet.
		ImageItem testItemSword =
			new ImageItem(currentTextureContainerScript.GetTextureByFilename("test_icon_sword"), "icon with tooltip");

		// An ImageAndNumberItem is stored in an ImageItem variable, so it derives from ImageItem;
		// the text "10" is passed as its number.
		ImageItem testStackable =
			new ImageAndNumberItem(currentTextureContainerScript.GetTextureByFilename("test_icon_potion"), "10");

		// A new instance is built for each placed slot instead of reusing testItem1.
		ImageItem testItem2 =
			new ImageItem(currentTextureContainerScript.GetTextureByFilename("test_icon_helmet"));

		ImageItem testItem3 =
			new ImageItem(currentTextureContainerScript.GetTextureByFilename("test_icon_potion"));
		// testItem5 goes to (4, 3), the last column and last row of a 5x4 page.
		ImageItem testItem5 =
			new ImageItem(currentTextureContainerScript.GetTextureByFilename("test_icon_potion"));

		(resultPages[0] as ItemGridPage).SetSlotItem(0, 0, testItem1);
		(resultPages[0] as ItemGridPage).SetSlotItem(1, 0, testItemSword);
		(resultPages[0] as ItemGridPage).SetSlotItem(2, 0, testStackable);

		(resultPages[1] as ItemGridPage).SetSlotItem(3, 1, testItem2);
		(resultPages[1] as ItemGridPage).SetSlotItem(2, 3, testItem3);
		(resultPages[2] as ItemGridPage).SetSlotItem(4, 3, testItem5);

		return resultPages;
	}	
}
