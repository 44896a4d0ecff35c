/*
 * Builds the hero's worn equipment in the scene and recomputes the combat stats it gives. The
 * PutinHero methods equip during play: they remove the worn piece's object, write its icon back
 * into the touched inventory slot, then rebuild the new piece on the hero. The PutinStart methods
 * rebuild a stored loadout at game start, with no sound and no slot swap. Every mesh path loads a
 * prefab from Resources, re-binds each SkinnedMeshRenderer to the hero's own bones through
 * FindChildByName, and body items also set a texture on textureBody. equipSum then totals the nine
 * equipment names' stats with attributes and difficulty.
 */
using UnityEngine;
using SleekInventorySystem;

public partial class SleekInventory : MonoBehaviour, IInventoryPageGenerator
{
    #region PutinHero() Methods
    //PutinHero MEthods : 상점이나 내구도 UI의 캐릭터 모습을 업데이트 시킨다.
    bool GlovePutinHero(string s)
    {
        // Equips glove s during play and returns whether the glove slot was empty. The equip sound
        // plays first, before any check.
        GetItemSound(); //장착효과음

        // wasEmpty tells the caller whether anything was swapped out: true leaves the touched slot
        // alone, false means this method already wrote the old glove's icon into it.
        bool wasEmpty;
        //장갑을 이미 장착한 경우
        if (glove != "emptyGlove")
        {
            //기존의 장갑을 장착할 수 있도록 Destroy
            Destroy(GameObject.Find(glove).gameObject);
            // Finding the worn glove by its item name works only because the rebuild loop names
            // each new object after the prefab's skinned child, so that child must carry the
            // item's name. The old glove's icon then goes into the slot at touchSlotX/touchSlotY
            // on the active page, the slot the new glove came from, which turns the equip into a
            // swap.
            wasEmpty = false;
            (Pages[ActivePage] as ItemGridPage).SetSlotItem(touchSlotX, touchSlotY, new ImageAndNumberItem(Resources.Load("textureItem/" + glove, typeof(Texture2D)) as Texture2D, string.Empty));
        }
        else
        { //장착하고 있지 않았을 경우
            // Nothing was worn, so no icon is written back and the caller handles the touched
            // slot.
            wasEmpty = true;
        }

        // The name is stored before the prefab loads, so equipSum and the equipment buttons in
        // OnGUI read the new glove from here on.
        glove = s;
        // The prefab from Resources/cloth is only a source of meshes, bone names and materials;
        // the object actually worn is built in the loop below.
        gloveInst = (GameObject)Instantiate(Resources.Load("cloth/" + glove));
        // Object.Destroy takes effect only at the end of the frame, so the temporary instance can
        // still be read below and then disappears without leaving a copy in the scene.
        Destroy(gloveInst);
        // GetComponentsInChildren includes the root object, and one prefab may yield several
        // skinned pieces; each gets its own rebuilt object.
        SkinnedMeshRenderer[] smr = gloveInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            // gloveInst is reassigned for every piece, so after the loop it refers to the last
            // piece built.
            gloveInst = new GameObject(childMesh.gameObject.name);
            // Parenting to hero makes the piece move with the character.
            gloveInst.transform.parent = hero.transform;
            // A fresh SkinnedMeshRenderer is added rather than reusing the prefab's, since it has
            // to point at the hero's skeleton instead of the prefab's own bones.
            SkinnedMeshRenderer childBodySkin = gloveInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            // One entry per source bone, in the same order, so the mesh's bone weights keep
            // matching indices.
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                // Each bone is matched by name inside hero's hierarchy; a name absent there leaves
                // a null entry in the array.
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            // The mesh asset is shared with the prefab, not copied.
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            // After each piece, body material slot 2 gets textureHr/ plus the first five
            // characters of s, so an item named abcde7 loads textureHr/abcde; s therefore needs at
            // least five characters. The assignment repeats per piece with the same result.
            childBodySkin.materials = childMesh.materials;
            //Hand 아이템을 착용했을 때 해당하는 도트무늬 의상을
            //지금 착용하고 착용하지 않을 경우 원시인
            textureBody.renderer.materials[2].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
        }
        // The flag goes back to the caller as described at the start of the method.
        return wasEmpty;
    }

    /// <summary>
    /// Shoe counterpart of GlovePutinHero: the worn pair goes back into the touched slot, the new
    /// prefab is rebuilt on the hero's bones, and body material slot 3 takes the texture.
    /// </summary>
    bool ShoesPutinHero(string s)
    {
        GetItemSound(); //장착효과음

        bool wasEmpty;
        //신발을 이미 장착한 경우
        if (shoes != "emptyShoes")
        {
            //기존의 신발을 장착할 수 있도록 Destroy
            Destroy(GameObject.Find(shoes).gameObject);
            // The worn shoes are found by item name, so their prefab's skinned child must be named
            // after the item.
            wasEmpty = false;
            (Pages[ActivePage] as ItemGridPage).SetSlotItem(touchSlotX, touchSlotY, new ImageAndNumberItem(Resources.Load("textureItem/" + shoes, typeof(Texture2D)) as Texture2D, string.Empty));
        }
        else
        { //장착하고 있지 않았을 경우
            wasEmpty = true;
        }

        // Stored before loading, as in the glove path, so later stat sums see the new shoes.
        shoes = s;
        shoesInst = (GameObject)Instantiate(Resources.Load("cloth/" + shoes));
        // Deferred Destroy again: the instance stays readable until the end of the frame.
        Destroy(shoesInst);

        SkinnedMeshRenderer[] smr = shoesInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            shoesInst = new GameObject(childMesh.gameObject.name);
            shoesInst.transform.parent = hero.transform;
            // Only this path puts the rebuilt pieces on layer 8; ShoesPutinStart leaves them on
            // layer 0, the default for a new GameObject.
            shoesInst.layer = 8;
            SkinnedMeshRenderer childBodySkin = shoesInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                // Bones resolve by name in the hero's hierarchy, exactly as for gloves.
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            // After each piece, material slot 3 of textureBody is set from the first five
            // characters of s.
            childBodySkin.materials = childMesh.materials;
            //Foot 아이템을 착용했을 때 해당하는 도트무늬 의상을
            //지금 착용하고 착용하지 않을 경우 원시인
            textureBody.renderer.materials[3].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
        }
        return wasEmpty;
    }

    /// <summary>
    /// Weapon counterpart of the swap. Weapons load from Resources/weapon instead of cloth and
    /// change no body texture.
    /// </summary>
    bool WeaponPutinHero(string s)
    {
        GetItemSound(); //장착효과음

        bool wasEmpty;
        //무기를 이미 장착한 경우
        if (weapon != "emptyWeapon")
        {
            //기존의 무기를 장착할 수 있도록 Destroy
            Destroy(GameObject.Find(weapon).gameObject);
            // The previous weapon's icon returns to the touched slot.
            wasEmpty = false;
            (Pages[ActivePage] as ItemGridPage).SetSlotItem(touchSlotX, touchSlotY, new ImageAndNumberItem(Resources.Load("textureItem/" + weapon, typeof(Texture2D)) as Texture2D, string.Empty));
        }
        else
        { //장착하고 있지 않았을 경우
            wasEmpty = true;
        }

        // weapon is stored before the prefab is built, so equipSum reads the new name even if the
        // prefab holds no skinned piece.
        weapon = s;

        //처음에 캐릭터들이 나와서 키보드 말을 하는 장면이있는데,무기를 끼면 그 장면으로넘어간다.
        if (initiate == 21)
        {
            // Only while initiate is exactly 21 does equipping a weapon advance mouseTalk and
            // initiate by one. OnGUI draws its pointer for talk step 26 only while initiate is 21,
            // so this moves that step along; at any other value equipping leaves both counters
            // untouched.
            mouseTalk++;
            initiate++;
        }


        // Same deferred-Destroy source instance as the cloth items, taken from the weapon folder.
        weaponInst = (GameObject)Instantiate(Resources.Load("weapon/" + weapon));
        Destroy(weaponInst);
        SkinnedMeshRenderer[] smr = weaponInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            weaponInst = new GameObject(childMesh.gameObject.name);
            weaponInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = weaponInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }
        return wasEmpty;
    }

    /// <summary>
    /// Pendant counterpart: swap and rebuild as for the glove, without any body texture.
    /// </summary>
    bool PendantPutinHero(string s)
    {
        GetItemSound(); //장착효과음
        bool wasEmpty;
        //펜던트를 이미 장착한 경우
        if (pendant != "emptyPendant")
        {
            //기존의 펜던트를 장착할 수 있도록 Destroy
            Destroy(GameObject.Find(pendant).gameObject);
            // The old pendant's icon goes back to the touched slot.
            wasEmpty = false;
            (Pages[ActivePage] as ItemGridPage).SetSlotItem(touchSlotX, touchSlotY, new ImageAndNumberItem(Resources.Load("textureItem/" + pendant, typeof(Texture2D)) as Texture2D, string.Empty));
        }
        else
        { //장착하고 있지 않았을 경우
            wasEmpty = true;
        }

        // Stored first, as in the other equip methods.
        pendant = s;
        pendantInst = (GameObject)Instantiate(Resources.Load("cloth/" + pendant));
        Destroy(pendantInst);
        SkinnedMeshRenderer[] smr = pendantInst.GetComponentsInChildren<SkinnedMeshRenderer>();

        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            pendantInst = new GameObject(childMesh.gameObject.name);
            pendantInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = pendantInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }
        return wasEmpty;
    }
    //장착
    Transform FindChildByName(string childName, Transform root)
    {
        // Depth-first search that tests a node before its children and returns the first transform
        // named childName, root included; null when nothing in the subtree matches. With duplicate
        // names the one earliest in child order wins. Every call walks the hierarchy again, so
        // rebinding one mesh costs one walk per bone.
        if (root.name == childName)
        {

            return root.transform;
        }

        // Enumerating a Transform yields its direct children in order; the recursion covers deeper
        // levels.
        foreach (Transform child in root)
        {
            Transform found = FindChildByName(childName, child);
            // A null result only means this branch had no match, so the search goes on with the
            // next sibling.
            if (found != null)
            {
                return found;
            }
        }
        // Reached only when neither root nor any descendant matches.
        return null;
    }
    #endregion

    #region PutinStart() Methods
    //PutinStart Method : 게임 시작시 캐릭터 모습을 한번 업데이트 시켜준다.
    void HairPutinStart(string s)
    {
        // Rebuilds stored hair at game start. Unlike the other PutinStart methods it has no
        // empty-name check, so an empty value still loads Resources/cloth/ plus that name; the
        // unequip path in OnGUI calls it with emptyHair. None of the PutinStart methods removes an
        // existing object, so a second call adds another set of pieces.
        hair = s; //class안의 변수 SetItem메소드로 전달되는 string s : itemName 반영
        hairInst = (GameObject)Instantiate(Resources.Load("cloth/" + hair));
        // Deferred Destroy: the instance is read below and removed at the end of the frame.
        Destroy(hairInst);
        SkinnedMeshRenderer[] smr = hairInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            // Each skinned piece becomes a child of hero named after the prefab's child object.
            hairInst = new GameObject(childMesh.gameObject.name);
            hairInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = hairInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                // Bones resolve by name in hero's hierarchy through FindChildByName.
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }
    }

    /// <summary>
    /// Makeup is only a body texture: no mesh, material slot 4 of textureBody.
    /// </summary>
    void MakeupPutinStart(string s)
    {
        // The name is stored before the empty check, so equipSum can still look up the
        // placeholder.
        makeup = s;
        if (makeup == "emptyMakeup")
        {
            //읽어들인 Makeup 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        // s needs at least five characters for the texture path.
        textureBody.renderer.materials[4].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
    }
    /// <summary>
    /// Tatoo counterpart using body material slot 1.
    /// </summary>
    void TatooPutinStart(string s)
    {
        // Stored before the check, as for makeup.
        tatoo = s;
        if (tatoo == "emptyTatoo")
        {
            //읽어들인 Tatoo 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        textureBody.renderer.materials[1].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
    }


    /// <summary>
    /// Hats only add meshes; no body texture is changed.
    /// </summary>
    void HatPutinStart(string s)
    {
        hat = s;

        // An empty hat returns before any prefab is loaded, leaving hat set to the placeholder.
        if (hat == "emptyHat")
        {
            //읽어들인 hat 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        hatInst = (GameObject)Instantiate(Resources.Load("cloth/" + hat));
        Destroy(hatInst);
        SkinnedMeshRenderer[] smr = hatInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            hatInst = new GameObject(childMesh.gameObject.name);
            hatInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = hatInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }
    }


    /// <summary>
    /// Cloth builds meshes and then sets body material slot 0 once after the loop, unlike the
    /// PutinHero methods that set their slot per piece.
    /// </summary>
    void ClothPutinStart(string s)
    {
        cloth = s;

        // An empty cloth loads nothing and leaves material slot 0 as it is.
        if (cloth == "emptyCloth")
        {
            //읽어들인 Cloth 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        clothInst = (GameObject)Instantiate(Resources.Load("cloth/" + cloth));
        Destroy(clothInst);
        SkinnedMeshRenderer[] smr = clothInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            clothInst = new GameObject(childMesh.gameObject.name);
            clothInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = clothInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }

        // Same five-character texture rule as the equip path.
        textureBody.renderer.materials[0].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
    }

    /// <summary>
    /// Start-time glove: no sound, no removal of an old glove and no slot swap, unlike
    /// GlovePutinHero; material slot 2 is set once after the loop.
    /// </summary>
    void GlovePutinStart(string s)
    {
        glove = s;

        // An empty glove returns before any prefab or texture is loaded.
        if (glove == "emptyGlove")
        {
            //읽어들인 Glove 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        gloveInst = (GameObject)Instantiate(Resources.Load("cloth/" + glove));
        Destroy(gloveInst);
        SkinnedMeshRenderer[] smr = gloveInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            gloveInst = new GameObject(childMesh.gameObject.name);
            gloveInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = gloveInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }

        textureBody.renderer.materials[2].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
    }

    /// <summary>
    /// Start-time shoes; unlike ShoesPutinHero the rebuilt pieces stay on the default layer.
    /// </summary>
    void ShoesPutinStart(string s)
    {
        shoes = s;

        if (shoes == "emptyShoes")
        {
            //읽어들인 Shoes 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        shoesInst = (GameObject)Instantiate(Resources.Load("cloth/" + shoes));
        Destroy(shoesInst);
        SkinnedMeshRenderer[] smr = shoesInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            shoesInst = new GameObject(childMesh.gameObject.name);
            shoesInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = shoesInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }

        // Material slot 3 is set once, after all pieces.
        textureBody.renderer.materials[3].mainTexture = Resources.Load("textureHr/" + s.Substring(0, 5), typeof(Texture2D)) as Texture2D;
    }

    /// <summary>
    /// Start-time pendant; meshes only.
    /// </summary>
    void PendantPutinStart(string s)
    {
        pendant = s;
        if (pendant == "emptyPendant")
        {
            //읽어들인 Pendant 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        pendantInst = (GameObject)Instantiate(Resources.Load("cloth/" + pendant));
        Destroy(pendantInst);
        SkinnedMeshRenderer[] smr = pendantInst.GetComponentsInChildren<SkinnedMeshRenderer>();

        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            pendantInst = new GameObject(childMesh.gameObject.name);
            pendantInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = pendantInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }


    }

    /// <summary>
    /// Start-time weapon from Resources/weapon; unlike WeaponPutinHero it leaves initiate and
    /// mouseTalk alone.
    /// </summary>
    void WeaponPutinStart(string s)
    {
        weapon = s;

        if (weapon == "emptyWeapon")
        {
            //읽어들인 Weapon 정보가 없을 경우 이후 코드 실행 안함
            return;
        }

        weaponInst = (GameObject)Instantiate(Resources.Load("weapon/" + weapon));
        Destroy(weaponInst);
        SkinnedMeshRenderer[] smr = weaponInst.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer childMesh in smr)
        {
            weaponInst = new GameObject(childMesh.gameObject.name);
            weaponInst.transform.parent = hero.transform;
            SkinnedMeshRenderer childBodySkin = weaponInst.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;

            Transform[] childBones;
            childBones = new Transform[childMesh.bones.Length];

            for (int i = 0; i < childMesh.bones.Length; i++)
            {
                childBones[i] = FindChildByName(childMesh.bones[i].name, hero.transform);
            }

            childBodySkin.bones = childBones;
            childBodySkin.sharedMesh = childMesh.sharedMesh;
            childBodySkin.materials = childMesh.materials;
        }

    }
    #endregion


    /// <summary>
    /// Recomputes every derived stat from the nine equipment names plus strength, accuracy,
    /// activity and vitality, overwriting the earlier values; OnGUI calls it on every call while
    /// the inventory is open. Each name, placeholders included, is used as a key of item, so every
    /// placeholder needs an entry there, normally with zero stats. Skills are not part of the sums.
    /// </summary>
    public void equipSum()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset difficulty counts as 0.
        int difficulty = PlayerPrefs.GetInt("difficult"); //userPrefs에서 난이도 읽기
        // Attribute terms follow the item sums: damMin/damMax add strength*2; the second damage
        // pair adds accuracy*1.5 truncated (accuracy 5 adds 7); defense adds half strength and
        // half vitality, each truncated separately (5 and 5 add 2 + 2 = 4, not 5); movSpeed and
        // attSpeed start from 100; activity 10 adds 10 attSpeed, 3 movSpeed, 2 avoid and 3
        // critical.
        int baseHp;

        // Base hp by difficulty: 0 gives 14, 1 gives 4, any other value 1. Example: difficulty 1,
        // vitality 3 and items adding 5 hp give hp = 5 + 3 + 4 = 12.
        if (difficulty == 0) baseHp = 14;
        else if (difficulty == 1) baseHp = 4;
        else baseHp = 1;

        //총 hp
        hp = item[hair].hp + item[makeup].hp + item[tatoo].hp
                + item[pendant].hp + item[hat].hp + item[cloth].hp + item[glove].hp + item[shoes].hp
                + item[weapon].hp + vitality + baseHp;

        //1차 공격력 최소
        damMin = item[hair].damMin + item[makeup].damMin + item[tatoo].damMin
                    + item[pendant].damMin + item[hat].damMin + item[cloth].damMin + item[glove].damMin + item[shoes].damMin
                    + item[weapon].damMin + strength * 2;

        //1차 공격력 최대 
        damMax = item[hair].damMax + item[makeup].damMax + item[tatoo].damMax
                    + item[pendant].damMax + item[hat].damMax + item[cloth].damMax + item[glove].damMax + item[shoes].damMax
                    + item[weapon].damMax + strength * 2;

        //2차 공격력 최소
        damMin2 = item[hair].damMin2 + item[makeup].damMin2 + item[tatoo].damMin2
                    + item[pendant].damMin2 + item[hat].damMin2 + item[cloth].damMin2 + item[glove].damMin2 + item[shoes].damMin2
                    + item[weapon].damMin2 + (int)(accuracy * 1.5);

        //2차 공격력 최대 
        damMax2 = item[hair].damMax2 + item[makeup].damMax2 + item[tatoo].damMax2
                    + item[pendant].damMax2 + item[hat].damMax2 + item[cloth].damMax2 + item[glove].damMax2 + item[shoes].damMax2
                    + item[weapon].damMax2 + (int)(accuracy * 1.5);

        //1차 방어력
        defense = item[hair].defense + item[makeup].defense + item[tatoo].defense
                    + item[pendant].defense + item[hat].defense + item[cloth].defense + item[glove].defense + item[shoes].defense
                    + item[weapon].defense + (int)(strength * 0.5f) + (int)(vitality * 0.5f);

        //2차 방어력
        defense2 = item[hair].defense2 + item[makeup].defense2 + item[tatoo].defense2
                    + item[pendant].defense2 + item[hat].defense2 + item[cloth].defense2 + item[glove].defense2 + item[shoes].defense2
                    + item[weapon].defense2 + (int)(accuracy * 0.5f) + (int)(vitality * 0.5f);

        //이동 속도
        movSpeed = item[hair].movSpeed + item[makeup].movSpeed + item[tatoo].movSpeed
                    + item[pendant].movSpeed + item[hat].movSpeed + item[cloth].movSpeed + item[glove].movSpeed + item[shoes].movSpeed
                    + item[weapon].movSpeed + (int)(activity * 0.3f) + 100;

        //공격 속도
        attSpeed = item[hair].attSpeed + item[makeup].attSpeed + item[tatoo].attSpeed
                    + item[pendant].attSpeed + item[hat].attSpeed + item[cloth].attSpeed + item[glove].attSpeed + item[shoes].attSpeed
                    + item[weapon].attSpeed + activity + 100;

        //회피율
        avoid = item[hair].avoid + item[makeup].avoid + item[tatoo].avoid
                    + item[pendant].avoid + item[hat].avoid + item[cloth].avoid + item[glove].avoid + item[shoes].avoid
                    + item[weapon].avoid + (int)(activity * 0.2f);

        //크리티컬
        critical = item[hair].critical + item[makeup].critical + item[tatoo].critical
                    + item[pendant].critical + item[hat].critical + item[cloth].critical + item[glove].critical + item[shoes].critical
                    + item[weapon].critical + (int)(activity * 0.3f);
        #region 세트아이템 시스템
        // Set bonus: all eight non-weapon slots must share the same two-letter name prefix and the
        // weapon's first four characters must equal one fixed code. Branches are tried in order
        // and the first match adds its bonus on top of the sums above. Every equipped name,
        // placeholders included, needs at least two characters, and the weapon name four, for
        // these Substring calls.
        if (item[hair].itemName.Substring(0, 2) == "wi" && item[makeup].itemName.Substring(0, 2) == "wi" && item[tatoo].itemName.Substring(0, 2) == "wi" &&
            item[pendant].itemName.Substring(0, 2) == "wi" && item[hat].itemName.Substring(0, 2) == "wi" && item[cloth].itemName.Substring(0, 2) == "wi" &&
            item[glove].itemName.Substring(0, 2) == "wi" && item[shoes].itemName.Substring(0, 2) == "wi" && item[weapon].itemName.Substring(0, 4) == "stf1")
        {
            // The English set name is a literal; the Korean and Japanese names come from entry 96
            // of the inform arrays, and each later branch uses the next entry, up to 101.
            fullsetEng = "Graiai the Wicked Witch";
            fullsetKor = itemInformKor[96];
            fullsetJpn = itemInformJpn[96];
            // This set adds 90 to both second-damage bounds and 50 to defense2.
            damMin2 = damMin2 + 90;
            damMax2 = damMax2 + 90;
            defense2 = defense2 + 50;
        }
        else if (item[hair].itemName.Substring(0, 2) == "al" && item[makeup].itemName.Substring(0, 2) == "al" && item[tatoo].itemName.Substring(0, 2) == "al" &&
            item[pendant].itemName.Substring(0, 2) == "al" && item[hat].itemName.Substring(0, 2) == "al" && item[cloth].itemName.Substring(0, 2) == "al" &&
            item[glove].itemName.Substring(0, 2) == "al" && item[shoes].itemName.Substring(0, 2) == "al" && item[weapon].itemName.Substring(0, 4) == "ham3")
        {
            fullsetEng = "Alice in Wonderland";
            fullsetKor = itemInformKor[97];
            fullsetJpn = itemInformJpn[97];
            // Here the bonus goes to both first-damage bounds, 100 each, plus 50 defense2.
            damMin = damMin + 100;
            damMax = damMax + 100;
            defense2 = defense2 + 50;
        }
        else if (item[hair].itemName.Substring(0, 2) == "an" && item[makeup].itemName.Substring(0, 2) == "an" && item[tatoo].itemName.Substring(0, 2) == "an" &&
            item[pendant].itemName.Substring(0, 2) == "an" && item[hat].itemName.Substring(0, 2) == "an" && item[cloth].itemName.Substring(0, 2) == "an" &&
            item[glove].itemName.Substring(0, 2) == "an" && item[shoes].itemName.Substring(0, 2) == "an" && item[weapon].itemName.Substring(0, 4) == "gun1")
        {
            fullsetEng = "Cupid's bow with Love arrows";
            fullsetKor = itemInformKor[98];
            fullsetJpn = itemInformJpn[98];
            // This branch also adds 50 to movSpeed, on top of its base 100.
            damMin2 = damMin2 + 90;
            damMax2 = damMax2 + 90;
            movSpeed = movSpeed + 50;
        }
        else if (item[hair].itemName.Substring(0, 2) == "bu" && item[makeup].itemName.Substring(0, 2) == "bu" && item[tatoo].itemName.Substring(0, 2) == "bu" &&
            item[pendant].itemName.Substring(0, 2) == "bu" && item[hat].itemName.Substring(0, 2) == "bu" && item[cloth].itemName.Substring(0, 2) == "bu" &&
            item[glove].itemName.Substring(0, 2) == "bu" && item[shoes].itemName.Substring(0, 2) == "bu" && item[weapon].itemName.Substring(0, 4) == "gun6")
        {
            fullsetEng = "Bunny girl in the Playboy Club";
            fullsetKor = itemInformKor[99];
            fullsetJpn = itemInformJpn[99];
            // This branch raises critical by 30 along with a smaller second-damage bonus.
            damMin2 = damMin2 + 30;
            damMax2 = damMax2 + 30;
            critical = critical + 30;
        }
        else if (item[hair].itemName.Substring(0, 2) == "de" && item[makeup].itemName.Substring(0, 2) == "de" && item[tatoo].itemName.Substring(0, 2) == "de" &&
            item[pendant].itemName.Substring(0, 2) == "de" && item[hat].itemName.Substring(0, 2) == "de" && item[cloth].itemName.Substring(0, 2) == "de" &&
            item[glove].itemName.Substring(0, 2) == "de" && item[shoes].itemName.Substring(0, 2) == "de" && item[weapon].itemName.Substring(0, 4) == "ham7")
        {
            fullsetEng = "Succubus. Hell Bent";
            fullsetKor = itemInformKor[100];
            fullsetJpn = itemInformJpn[100];
            // First damage +50 and avoid +10 for this set.
            damMin = damMin + 50;
            damMax = damMax + 50;
            avoid = avoid + 10;
        }
        else if (item[hair].itemName.Substring(0, 2) == "ni" && item[makeup].itemName.Substring(0, 2) == "ni" && item[tatoo].itemName.Substring(0, 2) == "ni" &&
            item[pendant].itemName.Substring(0, 2) == "ni" && item[hat].itemName.Substring(0, 2) == "ni" && item[cloth].itemName.Substring(0, 2) == "ni" &&
            item[glove].itemName.Substring(0, 2) == "ni" && item[shoes].itemName.Substring(0, 2) == "ni" && item[weapon].itemName.Substring(0, 4) == "swd4")
        {
            fullsetEng = "Joan of Arc the patron Saint";
            fullsetKor = itemInformKor[101];
            fullsetJpn = itemInformJpn[101];
            // First damage +80 and defense +50 for the last set.
            damMin = damMin + 80;
            damMax = damMax + 80;
            defense = defense + 50;
        }
        else
            fullsetEng = fullsetKor = fullsetJpn = string.Empty;

        #endregion

        // hpInField is only lowered here, never raised: removing a +4 hp item from hp 20 with
        // hpInField 19 gives hp 16 and cuts hpInField to 16, while gaining hp leaves hpInField as
        // it was.
        if (hp < hpInField) hpInField = hp;

    }
}
