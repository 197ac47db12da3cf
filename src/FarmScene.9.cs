/*
 * Builds and tears down the farm screen's overlay pieces: the building menu, the scrolling
 * buildings shop, the row of idle fish, the tutorial finger, the buy-land dialog and five resource
 * warning slots. Each Create method makes Orthello sprites and GUIText objects from textPrefab and
 * appends them to FarmScene list fields. The two dialog Create methods also turn on the black fade
 * with isBlackFading and isBlackFadingIn set to true. The matching Remove methods set
 * isBlackFadingIn to false, destroy every object in those lists and clear them. Because the Create
 * methods append without clearing, the matching Remove must run before the same Create is called
 * again, or old objects stay in the scene next to the new ones.
 */
using System.Timers;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static GameLogicStart;

public partial class FarmScene : MonoBehaviour
{
    /// <summary>
    /// Closes the building menu. It starts the fade back out, sets currentBuildingMenu to -1 so no
    /// menu counts as open, then empties twelve lists.
    /// </summary>
    private void RemoveBuildingMenu()
    {
        isBlackFading = true;
        isBlackFadingIn = false;
        currentBuildingMenu = -1;
        // The first five lists hold components, so each loop destroys the component's gameObject.
        // Calling Destroy on the component alone would remove only that component and leave the
        // sprite in the scene.
        for (int i = buildMenuLabelsList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuLabelsList[i].gameObject);
        }
        // Unity's Destroy takes effect at the end of the frame, so the Clear right after each loop
        // is what stops a list from keeping references to objects that are about to be destroyed.
        buildMenuLabelsList.Clear();
        for (int i = buildMenuCloseButtonList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuCloseButtonList[i].gameObject);
        }
        buildMenuCloseButtonList.Clear();
        for (int i = buildMenuFishesList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuFishesList[i].gameObject);
        }
        buildMenuFishesList.Clear();
        for (int i = buildMenuResoursesList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuResoursesList[i].gameObject);
        }
        buildMenuResoursesList.Clear();
        for (int i = buildMenuButtonsList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuButtonsList[i].gameObject);
        }
        buildMenuButtonsList.Clear();
        // From here the lists hold GameObjects instantiated from textPrefab, so each element is
        // passed to Destroy directly.
        for (int i = buildMenuHeadersList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuHeadersList[i]);
        }
        buildMenuHeadersList.Clear();
        for (int i = buildMenuFishesTextsList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuFishesTextsList[i]);
        }
        buildMenuFishesTextsList.Clear();
        for (int i = buildMenuDescriptionsList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuDescriptionsList[i]);
        }
        buildMenuDescriptionsList.Clear();
        for (int i = buildMenuTimesList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuTimesList[i]);
        }
        buildMenuTimesList.Clear();
        for (int i = buildMenuResoursesTextList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuResoursesTextList[i]);
        }
        buildMenuResoursesTextList.Clear();
        for (int i = buildMenuSmallDescriptionsList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuSmallDescriptionsList[i]);
        }
        buildMenuSmallDescriptionsList.Clear();
        for (int i = buildMenuButtonsTextsList.Count - 1; i >= 0; i--)
        {
            Destroy(buildMenuButtonsTextsList[i]);
        }
        buildMenuButtonsTextsList.Clear();
    }
    /// <summary>
    /// Opens the buildings shop. It hides the other labels, fades in the black backdrop at depth -7
    /// and stops any scroll momentum, then lays out twelve entries, a scroll limit and eight
    /// display slots.
    /// </summary>
    private void CreateBuildingsShop()
    {
        HideAllLabels();
        blackFade.gameObject.GetComponent<Renderer>().enabled = true;
        isBlackFading = true;
        isBlackFadingIn = true;
        blackFade.depth = -7;
        cScrollingSpeed = 0.0f;
        for (int i = 0; i < 12; i++)
        {
            buildingsShopTypes.Add(i + 1);
            // Entry i gets type i + 1 and an x position equal to the left screen edge plus 110
            // plus i steps of aHBotDX. Example: with aHBotDX 200, entry 2 sits at the left edge +
            // 10 + 400 + 100 = left edge + 510.
            buildingsShopPositionsX.Add(-visibleScreenWidth / (2.0f * padTouchKoeff) + 10f + i * aHBotDX + 4f * 25f);
        }
        OTSprite bShopBackLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        bShopBackLabel._spriteContainer = TempTextures;
        bShopBackLabel.frameName = "backPointLabel";
        bShopBackLabel.depth = -888;
        bShopBackLabel.gameObject.layer = 8;
        // The backing label is centred and spans the visible width plus 400 across, with a height
        // of 400.
        bShopBackLabel.size = new Vector2(visibleScreenWidth / padTouchKoeff + 20f * 20f, 20f * 20f);
        bShopBackLabel.position = new Vector2(0f, 0f);
        bShopLabel.Add(bShopBackLabel);
        buildingsShopPreviousDX = 0.0f;
        buildingsShopCurrentDX = 0.0f;
        float allFieldSize = 12f * aHBotDX;
        // The scroll limit is how far the twelve-entry row overhangs the visible width, plus 9.
        // Example: aHBotDX 200 and a visible width of 1024 after dividing by padTouchKoeff give
        // 2400 - 1024 + 9 = 1385.
        buildingsShopMaximumDX = allFieldSize - visibleScreenWidth / padTouchKoeff + 9f;
        // If the whole row fits on screen the limit would be negative, so it is clamped to 0 and
        // the shop cannot scroll.
        if (buildingsShopMaximumDX < 0.0f)
        {
            buildingsShopMaximumDX = 0.0f;
        }
        // Eight slots are made for twelve entries, so slots do not map one to one onto entries.
        // Each slot is six objects at the same index in six lists: back, picture, buy button,
        // price, description and name. All start off-screen with empty text.
        for (int i = 0; i < 8; i++)
        {
            //Create Shop Labels BackGround
            OTSprite bSLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            bSLabel._spriteContainer = SharkTextures;
            bSLabel.frameName = "shopLabelBackButton";
            bSLabel.depth = -898;
            bSLabel.gameObject.layer = 8;
            bSLabel.position = new Vector2(-9999.0f, 0.0f);
            bShopLabels.Add(bSLabel);
            //Create Buildings Image
            OTSprite bSBuildingPict = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            bSBuildingPict._spriteContainer = SharkTextures;
            bSBuildingPict.frameName = "rubiesMenu";
            bSBuildingPict.depth = -900;
            bSBuildingPict.gameObject.layer = 8;
            bSBuildingPict.position = new Vector2(-9999.0f, 0.0f);
            bShopBuildings.Add(bSBuildingPict);
            //Create Buy Buttons
            OTSprite bSBuildingButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            bSBuildingButton._spriteContainer = SharkTextures;
            bSBuildingButton.frameName = "shopCoinLabel";
            bSBuildingButton.depth = -900;
            bSBuildingButton.gameObject.layer = 8;
            bSBuildingButton.position = new Vector2(-9999.0f, 0.0f);
            bShopBuyButtons.Add(bSBuildingButton);
            //Create Text Prices
            GameObject bSBuildingPrice = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
            // The font size scales with padTouchKoeff and fontSizeMultiplier and is truncated to
            // an int. Example: 40 × 1.5 × 1.0 gives 60.
            bSBuildingPrice.GetComponent<GUIText>().fontSize = (int)((40.0f) * padTouchKoeff * fontSizeMultiplier);
            bSBuildingPrice.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(0.0f), -200.0f);
            bSBuildingPrice.GetComponent<GUIText>().text = string.Empty;
            bSBuildingPrice.layer = 8;
            bShopPrices.Add(bSBuildingPrice);
            //Create Text Descriptions
            GameObject bSBuildingDescription = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
            bSBuildingDescription.GetComponent<GUIText>().fontSize = (int)(30.0f * padTouchKoeff * fontSizeMultiplier);
            bSBuildingDescription.GetComponent<GUIText>().lineSpacing = 0.7f;
            bSBuildingDescription.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(0.0f), -200.0f);
            bSBuildingDescription.GetComponent<GUIText>().text = string.Empty;
            bSBuildingDescription.layer = 8;
            bShopDescriptions.Add(bSBuildingDescription);
            //Create Text Names
            GameObject bSBuildingName = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
            bSBuildingName.GetComponent<GUIText>().fontSize = (int)(24.0f * padTouchKoeff * fontSizeMultiplier);
            bSBuildingName.GetComponent<GUIText>().lineSpacing = 0.7f;
            bSBuildingName.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(0.0f), -200.0f);
            bSBuildingName.GetComponent<GUIText>().text = string.Empty;
            bSBuildingName.layer = 8;
            bShopNames.Add(bSBuildingName);
        }
        // Runs only after every slot exists and the scroll offsets are reset to 0.
        RedrawBuildingsShop();
    }
    /// <summary>
    /// Closes the shop and resets currentBuilding to -1. It also clears buildingsShopPositionsX and
    /// buildingsShopTypes, which CreateBuildingsShop appends to without clearing. A second Create
    /// with no Remove in between would leave 24 entries in those lists.
    /// </summary>
    private void RemoveBuildingsShop()
    {
        isBlackFading = true;
        isBlackFadingIn = false;
        cScrollingSpeed = 0.0f;
        currentBuilding = -1;
        for (int i = bShopLabel.Count - 1; i >= 0; i--)
        {
            Destroy(bShopLabel[i].gameObject);
        }
        bShopLabel.Clear();
        for (int i = bShopLabels.Count - 1; i >= 0; i--)
        {
            Destroy(bShopLabels[i].gameObject);
        }
        bShopLabels.Clear();
        for (int i = bShopBuildings.Count - 1; i >= 0; i--)
        {
            Destroy(bShopBuildings[i].gameObject);
        }
        bShopBuildings.Clear();
        for (int i = bShopBuyButtons.Count - 1; i >= 0; i--)
        {
            Destroy(bShopBuyButtons[i].gameObject);
        }
        bShopBuyButtons.Clear();
        for (int i = bShopPrices.Count - 1; i >= 0; i--)
        {
            Destroy(bShopPrices[i]);
        }
        bShopPrices.Clear();
        for (int i = bShopDescriptions.Count - 1; i >= 0; i--)
        {
            Destroy(bShopDescriptions[i]);
        }
        bShopDescriptions.Clear();
        for (int i = bShopNames.Count - 1; i >= 0; i--)
        {
            Destroy(bShopNames[i]);
        }
        bShopNames.Clear();
        buildingsShopPositionsX.Clear();
        buildingsShopTypes.Clear();
    }
    /// <summary>
    /// Spawns one animated sad fish for each count in DecodeIntVariable(unusedFishes). The first
    /// count-minus-newUnusedFishes fish are old and are placed straight into their slots. The
    /// remaining new fish spawn further left and are flagged to swim into their slots.
    /// </summary>
    private void CreateUnusedFishes()
    {
        for (int i = 0; i < DecodeIntVariable(unusedFishes); i++)
        {
            int xPosition = Random.Range(1, 4);
            OTAnimatingSprite unusedFish = OT.CreateObject(OTObjectType.AnimatingSprite).GetComponent<OTAnimatingSprite>();
            unusedFish._spriteContainer = SharkTextures;
            unusedFish.frameName = "sadFish0";
            unusedFish.animation = animation2;
            unusedFish.realZ = 1;
            unusedFish.startAtRandomFrame = true;
            unusedFish.playOnStart = true;
            unusedFish.speed = 0.6f;
            unusedFish.maxDt = 1.0f;
            unusedFish.realSizeX = tempFishSizeX;
            unusedFish.realSizeY = 80f;
            // The integer Random.Range excludes its upper bound, so depth falls between -800 and
            // -600 inclusive.
            unusedFish.depth = -700 + Random.Range(-100, 101);
            // Old fish i takes slot x = left edge + 100 + (4 - i) × 100. Fish 0 sits at +500, fish
            // 4 at +100 and fish 5 at +0.
            if (i < DecodeIntVariable(unusedFishes) - newUnusedFishes)
            {
                unusedFish.realZ = i;
                unusedFish.position = new Vector2(-visibleScreenWidth / (2.0f * padTouchKoeff) + 100.0f + (4.0f - i) * 100f, -cameraHeight / 2.0f + 100.0f);
            }
            else
            {
                // With five or more old fish, new fish continue the same formula past slot 4, so
                // they land at or beyond the left edge.
                if (DecodeIntVariable(unusedFishes) - newUnusedFishes >= 5)
                {
                    unusedFish.realZ = i;
                    unusedFish.position = new Vector2(-visibleScreenWidth / (2.0f * padTouchKoeff) + 100.0f + (4.0f - i) * 100f, -cameraHeight / 2.0f + 100.0f);
                }
                else
                {
                    // With fewer than five old fish, realZ is raised by 5 - old and x starts one
                    // step left of the last old slot. Example with two old fish: new fish 2 gets
                    // realZ 5 and x at left edge + 0, and new fish 3 gets realZ 6 and x at left
                    // edge - 100.
                    unusedFish.realZ = i + 5 - (DecodeIntVariable(unusedFishes) - newUnusedFishes);
                    unusedFish.position = new Vector2(-visibleScreenWidth / (2.0f * padTouchKoeff) + 100.0f + ((-1 + (DecodeIntVariable(unusedFishes) - newUnusedFishes)) - i) * 100f, -cameraHeight / 2.0f + 100.0f);
                }
            }
            unusedFish.dt = 0.0f;
            // Every fish appends one value to each of the eight parallel lists, so index i refers
            // to the same fish in all of them. Old fish keep a base of 0 and a random offset 30
            // units long as their destination.
            unusedFishesList.Add(unusedFish);
            unusedFishesSuperSwimming.Add(false);
            unusedFishesPositionsXList.Add(unusedFish.position.x);
            unusedFishesPositionsYList.Add(unusedFish.position.y);
            unusedFishesBaseXList.Add(0.0f);
            unusedFishesBaseYList.Add(0.0f);
            float[] destination = GetNewUnusedDestination();
            unusedFishesDestinationsXList.Add(destination[0]);
            unusedFishesDestinationsYList.Add(destination[1]);
        }
        for (int i = 0; i < unusedFishesList.Count; i++)
        {
            if (i >= DecodeIntVariable(unusedFishes) - newUnusedFishes)
            {
                // Undoes the +5 - old shift from the spawn step, so realZ becomes the slot the
                // fish swims to. Example: 5 - 2 = 3 turns realZ 5 into 2. Five or more older fish
                // gave no shift.
                if (DecodeIntVariable(unusedFishes) - newUnusedFishes < 5)
                    unusedFishesList[i].realZ -= 5 - (DecodeIntVariable(unusedFishes) - newUnusedFishes);
                // A new fish's base becomes its spawn point. Its destination is the absolute slot
                // x for its corrected realZ, shifted by realBuildingsCurrentDX, at row height.
                // Continuing the example, realZ 2 targets the left edge + 300 +
                // realBuildingsCurrentDX.
                unusedFishesBaseXList[i] = unusedFishesList[i].position.x;
                unusedFishesBaseYList[i] = unusedFishesList[i].position.y;
                unusedFishesDestinationsXList[i] = -visibleScreenWidth / (2.0f * padTouchKoeff) + 100.0f + (4.0f - unusedFishesList[i].realZ) * 100f + realBuildingsCurrentDX;
                unusedFishesDestinationsYList[i] = -cameraHeight / 2.0f + 100.0f;
                unusedFishesSuperSwimming[i] = true;
            }
        }
        // Reset so a later call treats every fish as already placed in the row.
        newUnusedFishes = 0;
    }
    /// <summary>
    /// Returns a random offset exactly 30 units long. dx is drawn from 0 to 30 and dy = sqrt(900 -
    /// dx²), then each sign is flipped with even odds. Example: dx 18 gives dy 24, one of the
    /// points (±18, ±24).
    /// </summary>
    private float[] GetNewUnusedDestination()
    {
        float[] destination = new float[2];
        destination[0] = 0.0f;
        destination[1] = 0.0f;
        float dx = Random.Range(0.0f, 30.0f);
        // The float Random.Range includes its maximum, so dx never exceeds 30, 900 - dx² is never
        // negative and the square root is always defined. dx = 30 gives dy = 0.
        float dy = Mathf.Sqrt(900.0f - dx * dx);
        // The integer Random.Range(0, 2) returns only 0 or 1.
        if (Random.Range(0, 2) == 0)
        {
            dx = -dx;
        }
        if (Random.Range(0, 2) == 0)
        {
            dy = -dy;
        }
        destination[0] = dx;
        destination[1] = dy;
        return destination;
    }
    /// <summary>
    /// Creates the tutorial finger off-screen and copies its initial sprite size into realSizeX and
    /// realSizeY. Setting tutorialFingerExist to true and the step to 0 starts the tutorial at its
    /// first step.
    /// </summary>
    private void CreateTutorial()
    {
        tutorialFinger = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        tutorialFinger._spriteContainer = SharkTextures;
        tutorialFinger.frameName = "tutorialFinger";
        tutorialFinger.depth = -993;
        tutorialFinger.gameObject.layer = 8;
        tutorialFinger.position = new Vector2(-9999.0f, 0f);
        tutorialFinger.realSizeX = tutorialFinger.size.x;
        tutorialFinger.realSizeY = tutorialFinger.size.y;
        tutorialFinger.realZ = 0;
        tutorialFingerExist = true;
        tutorialCurrentStep = 0;
    }
    /// <summary>
    /// Destroys each fish's GameObject and clears all eight fish lists together so their indexes
    /// stay aligned. newUnusedFishes is left unchanged.
    /// </summary>
    private void RemoveUnusedFishes()
    {
        for (int i = unusedFishesList.Count - 1; i >= 0; i--)
        {
            Destroy(unusedFishesList[i].gameObject);
        }
        unusedFishesList.Clear();
        unusedFishesSuperSwimming.Clear();
        unusedFishesPositionsXList.Clear();
        unusedFishesPositionsYList.Clear();
        unusedFishesDestinationsXList.Clear();
        unusedFishesDestinationsYList.Clear();
        unusedFishesBaseXList.Clear();
        unusedFishesBaseYList.Clear();
    }
    /// <summary>
    /// Returns number2 when the values are equal, or when either is NaN, because the comparison is
    /// then false.
    /// </summary>
    private float GetMinValue(float number1, float number2)
    {
        if (number1 < number2)
        {
            return number1;
        }
        else
        {
            return number2;
        }
    }
    /// <summary>
    /// Like GetMinValue, returns number2 on equal values or NaN.
    /// </summary>
    private float GetMaxValue(float number1, float number2)
    {
        if (number1 > number2)
        {
            return number1;
        }
        else
        {
            return number2;
        }
    }
    /// <summary>
    /// Opens the buy-land dialog only when index is the first buildingTypes entry equal to -1. Any
    /// other index returns without creating anything. Example: types [3, -1, -1] give newIndex 1,
    /// so only index 1 opens the dialog. If no entry is -1, newIndex stays 0 and index 0 still
    /// passes.
    /// </summary>
    private void CreateNewSpaceMenu(int index)
    {
        int newIndex = 0;
        for (int i = 0; i < buildingTypes.Count; i++)
        {
            if (buildingTypes[i] == -1 && newIndex == 0)
            {
                newIndex = i;
                break;
            }
        }
        if (newIndex != index)
        {
            return;
        }
        blackFade.gameObject.GetComponent<Renderer>().enabled = true;
        isBlackFading = true;
        isBlackFadingIn = true;
        // The fade goes to depth -10 here, compared with -7 for the shop.
        blackFade.depth = -10;
        // Records which land slot the dialog is for. RemoveNewSpaceMenu resets it to -1.
        newSpaceMenuIndex = index;
        //Create Background
        OTSprite bMTitle = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        bMTitle._spriteContainer = SharkTextures;
        bMTitle.frameName = "shopLabelBack";
        bMTitle.depth = -888;
        bMTitle.gameObject.layer = 8;
        bMTitle.position = new Vector2(0f, 0f);
        newSpaceMenuSprites.Add(bMTitle);
        //Create Close Button
        OTSprite bMCloseButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        bMCloseButton._spriteContainer = SharkTextures;
        bMCloseButton.frameName = "shopButtonClose";
        bMCloseButton.depth = -890;
        bMCloseButton.gameObject.layer = 8;
        // Puts the close button at the background's top-right corner, 10 units in from each edge.
        // It reads bMTitle's size, so it must come after the background is set up.
        bMCloseButton.position = new Vector2(bMTitle.position.x + bMTitle.size.x / 2f - 10f, bMTitle.position.y + bMTitle.size.y / 2f - 10f);
        newSpaceMenuSprites.Add(bMCloseButton);
        //Create Buy New Space Button
        OTSprite nSMenuBuyButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        nSMenuBuyButton._spriteContainer = SharkTextures;
        nSMenuBuyButton.frameName = "shopButtonGreen";
        nSMenuBuyButton.depth = -890;
        nSMenuBuyButton.gameObject.layer = 8;
        nSMenuBuyButton.position = new Vector2(0f, -140f);
        newSpaceMenuSprites.Add(nSMenuBuyButton);
        //Create Coin Image
        OTSprite nSMenuCoin = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        nSMenuCoin._spriteContainer = SharkTextures;
        nSMenuCoin.frameName = "shopCoinLabel";
        nSMenuCoin.depth = -892;
        nSMenuCoin.gameObject.layer = 8;
        nSMenuCoin.position = new Vector2(50f, -140f);
        newSpaceMenuSprites.Add(nSMenuCoin);
        //Create Space Header
        GameObject nSMenuSpaceHeader = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        nSMenuSpaceHeader.GetComponent<GUIText>().fontSize = (int)((40.0f) * padTouchKoeff * fontSizeMultiplier);
        nSMenuSpaceHeader.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f), HeightToScreen(fishesDestinationsSpeed), -200.0f);
        // The header and description text are chosen by isEnglish, with Russian text otherwise.
        if (isEnglish)
        {
            nSMenuSpaceHeader.GetComponent<GUIText>().text = "Land for sale";
        }
        else
        {
            nSMenuSpaceHeader.GetComponent<GUIText>().text = "Участок земли";
        }
        nSMenuSpaceHeader.layer = 8;
        newSpaceMenuTexts.Add(nSMenuSpaceHeader);
        //Create Space Description
        GameObject nSMenuSpaceDescription = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        nSMenuSpaceDescription.GetComponent<GUIText>().fontSize = (int)((40.0f) * padTouchKoeff * fontSizeMultiplier);
        nSMenuSpaceDescription.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f), HeightToScreen(10f), -200.0f);
        if (isEnglish)
        {
            nSMenuSpaceDescription.GetComponent<GUIText>().text = "Buy additional\npiece of land!";
        }
        else
        {
            nSMenuSpaceDescription.GetComponent<GUIText>().text = "Купить новый\nучасток земли\nдля строительства";
        }
        nSMenuSpaceDescription.layer = 8;
        newSpaceMenuTexts.Add(nSMenuSpaceDescription);
        //Create Coins Price
        GameObject nSMenuSpaceCost = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        nSMenuSpaceCost.GetComponent<GUIText>().fontSize = (int)((40.0f) * padTouchKoeff * fontSizeMultiplier);
        // Anchored middle-right so the price's right end stays fixed however many digits it has.
        nSMenuSpaceCost.GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
        nSMenuSpaceCost.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(24f), HeightToScreen(buildMenuButtonsDY), -200.0f);
        // The price rises linearly with land already bought. Example: newSpacePriceDelta 50 and
        // newSpacesBought 3 give 100 + 150 = 250. Concatenating with string.Empty turns the int
        // into text.
        int cost = 100 + newSpacePriceDelta * newSpacesBought;
        nSMenuSpaceCost.GetComponent<GUIText>().text = string.Empty + cost;
        nSMenuSpaceCost.layer = 8;
        newSpaceMenuTexts.Add(nSMenuSpaceCost);
    }
    /// <summary>
    /// Closes the land dialog, starts the fade out and marks no slot as selected before destroying
    /// the dialog's sprites and texts.
    /// </summary>
    private void RemoveNewSpaceMenu()
    {
        isBlackFading = true;
        isBlackFadingIn = false;
        newSpaceMenuIndex = -1;
        for (int i = newSpaceMenuSprites.Count - 1; i >= 0; i--)
        {
            Destroy(newSpaceMenuSprites[i].gameObject);
        }
        newSpaceMenuSprites.Clear();
        for (int i = newSpaceMenuTexts.Count - 1; i >= 0; i--)
        {
            Destroy(newSpaceMenuTexts[i]);
        }
        newSpaceMenuTexts.Clear();
    }
    /// <summary>
    /// Creates five hidden warning slots, numbered 0 to 4: energy, food, fresh, error and help.
    /// Each slot has an icon sprite and a text object at the same list index. The lists are
    /// appended to, never cleared here.
    /// </summary>
    private void CreateNotEnoughElements()
    {
        // The warning row sits 80 units below the top edge of the camera view.
        notEnoughY = cameraHeight / 2.0f - 80.0f;
        for (int i = 0; i < 5; i++)
        {
            // notEnoughPositions is indexed directly, so it must already hold at least five
            // elements. Every slot's entry starts at -1.
            notEnoughPositions[i] = -1;
            //Create Label Sprite
            OTSprite notEnoughLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            notEnoughLabel._spriteContainer = SharkTextures;
            switch (i)
            {
                case 0:
                    notEnoughLabel.frameName = "smallIconEnergy";
                break;
                case 1:
                    notEnoughLabel.frameName = "smallIconFood";
                    break;
                case 2:
                    notEnoughLabel.frameName = "smallIconFresh";
                    break;
                case 3:
                    notEnoughLabel.frameName = "errorLabel";
                    break;
                case 4:
                    notEnoughLabel.frameName = "helpSign";
                    break;
                default:
                    notEnoughLabel.frameName = "errorLabel";
                    break;
            }
            notEnoughLabel.depth = -900;
            // Warnings use layer 0 rather than the menus' layer 8. Their renderers start off, so
            // they stay invisible until shown.
            notEnoughLabel.gameObject.layer = 0;
            notEnoughLabel.gameObject.GetComponent<Renderer>().enabled = false;
            notEnoughLabel.position = new Vector2(-9999.0f, 0.0f);
            notEnoughResourcesLabels.Add(notEnoughLabel);
            //Create Text
            GameObject notEnoughText = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
            notEnoughText.GetComponent<GUIText>().fontSize = (int)((32.0f) * padTouchKoeff * fontSizeMultiplier);
            notEnoughText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(0.0f), -200.0f);
            // All five texts start empty.
            switch (i)
            {
                case 0:
                    notEnoughText.GetComponent<GUIText>().text = string.Empty;
                    break;
                case 1:
                    notEnoughText.GetComponent<GUIText>().text = string.Empty;
                    break;
                case 2:
                    notEnoughText.GetComponent<GUIText>().text = string.Empty;
                    break;
                case 3:
                    notEnoughText.GetComponent<GUIText>().text = string.Empty;
                    break;
                case 4:
                    notEnoughText.GetComponent<GUIText>().text = string.Empty;
                    break;
            }
            notEnoughText.layer = 0;
            // Anchored middle-left so the text grows rightward from its position.
            notEnoughText.GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
            notEnoughResourcesTexts.Add(notEnoughText);
        }
    }
}
