/*
 * Writes the inventory's slot contents to PlayerPrefs and declares the nested enums of the partial
 * SleekInventory class. SaveInventorySlot is a coroutine that makes each of the four pages active
 * in turn and waits. It then reads 25 slots from the active page and stores, for each slot, either
 * the item's icon name or "empty" under a key built from the page and slot. The original active
 * page is set back only after all four pages are written, so the page in use changes while the
 * coroutine runs.
 */
using UnityEngine;
using System.Collections;
using SleekInventorySystem;

public partial class SleekInventory : MonoBehaviour, IInventoryPageGenerator
{
	/// <summary>
	/// This is an iterator, so calling it directly runs none of its body; it has to be handed to
	/// StartCoroutine or iterated some other way. Page i owns the keys "page"+(i*25) to
	/// "page"+(i*25+24), so slot offset 3 on page 2 is stored as "page53", and the full range is
	/// "page0" to "page99".
	/// </summary>
	public IEnumerator SaveInventorySlot()
	{
		// Captured so the page the player was on can be set back at the end. If the coroutine
		// stops before finishing, ActivePage stays on whichever page was being written.
		int originActivePage = ActivePage;
		// Pages must hold at least four entries, since every index from 0 to 3 is read through
		// Pages[ActivePage].
		for( int i = 0; i < 4; i++ )
		{		
			// Every slot read below goes through Pages[ActivePage], so this assignment is what
			// selects the page being saved.
			ActivePage = i;
			// WaitForSeconds yields for at least one frame. Each page's slots are therefore read
			// on a later frame than the one that activated it, and the whole save spans at least
			// four frames.
			yield return new WaitForSeconds( 0.00001f );
			// 25 classify to 4 pages
			if( Pages[ActivePage].GetDraggableItemBelowID( 0 ) != null ){
				// Key offset k reads the item below ID (k mod 5)*10 + k/5. Offsets 0 to 4 read IDs
				// 0, 10, 20, 30 and 40, and offset 5 reads ID 1. If the grid's ID scheme changes,
				// every offset and ID pair in this loop has to change together.
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 0 );
				// Only the icon's asset name is written for a filled slot. The as-cast yields null
				// for an item that is not an ImageAndNumberItem, and reading Icon then throws,
				// which ends the coroutine before ActivePage is restored.
				PlayerPrefs.SetString( "page"+(0 + i * 25),
				                      ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 0 );
				// A free slot is stored as the literal "empty". In the saved data, an icon whose
				// asset name is "empty" cannot be told apart from a free slot.
				PlayerPrefs.SetString( "page"+(0 + i * 25), "empty" );
			}
							
			if(Pages[ActivePage].GetDraggableItemBelowID( 10 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 10 );
				PlayerPrefs.SetString( "page"+(1 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 10 );
				PlayerPrefs.SetString( "page"+(1 + i * 25), "empty" );
			}
							
			if(Pages[ActivePage].GetDraggableItemBelowID( 20 ) != null){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 20 );
				PlayerPrefs.SetString( "page"+(2 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 20 );
				PlayerPrefs.SetString( "page"+(2 + i * 25), "empty" );
			}
							
			if( Pages[ActivePage].GetDraggableItemBelowID( 30 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 30 );
				PlayerPrefs.SetString( "page"+(3 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 30 );
				PlayerPrefs.SetString( "page"+(3 + i * 25), "empty" );
			}
							
			if( Pages[ActivePage].GetDraggableItemBelowID( 40 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 40 );
				PlayerPrefs.SetString( "page"+(4 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 40 );
				PlayerPrefs.SetString( "page"+(4 + i * 25), "empty" );
			}
							
			// Offset 5 starts the second group of five. Its column digit is 1, so offsets 5 to 9
			// read IDs 1, 11, 21, 31 and 41.
			if( Pages[ActivePage].GetDraggableItemBelowID( 1 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 1 );
				PlayerPrefs.SetString( "page"+(5 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 1 );
				PlayerPrefs.SetString( "page"+(5 + i * 25), "empty" );
			}
							
			if( Pages[ActivePage].GetDraggableItemBelowID( 11 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 11 );
				PlayerPrefs.SetString( "page"+(6 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 1 );
				PlayerPrefs.SetString( "page"+(6 + i * 25), "empty" );
			}
							
			if( Pages[ActivePage].GetDraggableItemBelowID( 21 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 21 );
				PlayerPrefs.SetString( "page"+(7 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 21 );
				PlayerPrefs.SetString( "page"+(7 + i * 25), "empty" );
			}
			
			if( Pages[ActivePage].GetDraggableItemBelowID( 31 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 31 );
				PlayerPrefs.SetString( "page"+(8 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 31 );
				PlayerPrefs.SetString( "page"+(8 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 41 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 41 );
				PlayerPrefs.SetString( "page"+(9 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 41 );
				PlayerPrefs.SetString( "page"+(9 + i * 25), "empty" );
			}
						
			// Offset 10 starts the third group, which reads IDs 2, 12, 22, 32 and 42.
			if( Pages[ActivePage].GetDraggableItemBelowID( 2 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 2 );
				PlayerPrefs.SetString( "page"+(10 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 2 );
				PlayerPrefs.SetString( "page"+(10 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 12 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 12 );
				PlayerPrefs.SetString( "page"+(11 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 12 );
				PlayerPrefs.SetString( "page"+(11 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 22 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 22 );
				PlayerPrefs.SetString( "page"+(12 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 22 );
				PlayerPrefs.SetString( "page"+(12 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 32 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 32 );
				PlayerPrefs.SetString( "page"+(13 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 32 );
				PlayerPrefs.SetString( "page"+(13 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 42 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 42 );
				PlayerPrefs.SetString( "page"+(14 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 42 );
				PlayerPrefs.SetString( "page"+(14 + i * 25), "empty" );
			}
						
			// Offset 15 starts the fourth group, which reads IDs 3 through 43 in steps of 10.
			if( Pages[ActivePage].GetDraggableItemBelowID( 3 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 3 );
				PlayerPrefs.SetString( "page"+(15 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 3 );
				PlayerPrefs.SetString( "page"+(15 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 13 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 13 );
				PlayerPrefs.SetString( "page"+(16 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 13 );
				PlayerPrefs.SetString( "page"+(16 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 23 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 23 );
				PlayerPrefs.SetString( "page"+(17 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 23 );
				PlayerPrefs.SetString( "page"+(17 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 33 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 33 );
				PlayerPrefs.SetString( "page"+(18 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 33 );
				PlayerPrefs.SetString( "page"+(18 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 43 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 43 );
				PlayerPrefs.SetString( "page"+(19 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 43 );
				PlayerPrefs.SetString( "page"+(19 + i * 25), "empty" );
			}
						
			// Offset 20 starts the last group, IDs 4 to 44. On page 3 (i = 3) this slot is written
			// as "page95".
			if( Pages[ActivePage].GetDraggableItemBelowID( 4 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 4 );
				PlayerPrefs.SetString( "page"+(20 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 4 );
				PlayerPrefs.SetString( "page"+(20 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 14 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 14 );
				PlayerPrefs.SetString( "page"+(21 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 14 );
				PlayerPrefs.SetString( "page"+(21 + i * 25), "empty" );
			}
						
			if(Pages[ActivePage].GetDraggableItemBelowID( 24 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 24 );
				PlayerPrefs.SetString( "page"+(22 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 24 );
				PlayerPrefs.SetString( "page"+(22 + i * 25), "empty" );
			}
						
			if( Pages[ActivePage].GetDraggableItemBelowID( 34 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 34 );
				PlayerPrefs.SetString( "page"+(23 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 34 );
				PlayerPrefs.SetString( "page"+(23 + i * 25), "empty" );
			}
						
			// Offset 24 reads ID 44, the last slot of the page. On page 3 its key is "page99", the
			// highest key this method writes.
			if( Pages[ActivePage].GetDraggableItemBelowID( 44 ) != null ){
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 44 );
				PlayerPrefs.SetString( "page"+(24 + i * 25),
				                      (CurrentlyInventoryItem as ImageAndNumberItem).Icon.name );
			}
			else{
				CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 44 );
				PlayerPrefs.SetString( "page"+(24 + i * 25), "empty" );
			}
		}
		// Restores the page captured before the loop. This line runs only after the fourth page's
		// 25 keys have all been written.
		ActivePage = originActivePage;
	}
	
	/// <summary>
	/// Nine placements numbered 0 to 8 in declared order, top row first, so MiddleCenter is 4 and
	/// BottomRight is 8.
	/// </summary>
	public enum Alignment{
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
	}
	/// <summary>
	/// Values run from 0 to 7 in declared order. none is 0, which is also the default value of an
	/// unassigned field of this type.
	/// </summary>
	public enum bagItem {
		none,
		click,
		clickEquip,
		clickSkill1,
		clickSkill2,
		clickSkill3,
		noPutin,
		putin
	}
	/// <summary>
	/// Also numbered 0 to 7, with none as 0. The names do not line up with bagItem's values of the
	/// same number.
	/// </summary>
	public enum bagItemConfirm {
		none,
		sell,
		throwout,		
		skill,
		unEquip,
		unSkill1,
		unSkill2,
		unSkill3,	
	}
	/// <summary>
	/// none is 0 and the four gobl values take 1 to 4. Each following group of five is numbered in
	/// turn: karon 5 to 9, Cristal 10 to 14 and holy 15 to 19.
	/// </summary>
	public enum npc{
		none,
	
		goblWizard,
		goblSmith,
		goblRevolver,
		goblSkill,
		
		karonWep,
		karonSkil,
		karonMak,
		karonClo,
		karonCom,
		
		CristalWep,
		CristalSkil,
		CristalMak,
		CristalClo,
		CristalCom,
		
		holyWep,
		holySkil,
		holyMak,
		holyClo,
		holyCom,
		
	}
	/// <summary>
	/// Four values: none, makeup, buy and learn, numbered 0 to 3.
	/// </summary>
	public enum npcItem{
		none,
		makeup,
		buy,
		learn,
	}
	/// <summary>
	/// The first four names and numbers match npcItem (0 to 3). The values from buyNoSpace (4) to
	/// buyHaveSkil (7) have no counterpart in npcItem.
	/// </summary>
	public enum npcItemConfirm{
		none,
		makeup,
		buy,
		learn,
		buyNoSpace,
		buyNoWipi,
		buy2Addition,
		buyHaveSkil,
	}
	/// <summary>
	/// Two values: none is 0 and mouse is 1.
	/// </summary>
	public enum talker{
		none,
		mouse,
	}
}
