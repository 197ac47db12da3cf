/*
 * Builds and tears down the shop overlays and the top labels for gold, suns and VIP, and takes
 * string messages sent in from native code to set the language, ids and version. Each Create
 * method makes sprites and text objects, gives them all layer 8, and either places them or parks
 * them far off screen. It records them in lists, and the matching Remove method destroys those
 * objects and clears the lists. The shop builders share the pink pop-in fields and the blackFade
 * sprite, which they switch on as a backdrop. Several handlers also save what they receive to
 * PlayerPrefs.
 */
using System;
using UnityEngine;
using zUnity;

public partial class GameLogicStart : MonoBehaviour
{
    /// <summary>
    /// Builds the result card for a booster shop page from currentShoppingBooster, isGiftState,
    /// isEnglish and isOnline. The card has four sprites (close button, action button, icon and
    /// label back) and, for page 1, four texts: title, count, button caption and description. With
    /// createShopAtZero the card opens at full size in its final layout. Otherwise every piece is
    /// parked at x -9999 and starts at pinkAnimationBaseScale with alpha 0.
    /// </summary>
    private void CreateBoostersShopLabel(int page)
    {
        // Sets the pop-in state before the early branch below, so these flags are set even when no
        // card gets built.
        pinkIsAnimating = true;
        pinkIsAnimatingUp = true;
        pinkAnimationCurrentScale = pinkAnimationBaseScale;
        pinkAnimationCurrentAlpha = 0f;
        pinkIsAppearing = true;

        // While the rubies shop's sprites exist, nothing is built and currentShoppingBooster
        // becomes 0, which matches no ShoppingBoosters value because the enum starts at 1.
        if (shopSpritesList.Count > 0)
            currentShoppingBooster = 0;
        else
        {
            // Stretches the fade sprite over the visible width and camera height. Both sides use
            // the same bubblesSuperAnimationSpeed factor, and the width is also divided by
            // padTouchKoeff.
            blackFade.size = new Vector2(ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
            blackFade.gameObject.GetComponent<Renderer>().enabled = true;
            isBlackFading = true;
            isBlackFadingIn = true;
            // The depth is reset only when the fade is fully transparent, so a fade already on
            // screen keeps its current depth.
            if (blackFade.alpha <= 0)
                blackFade.depth = -900;
            blackFade.gameObject.layer = 8;

            // Opening in place skips the grow-in: scale 1 and alpha 1 with pinkIsAnimatingUp
            // false, instead of the base scale and alpha 0 set above.
            if (createShopAtZero)
            {
                pinkIsAnimating = true;
                pinkIsAnimatingUp = false;
                pinkIsAppearing = true;
                pinkAnimationCurrentScale = 1f;
                pinkAnimationCurrentAlpha = 1f;
            }
            // Stored as page plus one, so page 1 gives window 2. A page above 254 would wrap in
            // the byte cast.
            currentBoosterWindow = (byte)(page + 1);

	        OTSprite shopButtonCloseOT = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
	        shopButtonCloseOT._spriteContainer = SharkTextures;
            shopButtonCloseOT.frameName = "shopButtonClose";
            shopButtonCloseOT.depth = -996;
            // In place, the close button sits at the top right, inset by chLabelMaximumDY plus
            // half its own size, and then offset by 999 on y.
            if (createShopAtZero)
                shopButtonCloseOT.position = new Vector2(visibleScreenWidth / 2f - chLabelMaximumDY - shopButtonCloseOT.size.x / 2f, cameraHeight / 2f - chLabelMaximumDY - shopButtonCloseOT.size.y / 2f + 999f);
            else
                shopButtonCloseOT.position = new Vector2(-9999f, 0f);
            shopButtonCloseOT.gameObject.layer = 8;
		
	        OTSprite shopButtonOT = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
	        shopButtonOT._spriteContainer = SharkTextures;
            // The super sale gets its own button frame. The choice is made before the icon, so the
            // icon does not affect it.
            if (currentShoppingBooster == (int)ShoppingBoosters.SUPER_SALE)
                shopButtonOT.frameName = "superSaleButtonEng";
            else
                shopButtonOT.frameName = "shopButtonGreen";
            // The real size is taken after the frame is set, so it is the frame's own size and not
            // that of a blank sprite.
            shopButtonOT.realSizeX = shopButtonOT.size.x;
            shopButtonOT.realSizeY = shopButtonOT.size.y;
            shopButtonOT.depth = -996;
            if (createShopAtZero)
                shopButtonOT.position = new Vector2(0f, -130f);
            else
                shopButtonOT.position = new Vector2(-9999f, 0f);
            shopButtonOT.gameObject.layer = 8;

            // Picks the icon frame per booster. In gift state, RUBIES_10 and SUPER_SALE use the
            // rubies frame, and the other cases use the moves label. The HAMMER, BRUSH and DROP
            // icons do not depend on gift state.
            OTSprite iconOT = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
            switch (currentShoppingBooster)
            {
                case (int)ShoppingBoosters.HAMMER:
                    iconOT._spriteContainer = SharkTextures;
                    iconOT.frameName = "hammer";
                    break;
                case (int)ShoppingBoosters.BRUSH:
                    iconOT._spriteContainer = SharkTextures;
                    iconOT.frameName = "brush";
                    break;
                case (int)ShoppingBoosters.DROP:
                    iconOT._spriteContainer = SharkTextures;
                    iconOT.frameName = "bucket";
                    break;
                case (int)ShoppingBoosters.GIFT:
                    if (isGiftState)
                    {
                        iconOT._spriteContainer = SharkTextures;
                        iconOT.frameName = "bigMovesLabel";
                    }
                    else
                    {
                        iconOT._spriteContainer = SharkTextures;
                        iconOT.frameName = "bigMovesLabel";
                    }
                    break;
                case (int)ShoppingBoosters.RUBIES_10:
                    if (isGiftState)
                    {
                        iconOT._spriteContainer = SharkTextures;
                        iconOT.frameName = "rubies420";
                    }
                    else
                    {
                        iconOT._spriteContainer = SharkTextures;
                        iconOT.frameName = "bigMovesLabel";
                    }
                    break;
                case (int)ShoppingBoosters.SUPER_SALE:
                    if (isGiftState)
                    {
                        iconOT._spriteContainer = SharkTextures;
                        iconOT.frameName = "rubies420";
                    }
                    else
                    {
                        iconOT._spriteContainer = SharkTextures;
                        iconOT.frameName = "bigMovesLabel";
                    }
                    break;
            }  
            // The super sale shows no icon. The sprite is still created and positioned so the
            // four-sprite layout and list indexes stay the same.
            if (currentShoppingBooster == (int)ShoppingBoosters.SUPER_SALE)
                iconOT.gameObject.GetComponent<Renderer>().enabled = false;
            iconOT.depth = -996;
            if (createShopAtZero)
                iconOT.position = new Vector2(0f, 62f);
            else
                iconOT.position = new Vector2(-9999f, 0f);
            iconOT.gameObject.layer = 8;

            // The label back is one step nearer in depth (-995) than the other three sprites
            // (-996).
            OTSprite textOT = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
	        textOT._spriteContainer = SharkTextures;
            if (currentShoppingBooster == (int)ShoppingBoosters.SUPER_SALE)
                textOT.frameName = "superSaleLabel";
            else
                textOT.frameName = "shopLabelBack";
            textOT.depth = -995;
            if (createShopAtZero)
                textOT.position = new Vector2(0f, 0f);
            else
                textOT.position = new Vector2(-9999f, 0f);
            textOT.gameObject.layer = 8;


            // Only page 1 puts the four sprites into secondBoostersShopSpritesList and builds
            // texts. The sprite order is close, button, icon, label back.
            if (page == 1)
            {
                secondBoostersShopSpritesList.Add(shopButtonCloseOT);
                secondBoostersShopSpritesList.Add(shopButtonOT);
                secondBoostersShopSpritesList.Add(iconOT);
                secondBoostersShopSpritesList.Add(textOT);
                
                GameObject labelText;
                labelText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
                // Font size is the base size times padTouchKoeff and fontSizeMultiplier, cut to an
                // int. For example, 50 × 1.5 × 1.1 = 82.5 becomes 82.
                labelText.GetComponent<GUIText>().fontSize = (int)(50f * padTouchKoeff * fontSizeMultiplier);
                // The sizes list keeps the unscaled base size at the same index as its text
                // object. Both lists get one entry per text, in the order title, count, caption,
                // description.
                secondBoostersShopTextsSizesList.Add(50);
                if (createShopAtZero)
                    labelText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(160), -200f);
                else
                    labelText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                labelText.gameObject.layer = 8;
                labelText.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                if (isEnglish)
                {
                    switch (currentShoppingBooster)
                    {
                        case (int)ShoppingBoosters.SUPER_SALE:
                            labelText.GetComponent<GUIText>().text = "";
                            break;
                    }
                }
                else
                {
                    switch (currentShoppingBooster)
                    {
                        case (int)ShoppingBoosters.SUPER_SALE:
                            labelText.GetComponent<GUIText>().text = "";
                            break;
                    }
                }
                secondBoostersShopTextsList.Add(labelText);


                GameObject cashText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
                cashText.GetComponent<GUIText>().fontSize = (int)(45f * padTouchKoeff * fontSizeMultiplier);
                secondBoostersShopTextsSizesList.Add(45);
                cashText.gameObject.layer = 8;
                cashText.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                // Outside gift state the count reads "x 3".
                if (isGiftState)
                    cashText.GetComponent<GUIText>().text = "";
                else
                    cashText.GetComponent<GUIText>().text = "x 3";
                if (createShopAtZero)
                    cashText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(84), HeightToScreen(40f), -200f);
                else
                    cashText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);

                secondBoostersShopTextsList.Add(cashText);


                GameObject buyText;
                buyText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
                buyText.GetComponent<GUIText>().fontSize = (int)(45f * padTouchKoeff * fontSizeMultiplier);
                secondBoostersShopTextsSizesList.Add(45);
                if (createShopAtZero)
                    buyText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-134f), -200f);
                else
                    buyText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                buyText.gameObject.layer = 8;
                buyText.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                // Both language branches share the same rules. In gift state only SUPER_SALE sets
                // a caption, and other gift boosters keep the prefab's text. Offline RUBIES_10
                // shows OK, and everything else shows the play caption.
                if (isEnglish)
                {
                    if (isGiftState)
                    {
                        if (currentShoppingBooster == (int)ShoppingBoosters.SUPER_SALE)
                            buyText.GetComponent<GUIText>().text = "";
                    }
                    else if (currentShoppingBooster == (int)ShoppingBoosters.RUBIES_10 && isOnline == false)
                        buyText.GetComponent<GUIText>().text = "OK";
                    else
                        buyText.GetComponent<GUIText>().text = "Play";
                }
                else
                {
                    if (isGiftState)
                    {
                        if (currentShoppingBooster == (int)ShoppingBoosters.SUPER_SALE)
                            buyText.GetComponent<GUIText>().text = "";
                    }
                    else if (currentShoppingBooster == (int)ShoppingBoosters.RUBIES_10 && isOnline == false)
                        buyText.GetComponent<GUIText>().text = "OK";
                    else
                        buyText.GetComponent<GUIText>().text = "Играть";
                }
                secondBoostersShopTextsList.Add(buyText);


                
                GameObject description;
                description = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
                // The super sale description uses the smaller base size of 28 so the countdown
                // fits. Every other booster uses 32, and the offline rubies case enlarges it
                // later.
                if (currentShoppingBooster == (int)ShoppingBoosters.SUPER_SALE)
                {
                    description.GetComponent<GUIText>().fontSize = (int)(28f * padTouchKoeff * fontSizeMultiplier);
                    secondBoostersShopTextsSizesList.Add(28);
                }
                else
                {
                    description.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
                    secondBoostersShopTextsSizesList.Add(32);
                }
                description.gameObject.layer = 8;
                description.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                // In English only the gift-state super sale countdown is placed and filled. Any
                // other English case keeps the text at the position it was instantiated at, x
                // -999.
                if (isEnglish)
                {
                    if (isGiftState)
                    {
                        switch (currentShoppingBooster)
                        {
                            case (int)ShoppingBoosters.SUPER_SALE:
                                if (createShopAtZero)
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-50f), -200f);
                                else
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                                description.GetComponent<GUIText>().text = "0:00:00";
                                break;
                        }
                    }
                }
                else
                {
                    // In gift state every description except the default case sits at y -50. The
                    // default case covers HAMMER, BRUSH and DROP, which move down to -54 and pick
                    // their wording from openedLevel.
                    if (isGiftState)
                    {
                        switch (currentShoppingBooster)
                        {
                            case (int)ShoppingBoosters.GIFT:
                                if (createShopAtZero)
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-50f), -200f);
                                else
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                                description.GetComponent<GUIText>().text = "Поздравляем!\nВы получили 5 дополнительных ходов";
                                break;
                            case (int)ShoppingBoosters.RUBIES_10:
                                if (createShopAtZero)
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-50f), -200f);
                                else
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                                description.GetComponent<GUIText>().text = "Поздравляем!\nВы нашли 3 рубина!";
                                break;
                            case (int)ShoppingBoosters.SUPER_SALE:
                                if (createShopAtZero)
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-50f), -200f);
                                else
                                    description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                                description.GetComponent<GUIText>().text = "0:00:00";
                                break;
                            default:
                                // Above level 10 the text says magic was received. At level 10 or
                                // below it says new magic was unlocked.
                                if (openedLevel > 10)
                                {
                                    description.GetComponent<GUIText>().text = "Поздравляем!\nВы получили магию!";
                                    if (createShopAtZero)
                                        description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-54f), -200f);
                                    else
                                        description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                                }
                                else
                                {
                                    description.GetComponent<GUIText>().text = "Поздравляем!\nВы открыли новую магию!";
                                    if (createShopAtZero)
                                        description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-54f), -200f);
                                    else
                                        description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Outside gift state the description always sits at y -50, and only its
                        // text depends on the booster.
                        if (createShopAtZero)
                            description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-50f), -200f);
                        else
                            description.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
                        switch (currentShoppingBooster)
                        {
                            case (int)ShoppingBoosters.HAMMER:
                                description.GetComponent<GUIText>().text = "Вы купили Волшебный Молоток!";
                                break;
                            case (int)ShoppingBoosters.BRUSH:
                                description.GetComponent<GUIText>().text = "Вы купили Волшебную Кисть!";
                                break;
                            case (int)ShoppingBoosters.DROP:
                                description.GetComponent<GUIText>().text = "Вы купили Волшебную Каплю!";
                                break;
                            case (int)ShoppingBoosters.GIFT:
                                description.GetComponent<GUIText>().text = "Поздравляем!\nВы получили\n5 дополнительных ходов";
                                break;
                            case (int)ShoppingBoosters.RUBIES_10:
                                // Online, RUBIES_10 reports the starter pack as bought. Offline,
                                // it shows a no-connection message in a larger font.
                                if (isOnline)
                                    description.GetComponent<GUIText>().text = "Вы приобрели стартовый набор";
                                else
                                {
                                    // The description's base size was already added above as 32.
                                    // The last entry is overwritten with 45 rather than added
                                    // again, so the sizes list keeps one entry per text.
                                    description.GetComponent<GUIText>().fontSize = (int)(45f * padTouchKoeff * fontSizeMultiplier);
                                    secondBoostersShopTextsSizesList[secondBoostersShopTextsSizesList.Count - 1] = 45;
                                    description.GetComponent<GUIText>().text = "Нет соединения\nс интернетом!";
                                }
                                break;
                        }
                    }
                }
                // The description is the fourth and last text, so it is at index 3 of
                // secondBoostersShopTextsList.
                secondBoostersShopTextsList.Add(description);

                
                // Takes the real size again for every sprite now that all frames are set,
                // including the label back, which has not had its size taken yet.
                for (int i = 0; i < secondBoostersShopSpritesList.Count; i++)
                {
                    secondBoostersShopSpritesList[i].realSizeX = secondBoostersShopSpritesList[i].size.x;
                    secondBoostersShopSpritesList[i].realSizeY = secondBoostersShopSpritesList[i].size.y;
                }
            }
            
        }
    }

    /// <summary>
    /// Undoes CreateBoostersShopLabel for page 1 and does nothing for other pages. It clears all
    /// three lists so the next build starts again at index 0 and the indexes line up.
    /// </summary>
    private void RemoveBoostersShopLabel(int page)
    {
        if (page == 1)
        {
            for (int i = 0; i < secondBoostersShopSpritesList.Count; i++)
            {
                // Sprites are components, so their GameObject is destroyed. The texts below are
                // GameObjects already.
                Destroy(secondBoostersShopSpritesList[i].gameObject);
            }

            for (int i = 0; i < secondBoostersShopTextsList.Count; i++)
            {
                Destroy(secondBoostersShopTextsList[i]);
            }
            secondBoostersShopSpritesList.Clear();
            secondBoostersShopTextsList.Clear();
            secondBoostersShopTextsSizesList.Clear();
        }
    }

    /// <summary>
    /// Builds the rubies shop in the layout Update places each frame. Online: sprites 0 close,
    /// 1/3/5/7 packs, 2/4/6/8 buy buttons (products 5 to 8), 9 window, 10 rubies plate, 11 sale
    /// plate; texts 0/2/4/6 amounts, 1/3/5/7 prices, 8 title, 9 rubies, 10/11 sale. Offline:
    /// sprites 0 close, 1 window, 2 rubies plate, 3 sale plate; texts 0 no connection, 1 title,
    /// 2 rubies, 3/4 sale. It pops in like the booster shop, or opens in place when
    /// createShopAtZero is set.
    /// </summary>
    private void CreateRubiesShop()
    {
        // Opening in place skips the grow-in. Otherwise it starts at the base scale with alpha 0
        // and grows.
        pinkIsAnimating = true;
        pinkIsAnimatingUp = !createShopAtZero;
        pinkIsAppearing = true;
        pinkAnimationCurrentScale = createShopAtZero ? 1f : pinkAnimationBaseScale;
        pinkAnimationCurrentAlpha = createShopAtZero ? 1f : 0f;
        // The same backdrop setup as the booster card. The depth is reset only when the fade is
        // transparent.
        blackFade.size = new Vector2(ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
        blackFade.gameObject.GetComponent<Renderer>().enabled = true;
        isBlackFading = true;
        isBlackFadingIn = true;
        if (blackFade.alpha <= 0)
            blackFade.depth = -900;
        blackFade.gameObject.layer = 8;

        // Call order sets the indexes listed in the summary, so adding, removing or reordering a
        // call shifts every later index. The close button is drawn at -997, one step nearer than
        // the packs.
        AddShopSprite("shopButtonClose", -997);
        // Packs and buy buttons alternate, so pack i is at sprite 1 + 2i and its button right
        // after it. The frame names are "rubiesPack0" to "rubiesPack3".
        if (isOnline)
        {
            for (int i = 0; i < 4; i++)
            {
                AddShopSprite("rubiesPack" + i, -996);
                AddShopSprite("shopButtonGreen", -996);
            }
        }
        AddShopSprite("shopLabelBack", -995);
        AddShopSprite("rubiesMenu", -996);
        AddShopSprite("goldLabel", -996);

        // Amount and price texts alternate per pack and read from rubiesPackAmounts and
        // rubiesPackPrices at indexes 0 to 3.
        if (isOnline)
        {
            for (int i = 0; i < 4; i++)
            {
                AddShopText("x " + rubiesPackAmounts[i], 40);
                AddShopText(rubiesPackPrices[i], 36);
            }
        }
        else
            AddShopText(isEnglish ? "No internet\nconnection!" : "Нет соединения\nс интернетом!", 45);
        AddShopText(isEnglish ? "Rubies" : "Рубины", 50);
        // Shows the decoded rubies value, not the stored field.
        AddShopText(string.Empty + DecodeIntVariable(rubies), 32);
        AddShopText(isEnglish ? "Sale" : "Скидка", 28);
        // Shows whole hours by integer division. For example, 7199.6 rounds to 7200 and gives
        // "2h", 7199.4 rounds to 7199 and gives "1h", and 3000 gives "0h".
        AddShopText(saleTimer > 0f ? Mathf.RoundToInt(saleTimer) / 3600 + "h" : string.Empty, 28);
    }

    /// <summary>
    /// Creates one rubies shop sprite parked off screen and appends it to shopSpritesList, so its
    /// index is the number of sprites added before it.
    /// </summary>
    private void AddShopSprite(string frame, int depth)
    {
        OTSprite sprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        sprite._spriteContainer = SharkTextures;
        sprite.frameName = frame;
        // The real size is read after the frame is set, so it is the frame's own size.
        sprite.realSizeX = sprite.size.x;
        sprite.realSizeY = sprite.size.y;
        sprite.depth = depth;
        sprite.position = new Vector2(-9999f, 0f);
        sprite.gameObject.layer = 8;
        shopSpritesList.Add(sprite);
    }

    /// <summary>
    /// Creates one rubies shop text parked off screen and appends it, with its base size, to the
    /// two parallel lists.
    /// </summary>
    private void AddShopText(string text, int size)
    {
        GameObject shopText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        // The font is scaled by the current pop-in scale as well. With createShopAtZero that scale
        // is 1, so size 50 gives 50 × padTouchKoeff × fontSizeMultiplier. Otherwise it starts
        // smaller at the base scale.
        shopText.GetComponent<GUIText>().fontSize = (int)(size * pinkAnimationCurrentScale * padTouchKoeff * fontSizeMultiplier);
        shopText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999f), HeightToScreen(0), -200f);
        // Alpha follows the pop-in, so texts added before the grow-in start invisible with alpha
        // 0.
        shopText.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, pinkAnimationCurrentAlpha);
        shopText.GetComponent<GUIText>().text = text;
        shopText.layer = 8;
        shopTextsList.Add(shopText);
        shopTextsSizesList.Add(size);
    }

    /// <summary>
    /// Destroys the rubies shop and clears its three parallel lists, like RemoveBoostersShopLabel.
    /// </summary>
    private void RemoveRubiesShop()
    {
        for (int i = 0; i < shopSpritesList.Count; i++)
        {
            Destroy(shopSpritesList[i].gameObject);
        }
        for (int i = 0; i < shopTextsList.Count; i++)
        {
            Destroy(shopTextsList[i]);
        }
        shopSpritesList.Clear();
        shopTextsList.Clear();
        shopTextsSizesList.Clear();
    }

    /// <summary>
    /// Accepts the message and does nothing with it.
    /// </summary>
    public void CallUnityFromFakePurchases(string message)
    {
    }

    /// <summary>
    /// Receives a purchase message and, outside the editor, passes its first two parts to
    /// MyNDK.VerifyPurchase.
    /// </summary>
    public void CallUnityFromInApp(string message) 
    {
        // Parts are separated by "@#$". A message without the separator gives a single part, so
        // reading s[1] outside the editor throws IndexOutOfRangeException.
        string[] s = message.Split(new string[] {"@#$"}, StringSplitOptions.None);
        if (isEditor == false)
        {
            string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
            MyNDK.VerifyPurchase(base64EncodedPublicKey, s[0], s[1]);
        }
    }

    /// <summary>
    /// Stores the reported device model unchanged.
    /// </summary>
    public void CallUnityFromDeviceModel(string message)
    {
        deviceModel = message;
    }

    /// <summary>
    /// Sets the language from a code, rewrites the intro and next-button texts if they exist, and
    /// outside the editor schedules three notifications in that language.
    /// </summary>
    public void CallUnityFromLanguage(string message)
    {
        // Only "RU", "ru" and "Ru" select Russian. Any other value, including "rU" or an empty
        // message, selects English.
        if (message == "RU" || message == "ru" || message == "Ru")
            isEnglish = false;
        else
            isEnglish = true;

        // The texts are updated only if they already exist, so this can arrive before they are
        // built.
        if (testText != null)
        {
            if (isEnglish)
            {
                // The base size is halved. English uses 68, giving 34, and Russian uses 54, giving
                // 27, before padTouchKoeff and fontSizeMultiplier.
                testText.GetComponent<GUIText>().fontSize = (int)(68f * padTouchKoeff * fontSizeMultiplier / 2.0f);
                testText.GetComponent<GUIText>().text = "Our pets\nwere stolen\nby Evil Mage!\nSave them!";
            }
            else
            {
                testText.GetComponent<GUIText>().fontSize = (int)(54f * padTouchKoeff * fontSizeMultiplier / 2.0f);
                testText.GetComponent<GUIText>().text = "Злой Маг\nукрал малышей!\nСпаси их!";
            }
        }

        if (nextButtonText != null)
        {
            if (isEnglish)
                nextButtonText.GetComponent<GUIText>().text = "Play";
            else
                nextButtonText.GetComponent<GUIText>().text = "Играть";
        }
        
		// The cancel call runs before the three sends below.
		if (isEditor == false)
		    MyNDK.CancelAllNotifications();
        
        if (isEditor == false)
        {
            if (isEnglish)
            {
                // The delays are one, two and three times 86400, paired with ids 1, 2 and 3, and
                // the push texts are chosen by language.
                MyNDK.SendNotification(pushEngSmallText2, "Magic Sea", pushEngText2, 86400, 1);
                MyNDK.SendNotification(pushEngSmallText3, "Magic Sea", pushEngText3, 172800, 2);
                MyNDK.SendNotification(pushEngSmallText4, "Magic Sea", pushEngText4, 259200, 3);
            }
            else
            {
                MyNDK.SendNotification(pushRusSmallText2, "Magic Sea", pushRusText2, 86400, 1);
                MyNDK.SendNotification(pushRusSmallText3, "Magic Sea", pushRusText3, 172800, 2);
                MyNDK.SendNotification(pushRusSmallText4, "Magic Sea", pushRusText4, 259200, 3);
            }
            
        }
    }

    /// <summary>
    /// Stores the reported version as an int.
    /// </summary>
    public void CallUnityFromIOSCurrentVersion(string message)
    {
        int b;
        // A message that is not a number leaves b at 0, so baseVersion becomes 0.
        int.TryParse(message, out b);
        baseVersion = b;
    }
    
    /// <summary>
    /// Builds the suns progress label at the top center and the gold label at the top right. Each
    /// is guarded by its own null check, so calling this again skips whatever already exists.
    /// </summary>
    private void CreateGoldLabel()
    {
        // The suns sprite, text and bars are built even before noSunsLevel, but their renderers
        // and text stay switched off until openedLevel reaches it.
        if (sunsSprite == null)
        {
            sunsSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
            sunsSprite._spriteContainer = SharkTextures;
            sunsSprite.frameName = "sunsLabel";
            sunsSprite.realSizeX = sunsSprite.size.x;
            sunsSprite.realSizeY = sunsSprite.size.y;
            sunsSprite.depth = -994;
            sunsSprite.position = new Vector2(0f,
               cameraHeight / 2f - sunsSprite.size.y / 2f - 2);
            sunsSprite.gameObject.layer = 8;
            if (openedLevel < noSunsLevel)
                sunsSprite.gameObject.GetComponent<Renderer>().enabled = false;
            
            sunsText = Instantiate(textPrefab, new Vector3(-999f, 0, -200), Quaternion.identity) as GameObject;  			
            sunsText.GetComponent<GUIText>().fontSize = (int)(24f * padTouchKoeff * fontSizeMultiplier);
            sunsText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(sunsSprite.position.x + 14), HeightToScreen(sunsSprite.position.y - 1f), -200f);
            // Shows progress out of 15. At 15 or more, the claim word replaces it.
            sunsText.GetComponent<GUIText>().text = fSuns + "/" + 15;
            if (fSuns >= 15)
            {
                if (isEnglish == false)
                    sunsText.GetComponent<GUIText>().text = "Жми!";
                else
                    sunsText.GetComponent<GUIText>().text = "Claim!";
            }
            if (openedLevel < noSunsLevel)
                sunsText.GetComponent<GUIText>().enabled = false;
            sunsText.layer = 8;

            sunsBackBar = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
            sunsBackBar._spriteContainer = SunPointTextures;
            sunsBackBar.frameName = "sunsLabelBackBar";
            // Both bars are forced to 160 wide before their real size is taken, so the full bar is
            // 160 whatever the frame's width.
            sunsBackBar.size = new Vector2(160, sunsBackBar.size.y);
            sunsBackBar.realSizeX = sunsBackBar.size.x;
            sunsBackBar.realSizeY = sunsBackBar.size.y;
            sunsBackBar.depth = -990;
            sunsBackBar.position = new Vector2(sunsSprite.position.x + 45 - sunsSprite.size.x / 2f + sunsBackBar.size.x / 2f, sunsSprite.position.y);
            sunsBackBar.gameObject.layer = 8;
            if (openedLevel < noSunsLevel)
                sunsBackBar.gameObject.GetComponent<Renderer>().enabled = false;

            sunsBar = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
            sunsBar._spriteContainer = SunPointTextures;
            sunsBar.frameName = "sunsLabelBar";
            sunsBar.size = new Vector2(160, sunsBar.size.y);
            sunsBar.realSizeX = sunsBar.size.x;
            sunsBar.realSizeY = sunsBar.size.y;
            // The bar is cut to fSuns/15 of 160. For example, fSuns 6 gives 64. Above 15 the check
            // fails and the bar stays full at 160.
            if (fSuns <= 15)
                sunsBar.size = new Vector2(sunsBar.realSizeX * fSuns / 15f, sunsBar.realSizeY);
            sunsBar.depth = -992;
            // Adding half the current width keeps the bar's left edge at sunsSprite.x + 45 −
            // sunsSprite.size.x/2. With a width of 64 its center is 32 to the right of that edge,
            // so the bar grows to the right.
            sunsBar.position = new Vector2(sunsSprite.position.x + 45 - sunsSprite.size.x / 2f + sunsBar.size.x / 2f, sunsSprite.position.y);
            sunsBar.gameObject.layer = 8;
            if (openedLevel < noSunsLevel)
                sunsBar.gameObject.GetComponent<Renderer>().enabled = false;
        }

        if (goldSprite == null)
        {
            goldSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();	
            goldSprite._spriteContainer = SharkTextures;
            goldSprite.frameName = "goldLabel";
            goldSprite.realSizeX = goldSprite.size.x;
            goldSprite.realSizeY = goldSprite.size.y;
            goldSprite.depth = -994;
            // Places the gold sprite at the right edge, inset by chLabelMaximumDY and half its
            // width, aSealDY below the top.
            goldSprite.position = new Vector2(visibleScreenWidth / (2f * padTouchKoeff) - chLabelMaximumDY - goldSprite.size.x / 2f,
                cameraHeight / 2f - aSealDY);

            goldSprite.gameObject.layer = 8;

            GameObject myText;
            
            myText = Instantiate(textPrefab, new Vector3(-999f, 0, -200), Quaternion.identity) as GameObject;  			
            myText.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
            myText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(goldSprite.position.x + 20), HeightToScreen(goldSprite.position.y - 4f), -200f);
            // Shows the decoded gold value. The text is 20 to the right of and 4 below the
            // sprite's center.
            myText.GetComponent<GUIText>().text = "" + DecodeIntVariable(gold);
            myText.layer = 8;
            goldTextsList.Add(myText);
        }
    }

    /// <summary>
    /// Destroys only the gold sprite and its texts. The sun sprites and text are left in place.
    /// </summary>
    private void RemoveGoldLabel()
    {
        // The field is not reassigned. Unity's overloaded null check on the destroyed object is
        // what later lets CreateGoldLabel's null test pass, once the destroy has taken effect.
        if (goldSprite != null)
            Destroy(goldSprite.gameObject);

        for (int i = 0; i < goldTextsList.Count; i++)
        {
            Destroy(goldTextsList[i]);
        }
        goldTextsList.Clear();
        
    }

    /// <summary>
    /// Builds the VIP label at the right edge, with the sale countdown text under it, while a sale
    /// runs and unless it is already there, then the gold and sun labels.
    /// </summary>
    private void CreateVipLabel()
    {
        if (vipSprite == null && saleTimer > 0f)
        {
            vipSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            vipSprite._spriteContainer = SharkTextures;
            vipSprite.frameName = "vipLabel";
            vipSprite.realSizeX = vipSprite.size.x;
            vipSprite.realSizeY = vipSprite.size.y;
            vipSprite.depth = -940;
            vipSprite.position = new Vector2(visibleScreenWidth / (2f * padTouchKoeff) - chLabelMaximumDY - vipSprite.size.x / 2f, cameraHeight / 2f - 143f);
            vipSprite.gameObject.layer = 8;

            GameObject vipText = Instantiate(textPrefab, new Vector3(-999f, 0, -200), Quaternion.identity) as GameObject;
            vipText.GetComponent<GUIText>().fontSize = (int)(24f * padTouchKoeff * fontSizeMultiplier);
            // The text sits at the bottom edge of the VIP sprite. No text is set here.
            vipText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(vipSprite.position.x), HeightToScreen(vipSprite.position.y - vipSprite.size.y / 2f), -200f);
            vipText.layer = 8;
            vipTextsList.Add(vipText);
        }
        // The gold and sun labels are built whether or not a VIP label was made.
        CreateGoldLabel();
    }

    /// <summary>
    /// Destroys the VIP sprite and its texts. The field is left pointing at the destroyed object.
    /// </summary>
    private void RemoveVipLabel()
    {
        if (vipSprite != null)
            Destroy(vipSprite.gameObject);

        for (int i = 0; i < vipTextsList.Count; i++)
        {
            Destroy(vipTextsList[i]);
        }
        vipTextsList.Clear();
        
    }

    /// <summary>
    /// Accepts the message and does nothing with it.
    /// </summary>
    public void CallUnityFromIOSReadAd(string message) 
    {
    }

    /// <summary>
    /// Accepts the message and does nothing with it.
    /// </summary>
    public void CallUnityFromIOSRead(string message) 
    {
    }

    /// <summary>
    /// Parses and saves a levels id.
    /// </summary>
    public void CallUnityFromLevels(string message)
    {
        // TryParse writes straight into levelsId, so a message that is not a number sets it to 0,
        // and 0 is then saved.
        int.TryParse(message, out levelsId);
        PlayerPrefs.SetInt("LevelsIdZZC", levelsId);
    }

    /// <summary>
    /// Parses and saves ggID. A message that is not a number stores 0.
    /// </summary>
    public void CallUnityFromGG(string message)
    {
        int.TryParse(message, out ggID);
        PlayerPrefs.SetInt("GGIDZZC", ggID);
    }

    /// <summary>
    /// A message that is not a number is no id and is ignored.
    /// </summary>
    public void CallUnityFromIOS(string message)
    {
        // The message must parse and differ from the current id. A repeat of the same id is
        // ignored.
        int a = -1;
        if (int.TryParse(message, out a) && a != playerID)
        {
            // A new id is accepted only while no change has been counted or while the id is still
            // -1. For example, the first id 42 is taken and the count becomes 1, and a later 43 is
            // ignored.
            if (pIDChanges == 0 || playerID == -1)
            {
                pIDChanges++;
                // The change count is saved before the new id.
                PlayerPrefs.SetInt("PIDChangesZYC", pIDChanges);

                playerID = a;
                PlayerPrefs.SetInt("PlayerIDZZC", playerID);
                // The database write runs only outside the editor and for an id other than -1. A
                // message of "-1" updates the id but writes nothing.
                if (isEditor == false && playerID != -1)
                {
                    // Resets the local record to 0 before writing the new player's entry with
                    // level 0.
                    maxDatabaseLevel = 0;
                    MyNDK.WriteToLevels(levelsId, playerID, uniqueID, 0);
                }
            }
        }
    }

    /// <summary>
    /// Stores and saves the first-date string unchanged.
    /// </summary>
    public void CallUnityFromIOSDate(string message)
    {
        firstDate = message;
        PlayerPrefs.SetString("FirstDateZYC", firstDate);
    }

    /// <summary>
    /// Stores and saves the retention string unchanged.
    /// </summary>
    public void CallUnityFromIOSRetention(string message)
    {
        retention = message;
        PlayerPrefs.SetString("RetentionZYC", retention);
    }
}

/// <summary>
/// Values start at 1, so currentShoppingBooster 0 matches none of them.
/// </summary>
public enum ShoppingBoosters { HAMMER = 1, BRUSH = 2, DROP = 3, GIFT = 4, RUBIES_10 = 5, SUPER_SALE = 6 }
