/*
 * Moves items between NPC shops, the inventory pages and the hero. Each path looks the item up in
 * item by name, picks a page from its type, and writes an ImageAndNumberItem whose icon is loaded
 * from "textureItem/" plus that name. Because the icon's name is later read back as the key into
 * item, it must match the item's name. Buying runs BuyAndEnoughWipi, BuyAndNoAddition and
 * BuySkilAndNohave in that order on shared fields such as wipi, selectNpcItemString and the box
 * strings. Equipping puts the worn item's icon into the touched slot and rebuilds the new piece on
 * hero. The counter initiate advances at fixed values along the way.
 */
using SleekInventorySystem;
using UnityEngine;

public partial class SleekInventory : MonoBehaviour, IInventoryPageGenerator
{

    /// <summary>
    /// Puts the item named s into the first free slot of the page its type picks. It returns true
    /// when the item was placed, and false when no free slot came back. The lookup item[s] runs
    /// before anything else, so s must have an entry there.
    /// </summary>
    public bool ChestItemGet( string s )
    {

        // The pages by type are: cloth, glove, hat and shoes to 0, weapon to 1, skill to 2, and
        // pendant, hair, makeup and tatoo to 3. For example, a glove sets ActivePage to 0 before
        // the free slot is searched.
        switch ( item[s].type )
        {

        case itemType.cloth:
            ActivePage = 0;
            break;

        case itemType.glove:
            ActivePage = 0;
            break;

        case itemType.hat:
            ActivePage = 0;
            break;

        case itemType.shoes:
            ActivePage= 0;
            break;

        case itemType.weapon:
            ActivePage = 1;
            break;

        case itemType.skill:
            ActivePage = 2;
            break;

        case itemType.pendant:
            ActivePage = 3;
            break;

        case itemType.hair:
            ActivePage = 3;
            break;

        case itemType.makeup:
            ActivePage = 3;
            break;

        case itemType.tatoo:
            ActivePage = 3;
            break;

        // Any other type leaves ActivePage at its previous value, so the item lands on whichever
        // page was last chosen.
        default:
            break;
        }

        // The slot comes back as its base type and is cast to InventorySlot. A null result,
        // whether from a full page or from a slot of another type, makes the method report false.
        var freeSpace = Pages[ActivePage].GetFirstFreeInventorySlot() as InventorySlot;
        if ( freeSpace != null )
        {
            ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( freeSpace.SlotId.GridIdX, freeSpace.SlotId.GridIdY, new ImageAndNumberItem( Resources.Load( "textureItem/" + s, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
            // The counter only moves when it sits at 18, so picking up an item turns 18 into 19
            // and leaves every other value alone.
            if ( initiate == 18 ) initiate++;
            return true;
        }
        else return false;

    }

    /// <summary>
    /// With stop true, this clears the bag and NPC item selections and sets guiBtAction.gameStop.
    /// With false, it also clears the selected NPC, clears gameStop and tells BtAction to carry on.
    /// The talker is reset unless initiate is 13 or 22.
    /// </summary>
    public void GameStop( bool stop )
    {
        if ( stop )
        {
            selectBagItem = bagItem.none;
            selectBagItemConfirm = bagItemConfirm.none;
            selectNpcItem = npcItem.none;
            selectNpcItemConfirm = npcItemConfirm.none;
            guiBtAction.gameStop = true;
        }
        else
        {
            // At 13 or 22 the counter moves on by one (13 becomes 14), and the scene's camAction
            // is turned with Angle. In that case selectTalker keeps its value.
            if ( initiate == 13 || initiate == 22 )
            {
                initiate++;
                _cam = ( camAction ) FindObjectOfType( typeof( camAction ) );
                _cam.Angle();
            }
            else
            {
                selectTalker = talker.none;
            }
            selectBagItem = bagItem.none;
            selectBagItemConfirm = bagItemConfirm.none;

            selectNpc = npc.none;
            selectNpcItem = npcItem.none;
            selectNpcItemConfirm = npcItemConfirm.none;

            guiBtAction.gameStop = false;
            // GameObject.Find returns null when nothing sits at that path, and SendMessage on that
            // null throws.
            GameObject.Find( "Player/Controls/BtAction" ).SendMessage( "GameStop", false );
        }
    }


    /// <summary>
    /// Buys the NPC item named selectNpcItemString. The checks run in this order: a free slot, then
    /// enough money, then no addition needed, then the skill not already owned. The money is
    /// deducted as soon as it suffices, and the first failed check sets selectNpcItemConfirm to its
    /// reason and stops.
    /// </summary>
    private void BuyAndPutInFirstFreeInventorySlot()
    {

        // This is the same type-to-page choice as in ChestItemGet. It also fixes the page that the
        // skill check and the slot write below use.
        switch ( item[selectNpcItemString].type )
        {

        case itemType.cloth:
            ActivePage = 0;
            break;

        case itemType.glove:
            ActivePage = 0;
            break;

        case itemType.hat:
            ActivePage = 0;
            break;

        case itemType.shoes:
            ActivePage= 0;
            break;

        case itemType.weapon:
            ActivePage = 1;
            break;

        case itemType.skill:
            ActivePage = 2;
            break;

        case itemType.pendant:
            ActivePage = 3;
            break;

        case itemType.hair:
            ActivePage = 3;
            break;

        case itemType.makeup:
            ActivePage = 3;
            break;

        case itemType.tatoo:
            ActivePage = 3;
            break;

        default:
            break;
        }

        var freeSpace = Pages[ActivePage].GetFirstFreeInventorySlot() as InventorySlot;
        // For example, with wipi 100, price 30, no addition and a skill not yet owned, the
        // purchase ends with wipi 70. The item is then on the page and gone from the NPC's list,
        // and both selections are reset.
        if ( freeSpace != null )
        {
            if ( BuyAndEnoughWipi() )
            {
                if ( BuyAndNoAddition() )
                {
                    if ( BuySkilAndNohave() )
                    {
                        ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( freeSpace.SlotId.GridIdX, freeSpace.SlotId.GridIdY, new ImageAndNumberItem( Resources.Load( "textureItem/" + selectNpcItemString, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
                        BuyAndRemoveNpcItem();
                        selectNpcItemConfirm = npcItemConfirm.none;
                        selectNpcItem = npcItem.none;
                        GetCoinSound();
                    }
                    else
                    {
                        wipi += item[selectNpcItemString].price;    // already owned: BuyAndEnoughWipi took the price, give it back
                        selectNpcItemConfirm = npcItemConfirm.buyHaveSkil;
                    }
                }
                else
                {
                    // An item whose addition1 is set is not placed here. The price that
                    // BuyAndEnoughWipi took stays deducted, and the confirm state becomes
                    // buy2Addition.
                    selectNpcItemConfirm = npcItemConfirm.buy2Addition;
                    GetCoinBig();
                }
            }
            else
            {
                selectNpcItemConfirm = npcItemConfirm.buyNoWipi;
            }
        }
        else
        {
            selectNpcItemConfirm = npcItemConfirm.buyNoSpace;
        }
    }


    /// <summary>
    /// Places the selected NPC item in the first free slot of the current ActivePage without
    /// checking money or space. It then clears the selections and removes the item from the NPC's
    /// list. A null freeSpace makes the SlotId access throw, so a free slot must exist before this
    /// is called.
    /// </summary>
    private void AdditionAndPutInFirstFreeInventorySlot()
    {
        var freeSpace = Pages[ActivePage].GetFirstFreeInventorySlot() as InventorySlot;
        ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( freeSpace.SlotId.GridIdX, freeSpace.SlotId.GridIdY, new ImageAndNumberItem( Resources.Load( "textureItem/" + selectNpcItemString, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        selectNpcItemConfirm = npcItemConfirm.none;
        selectNpcItem = npcItem.none;
        BuyAndRemoveNpcItem();
    }


    /// <summary>
    /// Puts the names held in box1string and box2string back into free slots of ActivePage,
    /// skipping any box that holds "empty". Box 2 is handled after box 1 and asks for the first
    /// free slot again, after box 1 has already taken one. Neither box string is reset here.
    /// </summary>
    private void NoAdditionAndPutInFirstFreeInventorySlot()
    {
        var freeSpace = Pages[ActivePage].GetFirstFreeInventorySlot() as InventorySlot;
        if ( box1string != "empty" )
        {
            ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( freeSpace.SlotId.GridIdX, freeSpace.SlotId.GridIdY, new ImageAndNumberItem( Resources.Load( "textureItem/" + box1string, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        }
        NoAdditionAndPutInFirstFreeInventorySlot2();
    }

    private void NoAdditionAndPutInFirstFreeInventorySlot2()
    {
        var freeSpace = Pages[ActivePage].GetFirstFreeInventorySlot() as InventorySlot;
        if ( box2string != "empty" )
        {
            ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( freeSpace.SlotId.GridIdX, freeSpace.SlotId.GridIdY, new ImageAndNumberItem( Resources.Load( "textureItem/" + box2string, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        }
    }

    /// <summary>
    /// Removes the bought name from the stock list of whichever NPC selectNpc names. Each npc value
    /// maps to the list with the same name. npc.none, or any value not listed here, removes
    /// nothing.
    /// </summary>
    private void BuyAndRemoveNpcItem()
    {

        if ( selectNpc == npc.goblWizard )
        {
            goblWizard.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.goblSkill )
        {
            goblSkill.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.goblSmith )
        {
            goblSmith.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.goblRevolver )
        {
            goblRevolver.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.karonWep )
        {
            karonWep.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.karonSkil )
        {
            karonSkil.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.karonMak )
        {
            karonMak.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.karonClo )
        {
            karonClo.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.karonCom )
        {
            karonCom.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.CristalWep )
        {
            CristalWep.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.CristalSkil )
        {
            CristalSkil.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.CristalMak )
        {
            CristalMak.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.CristalClo )
        {
            CristalClo.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.CristalCom )
        {
            CristalCom.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.holyWep )
        {
            holyWep.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.holySkil )
        {
            holySkil.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.holyMak )
        {
            holyMak.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.holyClo )
        {
            holyClo.Remove( selectNpcItemString );
        }

        else if ( selectNpc == npc.holyCom )
        {
            holyCom.Remove( selectNpcItemString );
        }

    }


    /// <summary>
    /// This check has a side effect: when wipi covers the price, it is reduced at once. For
    /// example, wipi 50 with price 50 leaves 0 and returns true, while 49 changes nothing and
    /// returns false. A caller whose later check fails must hand the price back, as the skill
    /// refund does.
    /// </summary>
    private bool BuyAndEnoughWipi()
    {
        if ( wipi >= item[selectNpcItemString].price )
        {
            wipi -= item[selectNpcItemString].price;
            return true;
        }
        else return false;
    }


    /// <summary>
    /// Returns true for any item that is not a skill. For a skill, it compares characters 4 to 7 of
    /// the name with the same span of each icon name at grid IDs 0–4, 10–14, 20–24, 30–34 and 40–44
    /// on ActivePage, and of skill1string, skill2string and skill3string. Any match gives false. A
    /// name shorter than eight characters makes Substring throw.
    /// </summary>
    private bool BuySkilAndNohave()
    {
        if ( item[selectNpcItemString].type != itemType.skill ) return true;
        // For example, a name "abcdWXYZ9" yields the id "WXYZ", and any icon or skill string whose
        // characters 4 to 7 read "WXYZ" counts as owned.
        string id = selectNpcItemString.Substring( 4, 4 );
        bool noHave = true;
        // The IDs are checked column by column: 0, 10, 20, 30, 40, then 1, 11 and so on. Each
        // non-null item found is stored in the shared CurrentlyInventoryItem field, so after the
        // scan that field holds the last item examined.
        if ( Pages[ActivePage].GetDraggableItemBelowID( 0 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 0 );
            // The as-cast gives null for an item that is not an ImageAndNumberItem, and reading
            // Icon on that null throws.
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 10 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 10 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 20 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 20 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 30 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 30 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 40 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 40 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }

        if ( Pages[ActivePage].GetDraggableItemBelowID( 1 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 1 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 11 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 11 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 21 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 21 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 31 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 31 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 41 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 41 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }

        if ( Pages[ActivePage].GetDraggableItemBelowID( 2 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 2 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 12 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 12 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 22 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 22 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 32 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 32 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 42 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 42 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }

        if ( Pages[ActivePage].GetDraggableItemBelowID( 3 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 3 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 13 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 13 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 23 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 23 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 33 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 33 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 43 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 43 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }

        if ( Pages[ActivePage].GetDraggableItemBelowID( 4 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 4 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 14 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 14 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 24 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 24 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 34 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 34 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }
        if ( Pages[ActivePage].GetDraggableItemBelowID( 44 ) != null )
        {
            CurrentlyInventoryItem = Pages[ActivePage].GetDraggableItemBelowID( 44 );
            if ( ( ( CurrentlyInventoryItem as ImageAndNumberItem ).Icon ).name.Substring( 4, 4 ) == id )
            {
                noHave = false;
            }
        }

        // All three equipped skill names are compared as well, so a skill held in any of them
        // counts as owned. Each of these strings needs at least eight characters.
        if ( skill1string.Substring( 4, 4 ) == id )
        {
            noHave = false;
        }

        if ( skill2string.Substring( 4, 4 ) == id )
        {
            noHave = false;
        }

        if ( skill3string.Substring( 4, 4 ) == id )
        {
            noHave = false;
        }

        // Every check runs even after a match, and the result only records whether any one
        // matched.
        return noHave;
    }


    /// <summary>
    /// Returns true only when addition1 equals the empty string. addition2 is not consulted, and a
    /// null addition1 counts as needing an addition.
    /// </summary>
    private bool BuyAndNoAddition()
    {
        if ( item[selectNpcItemString].addition1 == string.Empty ) return true;
        else return false;
    }


    /// <summary>
    /// Handles an item dropped on the hero. A skill only sets the bag confirm to skill and returns
    /// true. Each wearable type sets clickEquip and returns its PutinHero result, which is true
    /// when that slot was empty before. A type that no branch names returns false.
    /// </summary>
    private bool ItemDroppOnHero( AbstractDraggableItem draggableItem )
    {
        var name = ( ( draggableItem as ImageAndNumberItem ).Icon ).name;
        if ( item[name].type == itemType.skill )
        {
            selectBagItemConfirm = bagItemConfirm.skill;
            return true;
        }
        else
        {

            if ( item[name].type == itemType.hat )
            {
                selectBagItem = bagItem.clickEquip;
                return HatPutinHero( name );
            }

            else if ( item[name].type == itemType.cloth )
            {
                selectBagItem = bagItem.clickEquip;
                return ClothPutinHero( name );
            }

            else if ( item[name].type == itemType.glove )
            {
                selectBagItem = bagItem.clickEquip;
                return GlovePutinHero( name );
            }

            else if ( item[name].type == itemType.shoes )
            {
                selectBagItem = bagItem.clickEquip;
                return ShoesPutinHero( name );
            }
            else if ( item[name].type == itemType.pendant )
            {
                selectBagItem = bagItem.clickEquip;
                return PendantPutinHero( name );
            }
            else if ( item[name].type == itemType.weapon )
            {
                selectBagItem = bagItem.clickEquip;
                return WeaponPutinHero( name );
            }
            else if ( item[name].type == itemType.hair )
            {
                selectBagItem = bagItem.clickEquip;
                return HairPutinHero( name );
            }
            else if ( item[name].type == itemType.makeup )
            {
                selectBagItem = bagItem.clickEquip;
                return MakeupPutinHero( name );
            }
            else if ( item[name].type == itemType.tatoo )
            {
                selectBagItem = bagItem.clickEquip;
                return TatooPutinHero( name );
            }
        }
        return false;

    }


    /// <summary>
    /// Accepts a dropped item into the two addition boxes of the selected NPC item. Each accept
    /// sets putin and returns true, and each refusal sets noPutin and returns false. A name
    /// matching addition1 goes to box1 first.
    /// </summary>
    private bool ItemDroppOnBox1( AbstractDraggableItem draggableItem )
    {
        if ( ( ( draggableItem as ImageAndNumberItem ).Icon ).name == item[selectNpcItemString].addition1 )
        {
            if ( box1string != "empty" )
            {
                // Box2 takes a second copy of addition1 only when box2 is still "empty" and
                // addition1 equals addition2. For example, with both additions "X", dropping X
                // three times fills box1, then box2, then is refused.
                if ( box2string == "empty" && ( ( draggableItem as ImageAndNumberItem ).Icon ).name == item[selectNpcItemString].addition1 && item[selectNpcItemString].addition1 == item[selectNpcItemString].addition2 )
                {
                    selectBagItem = bagItem.putin;
                    box2string = ( ( draggableItem as ImageAndNumberItem ).Icon ).name;
                    return true;
                }

                else
                {
                    selectBagItem = bagItem.noPutin;
                    return false;
                }
            }
            selectBagItem = bagItem.putin;
            box1string = ( ( draggableItem as ImageAndNumberItem ).Icon ).name;
            return true;
        }
        else if ( ( ( draggableItem as ImageAndNumberItem ).Icon ).name == item[selectNpcItemString].addition2 )
        {
            // This branch is reached only by a name that equals addition2 but not addition1, and
            // it fills box2 when box2 is still "empty".
            if ( box2string != "empty" )
            {
                selectBagItem = bagItem.noPutin;
                return false;
            }
            else
            {
                selectBagItem = bagItem.putin;
                box2string = ( ( draggableItem as ImageAndNumberItem ).Icon ).name;
                return true;
            }
        }
        else
        {
            selectBagItem = bagItem.noPutin;
            return false;
        }
    }


    /// <summary>
    /// Swaps the worn hair for s and returns true when the old hair was "emptyHair". The old hair's
    /// icon goes into the touched slot (touchSlotX, touchSlotY), and the prefab "cloth/"+s is
    /// rebuilt on the hero.
    /// </summary>
    private bool HairPutinHero( string s )
    {
        GetItemSound();
        bool wasEmpty;
        if ( hair != "emptyHair" )
        {
            wasEmpty = false;
        }
        else
        {
            wasEmpty = true;
        }
        // The destroy and the icon write run even for "emptyHair", so GameObject.Find must return
        // an object with the current hair name; otherwise the .gameObject access throws.
        Destroy( GameObject.Find( hair ).gameObject );
        ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( touchSlotX, touchSlotY, new ImageAndNumberItem( Resources.Load( "textureItem/" + hair, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        hair = s;

        //GO DRESS
        GameObject dressObject   = ( GameObject ) Instantiate( Resources.Load( "cloth/" + hair ) );
        // hairInst briefly holds the prefab instance so that its renderers can be read. Unity
        // defers Destroy until after the current update, so the components are still there in the
        // loop below.
        hairInst = dressObject;

        //Destroy Required before Render
        Destroy( dressObject );

        //Get Component, parenting and add component
        SkinnedMeshRenderer[] rComponent = hairInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        // Each SkinnedMeshRenderer of the prefab becomes a new GameObject, with the same name,
        // under hero. Its renderer uses the prefab's mesh and materials, but its bones are the
        // hero's own bones, matched by name.
        foreach ( SkinnedMeshRenderer rc in rComponent )
        {
            //we need the same name of the object
            //we create that structure just for mirroring
            hairInst   = new GameObject( rc.gameObject.name );

            //generate dress parenting
            hairInst.transform.parent = hero.transform;
            var newRenderer   = hairInst.AddComponent( typeof( SkinnedMeshRenderer ) ) as SkinnedMeshRenderer;
            Transform[] boneMapping   = new Transform[rc.bones.Length];

            // The array keeps the order of rc.bones, because the mesh's bone weights index into it
            // by position.
            for ( int b = 0; b < rc.bones.Length; b++ ) boneMapping[b]   = FindChildByName( rc.bones[b].name , hero.transform );

            newRenderer.bones   = boneMapping;
            newRenderer.sharedMesh  = rc.sharedMesh;
            // hairInst is overwritten on every pass, so with several renderers the field ends up
            // holding only the last object built.
            newRenderer.materials  = rc.materials;
        }
        return wasEmpty;

    }


    /// <summary>
    /// Makeup has no mesh. The old makeup's icon goes back to the touched slot, even when it is
    /// "emptyMakeup", and material 4 of textureBody is given a new texture. The method returns true
    /// when the old value was "emptyMakeup".
    /// </summary>
    private bool MakeupPutinHero( string s )
    {
        GetItemSound();
        bool wasEmpty;
        if ( makeup != "emptyMakeup" )
        {
            wasEmpty = false;
        }
        else
        {
            wasEmpty = true;
        }
        ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( touchSlotX, touchSlotY, new ImageAndNumberItem( Resources.Load( "textureItem/" + makeup, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        makeup = s;
        // The texture path is "textureHr/" plus the first five characters of s, so "abcde12" loads
        // "textureHr/abcde". A name shorter than five characters makes Substring throw.
        textureBody.renderer.materials[4].mainTexture = Resources.Load( "textureHr/" + s.Substring( 0, 5 ), typeof( Texture2D ) ) as Texture2D;
        return wasEmpty;

    }


    /// <summary>
    /// Works like makeup, but the tatoo texture goes into material 1 of textureBody. The method
    /// returns true when the old value was "emptyTatoo".
    /// </summary>
    private bool TatooPutinHero( string s )
    {
        GetItemSound();
        bool wasEmpty;
        if ( tatoo != "emptyTatoo" )
        {
            wasEmpty = false;
        }
        else
        {
            wasEmpty = true;
        }
        ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( touchSlotX, touchSlotY, new ImageAndNumberItem( Resources.Load( "textureItem/" + tatoo, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        tatoo = s;
        textureBody.renderer.materials[1].mainTexture = Resources.Load( "textureHr/" + s.Substring( 0, 5 ), typeof( Texture2D ) ) as Texture2D;
        return wasEmpty;

    }


    /// <summary>
    /// Only a real previous hat is destroyed and has its icon written to the touched slot. With
    /// "emptyHat", that slot is not written and true is returned. The new hat is then rebuilt on
    /// the hero the same way as hair.
    /// </summary>
    private bool HatPutinHero( string s )
    {
        GetItemSound();
        bool wasEmpty;
        if ( hat != "emptyHat" )
        {
            Destroy( GameObject.Find( hat ).gameObject );
            wasEmpty = false;
            ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( touchSlotX, touchSlotY, new ImageAndNumberItem( Resources.Load( "textureItem/" + hat, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        }
        else
        {
            wasEmpty = true;
        }
        hat = s;

        //GO DRESS
        GameObject dressObject   = ( GameObject ) Instantiate( Resources.Load( "cloth/" + hat ) );
        hatInst = dressObject;

        //Destroy Required before Render
        Destroy( dressObject );

        //Get Component, parenting and add component
        SkinnedMeshRenderer[] rComponent = hatInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach ( SkinnedMeshRenderer rc in rComponent )
        {
            //we need the same name of the object
            //we create that structure just for mirroring
            hatInst   = new GameObject( rc.gameObject.name );

            //generate dress parenting
            hatInst.transform.parent = hero.transform;
            var newRenderer   = hatInst.AddComponent( typeof( SkinnedMeshRenderer ) ) as SkinnedMeshRenderer;
            Transform[] boneMapping   = new Transform[rc.bones.Length];

            for ( int b = 0; b < rc.bones.Length; b++ ) boneMapping[b]   = FindChildByName( rc.bones[b].name , hero.transform );

            newRenderer.bones   = boneMapping;
            newRenderer.sharedMesh  = rc.sharedMesh;
            newRenderer.materials  = rc.materials;
        }
        return wasEmpty;

    }


    /// <summary>
    /// Works like the hat path: a real previous cloth is destroyed and its icon returned to the
    /// touched slot. It then also moves the counter and sets the body texture in material 0.
    /// </summary>
    private bool ClothPutinHero( string s )
    {
        GetItemSound();
        bool wasEmpty;
        if ( cloth != "emptyCloth" )
        {
            Destroy( GameObject.Find( cloth ).gameObject );
            wasEmpty = false;
            ( Pages[ActivePage] as ItemGridPage ).SetSlotItem( touchSlotX, touchSlotY, new ImageAndNumberItem( Resources.Load( "textureItem/" + cloth, typeof( Texture2D ) ) as Texture2D, string.Empty ) );
        }
        else
        {
            wasEmpty = true;
        }
        cloth = s;
        // At 12, wearing cloth moves initiate to 13 and raises mouseTalk by one. GameStop(false)
        // then treats 13 as its own case.
        if ( initiate == 12 )
        {
            mouseTalk++;
            initiate++;
        }

        //GO DRESS
        GameObject dressObject   = ( GameObject ) Instantiate( Resources.Load( "cloth/" + cloth ) );
        clothInst = dressObject;

        //Destroy Required before Render
        Destroy( dressObject );

        //Get Component, parenting and add component
        SkinnedMeshRenderer[] rComponent = clothInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach ( SkinnedMeshRenderer rc in rComponent )
        {
            //we need the same name of the object
            //we create that structure just for mirroring
            clothInst   = new GameObject( rc.gameObject.name );

            //generate dress parenting
            clothInst.transform.parent = hero.transform;
            var newRenderer   = clothInst.AddComponent( typeof( SkinnedMeshRenderer ) ) as SkinnedMeshRenderer;
            Transform[] boneMapping   = new Transform[rc.bones.Length];

            for ( int b = 0; b < rc.bones.Length; b++ ) boneMapping[b]   = FindChildByName( rc.bones[b].name , hero.transform );

            newRenderer.bones   = boneMapping;
            newRenderer.sharedMesh  = rc.sharedMesh;
            newRenderer.materials  = rc.materials;
            // This line sits inside the loop, so it runs once per renderer with the same texture,
            // and not at all if the prefab has no SkinnedMeshRenderer.
            textureBody.renderer.materials[0].mainTexture  = Resources.Load( "textureHr/" + s.Substring( 0, 5 ), typeof( Texture2D ) ) as Texture2D;
        }
        return wasEmpty;

    }
}
