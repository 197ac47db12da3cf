using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using static GameLogicStart;
#if UNITY_IOS
using UnityEngine.SocialPlatforms.GameCenter;
#endif

public partial class FarmScene : MonoBehaviour
{
    /// <summary>
    /// Sets the farm going: clears the menu indexes, reads back what PassVariables and the other
    /// scenes saved, sets the values the screen reads before anything assigns them, then builds the
    /// buildings row (with the saved buildings put back), the top bar, the warnings, the waiting
    /// fish and the bubbles, and the welcome panel on a first visit or the tutorial after it.
    /// </summary>
    private void Start()
    {
        // -1 marks "none" for each of these; 0 is a real index or id.
        currentBuilding = -1;
        currentBuildingMenu = -1;
        confirmationMenuIndex = -1;
        newSpaceMenuIndex = -1;
        selectedFish = -1;
        selectedUnusedFish = -1;
        superFreeFishIndex = -1;
        errorID = -1;
        helpID = -1;
        curTime = DateTime.Now;
        Application.targetFrameRate = 60;
        isEnglish = true;
        isOnline = Application.internetReachability != NetworkReachability.NotReachable;
        firstEncryption = true;

        // Sizes and tuning values of the scene.
        maximumRealBuildings = 12;
        realBuildingSizeX = 199.0f;
        buildingGatesType = 999;
        turtleMaxKeyFrames = 3;
        fontSizeMultiplier = 1.0f;
        realBuildingPositionY = -200.0f;
        realBuildingTextDY = -90.0f;
        buildingGreenLightAlpha = 1.0f;
        resourceLabelSizeX = 170.0f;
        redResourcesAlpha = 1.0f;
        notEnoughX = -225.0f;
        tempFishSizeX = 100.0f;
        freeFishStateDX = 30.0f;
        freeFishesLeftBorder = -visibleScreenWidth / (2.0f * padTouchKoeff);
        freeFishesRightBorder = visibleScreenWidth / (2.0f * padTouchKoeff);
        bubbleDestroyLine = cameraHeight / 2.0f + 100.0f;
        bubblesSuperAnimationSpeed = 1.4f;
        livesTime = 1800.0f;
        helpTime = 3.0f;
        // Layout of the shop cards and the building menu; the hearts' path (the second arc ends
        // where the third begins, 130 and 210 to the side); the house and land prices.
        aHBotDX = 210.0f;
        aHLeftDX = 130.0f;
        aHMiddleRadius = 70.0f;
        buildingsShopButtonDY = -130.0f;
        buildingsShopPriceDY = -130.0f;
        buildingsShopNameDY = -40.0f;
        buildMenuFishesBaseDX = -150.0f;
        buildMenuFishesDX = 150.0f;
        buildMenuFishesBaseDY = 100.0f;
        buildMenuButtonsDX = 150.0f;
        buildMenuButtonsDY = -140.0f;
        buildMenuResoursesDX = -110.0f;
        buildMenuResoursesDY = -72.0f;
        buildMenuSmallDescriptionsDY = -72.0f;
        jellyFishX = 52.0f;
        buildingHousePriceLevel1 = 170;
        newSpacePriceDelta = 50;

        // Saved values. A first visit starts with some energy, food and fresh, and three fish
        // waiting to be adopted.
        EncryptedPlayerPrefs.keys = new string[5];
        EncryptedPlayerPrefs.keys[0] = "KEY_PLACEHOLDER_0";
        EncryptedPlayerPrefs.keys[1] = "KEY_PLACEHOLDER_1";
        EncryptedPlayerPrefs.keys[2] = "KEY_PLACEHOLDER_2";
        EncryptedPlayerPrefs.keys[3] = "KEY_PLACEHOLDER_3";
        EncryptedPlayerPrefs.keys[4] = "KEY_PLACEHOLDER_4";
        helpState = PlayerPrefs.GetInt("HelpStateZYC", -1);
        newSpacesBought = PlayerPrefs.GetInt("NewSpacesBoughtZYC", 0);
        playerID = PlayerPrefs.GetInt("PlayerIDZZC", -1);
        pIDChanges = PlayerPrefs.GetInt("PIDChangesZYC", 0);
        levelsId = PlayerPrefs.GetInt("LevelsIdZZC", 0);
        ggID = PlayerPrefs.GetInt("GGIDZZC", 0);
        firstDate = PlayerPrefs.GetString("FirstDateZYC", string.Empty);
        retention = PlayerPrefs.GetString("RetentionZYC", string.Empty);
        openedLevel = PlayerPrefs.GetInt("OpenedLevelZYC", 1);
        gameSessions = PlayerPrefs.GetInt("GameSessionsZYC", 0);
        lives = PlayerPrefs.GetString("LivesSZZC", EncodeIntVariable(5));
        fLives = DecodeIntVariable(lives);
        gold = PlayerPrefs.GetString("GoldSZZC", EncodeIntVariable(0));
        energy = PlayerPrefs.GetString("EnergySZZC", EncodeIntVariable(100));
        fEnergy = DecodeIntVariable(energy);
        fFood = DecodeIntVariable(PlayerPrefs.GetString("FoodSZZC", EncodeIntVariable(100)));
        fFresh = DecodeIntVariable(PlayerPrefs.GetString("FreshSZZC", EncodeIntVariable(100)));
        unusedFishes = PlayerPrefs.GetString("UnusedFishesSZZC", EncodeIntVariable(3));
        saleTimer = PlayerPrefs.GetFloat("SaleTimerZYC", 0.0f);
        farmTimer = PlayerPrefs.GetFloat("FarmTimerZYC", 0.0f);
        infiniteLivesTimer = EncryptedPlayerPrefs.GetFloat("InfiniteLivesTimerZYC", 0.0f);
        livesTimer = EncryptedPlayerPrefs.GetFloat("LivesTimerZYC", 0.0f);
        gtTimer = EncryptedPlayerPrefs.GetFloat("GTTimerZYC", 0.0f);
        hoursTimers = new float[24];
        for (int i = 0; i < 24; i++)
        {
            hoursTimers[i] = PlayerPrefs.GetFloat("HoursTimers" + i + "ZYC", 0.0f);
        }
        starsOnLevel = new int[200];
        for (int i = 0; i < 200; i++)
        {
            starsOnLevel[i] = PlayerPrefs.GetInt("StarsOnLevelZYC" + i, 0);
        }

        // Per-slot arrays, five bubbles, the five warning rows. An empty slot's timer is 99999,
        // as RemoveFakeBuilding leaves it.
        bTypes = new int[maximumRealBuildings];
        bCurrentFishes = new int[maximumRealBuildings];
        bLevels = new int[maximumRealBuildings];
        bStateTimers = new float[39];
        for (int i = 0; i < maximumRealBuildings; i++)
        {
            buildingTimersList.Add(99999.0f);
        }
        bubbles = new OTSprite[5];
        bubblesPositions = new Vector2[5];
        bubblesSizes = new Vector2[5];
        bubbleScale = new float[5];
        bubbleScaleUp = new bool[5];
        bubbleSpeed = new float[5];
        bubblesSuperAnimation = new bool[5];
        bubblesSuperAnimationIn = new int[5];
        notEnoughPositions = new int[5];
        prevQuaters = new int[4];

        // The black overlay the menus fade in, hidden until then.
        blackFade = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        blackFade._spriteContainer = SharkTextures;
        blackFade.frameName = "blackFade";
        blackFade.alpha = 0.0f;
        blackFade.depth = -900;
        blackFade.position = new Vector2(0.0f, 0.0f);
        blackFade.size = new Vector2(ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
        blackFade.gameObject.layer = 8;
        blackFade.gameObject.GetComponent<Renderer>().enabled = false;

        // The rubies counter in the top right corner, as on the start screen.
        rubiesSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        rubiesSprite._spriteContainer = SharkTextures;
        rubiesSprite.frameName = "rubiesMenu";
        rubiesSprite.depth = -940;
        rubiesSprite.position = new Vector2(visibleScreenWidth / (2.0f * padTouchKoeff) - 20.0f - rubiesSprite.size.x / 2.0f, cameraHeight / 2.0f - 16.0f - rubiesSprite.size.y / 2.0f);
        rubiesSprite.gameObject.layer = 8;
        rubiesText = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        rubiesText.GetComponent<GUIText>().fontSize = (int)(32.0f * padTouchKoeff * fontSizeMultiplier);
        rubiesText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(rubiesSprite.position.x + 11.0f), HeightToScreen(rubiesSprite.position.y - 4.0f), -200.0f);
        rubiesText.GetComponent<GUIText>().text = string.Empty + DecodeIntVariable(PlayerPrefs.GetString("RubiesSZZC", EncodeIntVariable(0)));
        rubiesText.layer = 8;

        // One light per slot of the row; RedrawBuildings places and shows them.
        for (int i = 0; i < 8; i++)
        {
            OTSprite greenLight = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            greenLight._spriteContainer = SharkTextures;
            greenLight.frameName = "buildingGreenLight";
            greenLight.depth = -450;
            greenLight.position = new Vector2(-9999.0f, 0.0f);
            greenLight.gameObject.GetComponent<Renderer>().enabled = false;
            buildingGreenLightsList.Add(greenLight);
        }

        CreateArrays();
        CreateFreeArrays();
        CreateBuildings();
        // CreateBuildings keeps only empty and locked slots; the saved buildings are put back
        // silently with their saved timers. A first visit opens the row with the gates in slot 0.
        isStartFakeBuilding = true;
        notFakeTimer = true;
        if (bTypes[0] == -1)
        {
            CreateFakeBuilding(buildingGatesType, 0, 0, 1);
        }
        for (int i = 0; i < maximumRealBuildings; i++)
        {
            if (bTypes[i] > 0)
            {
                buildingTimersList[i] = bStateTimers[i];
                CreateFakeBuilding(bTypes[i], i, bCurrentFishes[i], bLevels[i]);
            }
        }
        isStartFakeBuilding = false;
        notFakeTimer = false;
        // The adopted fish that were still swimming free when the farm was left.
        for (int i = 0; i < PlayerPrefs.GetInt("FreeFishesZYC", 0); i++)
        {
            CreateFreeFish(0, true, 0);
        }
        RedrawBuildings();
        CreateResourcesLabels();
        CreateBuildButton();
        CreateNotEnoughElements();
        RedrawNotEnoughElements();
        CreateUnusedFishes();
        CreateBubbles();
        if (helpState == -1)
        {
            CreateStartLabel();
        }
        if (helpState >= 0 && helpState <= 7)
        {
            CreateTutorial();
        }
    }

    /// <summary>
    /// One frame of the farm, in the start screen's way: the black fade, bubbles, production
    /// timers, flying hearts, swimming fish, the warning and help timers, the top bar and the
    /// tutorial finger; then the touches: a touch that begins is a tap (Tap), a moved one scrolls
    /// the open shop or else the buildings row.
    /// </summary>
    private void Update()
    {
        // Animation time is a fixed step of 1/targetFrameRate, as on the start screen.
        float frameTime = 1f / (float)Application.targetFrameRate;
        // Black overlay fades at 5 per second, in up to pinkAnimationDisappearMinimumScale (a dim,
        // not a black-out), out to hidden.
        if (isBlackFading)
        {
            if (isBlackFadingIn)
            {
                blackFade.alpha += 5f * frameTime;
                if (blackFade.alpha >= pinkAnimationDisappearMinimumScale)
                {
                    blackFade.alpha = pinkAnimationDisappearMinimumScale;
                    isBlackFading = false;
                }
            }
            else
            {
                blackFade.alpha -= 5f * frameTime;
                if (blackFade.alpha <= 0f)
                {
                    blackFade.alpha = 0f;
                    isBlackFading = false;
                    blackFade.gameObject.GetComponent<Renderer>().enabled = false;
                }
            }
        }
        // Bubbles rise at their own speed at their real size, bubbleScale wide and 2 less it high;
        // CreateBubble sends the first one past bubbleDestroyLine back to the bottom.
        for (int i = 0; i < 5; i++)
        {
            bubblesSizes[i] = new Vector2(bubbles[i].realSizeX * bubbleScale[i], bubbles[i].realSizeY * (2f - bubbleScale[i]));
            bubbles[i].size = bubblesSizes[i];
            bubblesPositions[i] = new Vector2(bubblesPositions[i].x, bubblesPositions[i].y + bubbleSpeed[i] * frameTime);
            bubbles[i].position = bubblesPositions[i];
        }
        CreateBubble();
        // Production, as the menu's time left reads it: a building whose menu shows a timer counts
        // it down by its fish count each second, at half speed without food and not at all
        // without energy (but the energy station); it stops at 0, where RedrawBuildings shows
        // the product.
        for (int i = 0; i < maximumRealBuildings; i++)
        {
            if (buildingTypes[i] > 1 && (buildingTypes[i] < 5 || buildingTypes[i] == 11) && (buildingTypes[i] == 2 || fEnergy > 0) && buildingTimersList[i] > 0f)
            {
                buildingTimersList[i] = GetMaxValue(0f, buildingTimersList[i] - buildingCurrentFishes[i] * frameTime * (fFood <= 0 ? 0.5f : 1f));
            }
        }
        // Hearts wait out their delay, then fly the path CreateAnimatedHeart set, faster and
        // faster: up the first arc to its top, down the second to the left point and the third
        // to the bottom point, then round the circle into their counter, which grows by the
        // heart's number within its storage cap.
        List<float>[] arcA = { aHParabolic1A, aHParabolic2A, aHParabolic3A };
        List<float>[] arcB = { aHParabolic1B, aHParabolic2B, aHParabolic3B };
        List<float>[] arcC = { aHParabolic1C, aHParabolic2C, aHParabolic3C };
        List<Vector2>[] arcEnd = { aHTopsList, aHLeftsList, aHBotsList };
        for (int i = 0; i < animatedHeartsList.Count; i++)
        {
            OTSprite heart = animatedHeartsList[i];
            int state = aHCurrentState[i];
            if (state > 3)
            {
                continue;
            }
            if (heart.dt > 0f)
            {
                heart.dt -= frameTime;
                heart.gameObject.GetComponent<Renderer>().enabled = heart.dt <= 0f;
                continue;
            }
            aHAccelerationsList[i] += 600f * frameTime;
            float step = (300f + aHAccelerationsList[i]) * frameTime;
            float side = Math.Sign(aHBotsList[i].x - aHTopsList[i].x);
            Vector2 at = animatedHeartsPosition[i];
            if (state < 3)
            {
                at.x += side * step;
                at.y = arcA[state][i] * at.x * at.x + arcB[state][i] * at.x + arcC[state][i];
                if ((at.x - arcEnd[state][i].x) * side >= 0f)
                {
                    at = arcEnd[state][i];
                    aHCurrentState[i]++;
                }
            }
            else
            {
                float angle = (float)Math.Atan2(at.y - aHCircle4B[i], at.x - aHCircle4A[i]);
                angle += Math.Sign((aHBotsList[i].x - aHCircle4A[i]) * (aHMiddlesList[i].y - aHCircle4B[i]) - (aHBotsList[i].y - aHCircle4B[i]) * (aHMiddlesList[i].x - aHCircle4A[i])) * step / aHCircle4R[i];
                at = new Vector2(aHCircle4A[i] + aHCircle4R[i] * Mathf.Cos(angle), aHCircle4B[i] + aHCircle4R[i] * Mathf.Sin(angle));
                Vector2 counter = heart.maxDt == 2f ? foodSpritePosition : (heart.maxDt == 3f ? freshSpritePosition : energySpritePosition);
                if (Mathf.Abs(at.x - counter.x) + Mathf.Abs(at.y - counter.y) <= 2f * step)
                {
                    if (heart.maxDt == 2f)
                    {
                        fFood = Math.Min(fFood + (int)heart.realZ, maximumFood);
                    }
                    else if (heart.maxDt == 3f)
                    {
                        fFresh = Math.Min(fFresh + (int)heart.realZ, maximumFresh);
                    }
                    else
                    {
                        fEnergy = Math.Min(fEnergy + (int)heart.realZ, maximumEnergy);
                        energy = EncodeIntVariable(fEnergy);
                    }
                    Destroy(heart.gameObject);
                    aHCurrentState[i] = 4;
                }
            }
            animatedHeartsPosition[i] = at;
            heart.position = at;
        }
        // Free fish: one sent to a building swims there at fishesDestinationsSpeed and moves in;
        // the others swim at their speed between the left border (kept past the gates) and the
        // right one, and between freeFishesBottomBorder and 200, turning at each (with a new speed
        // at the sides). Each fish's state icon stays above it on the side it faces.
        for (int i = freeFishesList.Count - 1; i >= 0; i--)
        {
            Vector2 at = freeFishesList[i].position;
            int home = freeFishesFinalStates[i] - 1;
            if (home >= 0)
            {
                Vector2 to = new Vector2(buildingPositionsX[home], realBuildingPositionY);
                freeFishIsRight[i] = to.x > at.x;
                at = Vector2.MoveTowards(at, to, fishesDestinationsSpeed * frameTime);
                if (at.x == to.x && at.y == to.y)
                {
                    buildingCurrentFishes[home]++;
                    RemoveFreeFish(i);
                    continue;
                }
            }
            else
            {
                at = new Vector2(at.x + (freeFishIsRight[i] ? 1f : -1f) * freeFishesSpeedX[i] * frameTime, at.y + (freeFishIsDown[i] ? -1f : 1f) * freeFishesSpeedY[i] * frameTime);
                if ((at.x < GetMaxValue(freeFishesLeftBorder, buildingPositionsX[0] + 99.5f) && !freeFishIsRight[i]) || (at.x > freeFishesRightBorder && freeFishIsRight[i]))
                {
                    freeFishIsRight[i] = !freeFishIsRight[i];
                    float[] speed = GetNewFreeFishSpeed();
                    freeFishesSpeedX[i] = speed[0];
                    freeFishesSpeedY[i] = speed[1];
                }
                if ((at.y < freeFishesBottomBorder && freeFishIsDown[i]) || (at.y > 200f && !freeFishIsDown[i]))
                {
                    freeFishIsDown[i] = !freeFishIsDown[i];
                }
            }
            freeFishesList[i].flipHorizontal = !freeFishIsRight[i];
            freeFishesList[i].position = at;
            freeFishesSpritesList[i].position = new Vector2(at.x + (freeFishIsRight[i] ? freeFishStateDX : -freeFishStateDX), at.y + 30f);
            freeAnimX[i] = at.x;
            freeAnimY[i] = at.y;
        }
        // Waiting fish: a newcomer swims to its place in the row (scrolled with the row) at
        // fishesDestinationsSpeed; the others drift round their place, at 30 a second, to a new
        // point of GetNewUnusedDestination each time they reach one. RedrawBuildings places them.
        for (int i = 0; i < unusedFishesList.Count; i++)
        {
            Vector2 to = new Vector2(unusedFishesDestinationsXList[i], unusedFishesDestinationsYList[i]);
            if (!unusedFishesSuperSwimming[i])
            {
                to = new Vector2(to.x - visibleScreenWidth / (2.0f * padTouchKoeff) + 100.0f + (4.0f - unusedFishesList[i].realZ) * 100f + realBuildingsCurrentDX, to.y - cameraHeight / 2.0f + 100.0f);
            }
            Vector2 at = Vector2.MoveTowards(new Vector2(unusedFishesPositionsXList[i], unusedFishesPositionsYList[i]), to, (unusedFishesSuperSwimming[i] ? fishesDestinationsSpeed : 30f) * frameTime);
            unusedFishesList[i].flipHorizontal = to.x < unusedFishesPositionsXList[i];
            unusedFishesPositionsXList[i] = at.x;
            unusedFishesPositionsYList[i] = at.y;
            if (at.x == to.x && at.y == to.y)
            {
                unusedFishesSuperSwimming[i] = false;
                float[] destination = GetNewUnusedDestination();
                unusedFishesDestinationsXList[i] = destination[0];
                unusedFishesDestinationsYList[i] = destination[1];
            }
        }
        RedrawBuildings();
        // The open building menu follows its timer and fish (CreateBuildingMenu's reuse).
        if (currentBuildingMenu != -1)
        {
            CreateBuildingMenu(currentBuildingMenu);
        }
        // An error shows for errorTimer, a help for helpTimer; a CreateHLabel help comes up
        // infoLabelTicks frames after it is asked for.
        if (errorTimer > 0f)
        {
            errorTimer -= frameTime;
            if (errorTimer <= 0f)
            {
                errorID = -1;
            }
        }
        if (helpTimer > 0f)
        {
            helpTimer -= frameTime;
            if (helpTimer <= 0f)
            {
                helpID = -1;
            }
        }
        if (infoLabelIsDown && --infoLabelTicks <= 0)
        {
            infoLabelIsDown = false;
            CreateRealHLabel(infoLabelNumber);
        }
        RedrawNotEnoughElements();
        // The top bar is built again when a figure it shows has changed (not under the shop,
        // which hides it).
        if (bShopLabel.Count == 0 && (goldText.GetComponent<GUIText>().text != string.Empty + DecodeIntVariable(gold) || energyText.GetComponent<GUIText>().text != fEnergy + "/" + maximumEnergy || foodText.GetComponent<GUIText>().text != fFood + "/" + maximumFood || freshText.GetComponent<GUIText>().text != fFresh + "/" + maximumFresh || fishesText.GetComponent<GUIText>().text != fFishes + "/" + maximumFishes))
        {
            RemoveResourcesLabels();
            CreateResourcesLabels();
        }
        // Tutorial, helpState 0 to 7: build a house (help 1: open the shop, pick the house, put
        // it on plot 2, the one lit at step 2), adopt a fish (help 2), build an energy station
        // (help 3, any lit plot), send it a worker (help 4: select a free fish, tap the station).
        // The finger points at each step's target and walks on when the step is done; past 7 it
        // goes. Its moves are the start screen's: fade out, move, fade in, then press in a loop.
        if (tutorialFinger != null)
        {
            Vector2 target = buildButton.position;
            int help = 0;
            bool done = false;
            switch (helpState)
            {
                case 0:
                case 4:
                    help = helpState == 0 ? 1 : 3;
                    done = bShopLabel.Count > 0;
                    break;
                case 1:
                case 5:
                    // The house's card is the first of the shop, the energy station's the second.
                    if (bShopBuyButtons.Count > 0)
                    {
                        target = bShopBuyButtons[helpState / 4].position;
                    }
                    done = currentBuilding == helpState / 4 + 1;
                    break;
                case 2:
                case 6:
                    target = new Vector2(buildingPositionsX[helpState == 2 ? 2 : Math.Max(0, buildingTypes.IndexOf(0))], realBuildingPositionY);
                    done = buildingTypes.Contains(helpState / 4 + 1);
                    break;
                case 3:
                    help = 2;
                    if (unusedFishesList.Count > 0)
                    {
                        target = unusedFishesList[0].position;
                    }
                    done = fFishes > 0;
                    break;
                case 7:
                    help = 4;
                    target = new Vector2(buildingPositionsX[GetFirstEnergy()], realBuildingPositionY);
                    done = buildingCurrentFishes[GetFirstEnergy()] > 0;
                    break;
            }
            if (help > 0)
            {
                CreateHLabel(help);
            }
            if (done)
            {
                helpState++;
            }
            else if (Mathf.Abs(tutorialFingerEndX - 50f - target.x) + Mathf.Abs(tutorialFingerEndY - lvl5CutSceneDY - target.y) > 50f)
            {
                TutorialFingerMove(tutorialFinger.position.x, tutorialFinger.position.y, target.x, target.y, 0.5f);
            }
            if (helpState > 7)
            {
                Destroy(tutorialFinger.gameObject);
                tutorialFinger = null;
                tutorialFingerExist = false;
            }
            else
            {
                if (tutorialFingerTimer > 0f && tutorialFinger.dt <= 0f)
                {
                    tutorialFingerTimer -= frameTime;
                    if (tutorialFingerTimer <= 0f)
                    {
                        tutorialFinger.gameObject.GetComponent<Renderer>().enabled = true;
                    }
                }
                if (tutorialFinger.realZ == 1)
                {
                    if (tutorialFinger.dt > 0f)
                    {
                        tutorialFinger.dt -= frameTime;
                    }
                    else if (tutorialFinger.maxDt == 3f)
                    {
                        tutorialFinger.alpha -= 2f * frameTime;
                        if (tutorialFinger.alpha <= 0f)
                        {
                            tutorialFinger.alpha = 0f;
                            tutorialFinger.maxDt = 0f;
                            tutorialFinger.position = new Vector2(tutorialFingerEndX - 30f, tutorialFingerEndY - 8f);
                            tutorialFinger.size = new Vector2(tutorialFinger.realSizeX, tutorialFinger.realSizeY);
                        }
                    }
                    else if (tutorialFingerTimer <= 0f)
                    {
                        tutorialFinger.alpha += 2f * frameTime;
                        if (tutorialFinger.alpha >= 1f)
                        {
                            tutorialFinger.alpha = 1f;
                            tutorialFinger.realZ = 2;
                        }
                    }
                }
                else if (tutorialFinger.realZ >= 2)
                {
                    // 2 shrinks the finger to 0.8 of its size, 3 grows it back: a press.
                    float grow = (tutorialFinger.realZ == 2 ? -1f : 1f) * frameTime;
                    tutorialFinger.size = new Vector2(tutorialFinger.size.x + grow * tutorialFinger.realSizeX, tutorialFinger.size.y + grow * tutorialFinger.realSizeY);
                    if (tutorialFinger.size.x < 0.8f * tutorialFinger.realSizeX)
                    {
                        tutorialFinger.realZ = 3;
                    }
                    else if (tutorialFinger.size.x >= tutorialFinger.realSizeX)
                    {
                        tutorialFinger.size = new Vector2(tutorialFinger.realSizeX, tutorialFinger.realSizeY);
                        tutorialFinger.realZ = 2;
                    }
                }
            }
        }
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began)
            {
                Tap(TouchToWidth(touch.position.x), TouchToHeight(touch.position.y));
            }
            else if (touch.phase == TouchPhase.Moved && infoSprites.Count + confirmationMenuSprites.Count + newSpaceMenuSprites.Count + buildMenuLabelsList.Count == 0)
            {
                // A drag moves the open shop's cards, or else the buildings row with its
                // waiting fish, within their scroll limits (from 0 to minus the maximum).
                float dx = TouchToWidth(touch.position.x) - TouchToWidth(touch.position.x - touch.deltaPosition.x);
                if (bShopLabel.Count > 0)
                {
                    dx = GetMaxValue(-buildingsShopMaximumDX, GetMinValue(0f, buildingsShopCurrentDX + dx)) - buildingsShopCurrentDX;
                    buildingsShopCurrentDX += dx;
                    for (int k = 0; k < buildingsShopPositionsX.Count; k++)
                    {
                        buildingsShopPositionsX[k] += dx;
                    }
                    RedrawBuildingsShop();
                }
                else
                {
                    dx = GetMaxValue(-realBuildingsMaximumDX, GetMinValue(0f, realBuildingsCurrentDX + dx)) - realBuildingsCurrentDX;
                    realBuildingsCurrentDX += dx;
                    for (int k = 0; k < buildingPositionsX.Count; k++)
                    {
                        buildingPositionsX[k] += dx;
                    }
                    for (int k = 0; k < unusedFishesPositionsXList.Count; k++)
                    {
                        unusedFishesPositionsXList[k] += dx;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A tap at (touchX, touchY) in world units. The open window takes it first, and every tap
    /// while it is open; else the first thing it hits on the screen. Each return ends the tap.
    /// </summary>
    private void Tap(float touchX, float touchY)
    {
        // Welcome panel: its close and green buttons close it; the tutorial follows the first.
        if (infoSprites.Count > 0)
        {
            if (Hit(infoSprites[1], touchX, touchY) || Hit(infoSprites[2], touchX, touchY))
            {
                RemoveInfoLabel();
                if (helpState == 0 && tutorialFinger == null)
                {
                    CreateTutorial();
                }
            }
            return;
        }
        // Confirmation: an upgrade (green button) is charged GetNextPrice and raises the level,
        // keeping the timer; a sale (red) pays GetDestroyPrice back, frees the building's fish and
        // empties the plot (not a house that would leave the city overpopulated).
        if (confirmationMenuSprites.Count > 0)
        {
            int index = confirmationMenuIndex;
            bool upgrade = confirmationMenuSprites[2].frameName == "confirmButtonGreen";
            int price = upgrade ? GetNextPrice(buildingTypes[index], buildingLevels[index]) : -GetDestroyPrice(buildingTypes[index], buildingLevels[index]);
            if (Hit(confirmationMenuSprites[1], touchX, touchY))
            {
                RemoveConfirmationMenu();
            }
            else if (Hit(confirmationMenuSprites[2], touchX, touchY))
            {
                if (price > DecodeIntVariable(gold))
                {
                    CreateInfoLabel(2);
                }
                else if (!upgrade && buildingTypes[index] == 1 && fFishes > maximumFishes - 5)
                {
                    CreateInfoLabel(1);
                }
                else
                {
                    gold = EncodeIntVariable(DecodeIntVariable(gold) - price);
                    if (upgrade)
                    {
                        notFakeTimer = true;
                        CreateFakeBuilding(buildingTypes[index], index, buildingCurrentFishes[index], buildingLevels[index] + 1);
                        notFakeTimer = false;
                    }
                    else
                    {
                        for (int i = 0; i < buildingCurrentFishes[index]; i++)
                        {
                            CreateFreeFish(0, false, 0);
                        }
                        RemoveFakeBuilding(index);
                    }
                    RemoveConfirmationMenu();
                }
            }
            return;
        }
        // Land for sale: close, or buy the plot (it becomes an empty one).
        if (newSpaceMenuSprites.Count > 0)
        {
            int cost = 100 + newSpacePriceDelta * newSpacesBought;
            if (Hit(newSpaceMenuSprites[1], touchX, touchY))
            {
                RemoveNewSpaceMenu();
            }
            else if (Hit(newSpaceMenuSprites[2], touchX, touchY) && cost > DecodeIntVariable(gold))
            {
                CreateInfoLabel(2);
            }
            else if (Hit(newSpaceMenuSprites[2], touchX, touchY))
            {
                gold = EncodeIntVariable(DecodeIntVariable(gold) - cost);
                newSpacesBought++;
                buildingTypes[newSpaceMenuIndex] = 0;
                RemoveNewSpaceMenu();
            }
            return;
        }
        // Building menu: close; Upgrade or Sell (to their confirmation); a fish slot releases
        // that fish, which swims off from the building.
        if (buildMenuLabelsList.Count > 0)
        {
            int index = currentBuildingMenu;
            if (Hit(buildMenuCloseButtonList[0], touchX, touchY))
            {
                RemoveBuildingMenu();
                return;
            }
            for (int i = 0; i < 2; i++)
            {
                if (buildMenuButtonsList[i].gameObject.GetComponent<Renderer>().enabled && Hit(buildMenuButtonsList[i], touchX, touchY))
                {
                    RemoveBuildingMenu();
                    CreateConfirmationMenu(i + 1, index);
                    return;
                }
            }
            for (int i = 0; i < 3 && i < buildingCurrentFishes[index]; i++)
            {
                if (Hit(buildMenuFishesList[i], touchX, touchY))
                {
                    buildingCurrentFishes[index]--;
                    CreateFreeFish(0, false, 0);
                    CreateBuildingMenu(index);
                    return;
                }
            }
            return;
        }
        // Buildings shop: the build button closes it; a card's buy button (shown once unlocked)
        // picks that type to place, at the card's price, while an empty plot is left.
        if (bShopLabel.Count > 0)
        {
            if (Hit(buildButton, touchX, touchY))
            {
                RemoveBuildingsShop();
                ShowAllLabels();
                return;
            }
            for (int i = 0; i < bShopBuyButtons.Count; i++)
            {
                if (bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled && Hit(bShopBuyButtons[i], touchX, touchY))
                {
                    if (!buildingTypes.Contains(0))
                    {
                        CreateInfoLabel(5);
                        return;
                    }
                    int type = buildingsShopTypes[buildingsShopPositionsX.IndexOf(bShopBuildings[i].position.x)];
                    currentBuildingPrice = int.Parse(bShopPrices[i].GetComponent<GUIText>().text);
                    RemoveBuildingsShop();
                    ShowAllLabels();
                    currentBuilding = type;
                    return;
                }
            }
            return;
        }
        if (Hit(buildButton, touchX, touchY))
        {
            CreateBuildingsShop();
            return;
        }
        if (Hit(mapButton, touchX, touchY))
        {
            PassVariables();
            Application.LoadLevel("MapScenePh4s");
            return;
        }
        // Fish swim in front of the buildings. A free fish is selected, to be sent to the next
        // building tapped.
        for (int i = 0; i < freeFishesList.Count; i++)
        {
            if (Hit(freeFishesList[i], touchX, touchY))
            {
                selectedFish = i;
                return;
            }
        }
        // A waiting fish is adopted (while the houses have room): it swims free from its place.
        for (int i = 0; i < unusedFishesList.Count; i++)
        {
            if (Hit(unusedFishesList[i], touchX, touchY))
            {
                if (fFishes >= maximumFishes)
                {
                    CreateInfoLabel(7);
                    return;
                }
                selectedUnusedFish = i;
                fishRemnant = unusedFishesList[i];
                CreateFreeFish(0, false, 0);
                selectedUnusedFish = -1;
                unusedFishes = EncodeIntVariable(DecodeIntVariable(unusedFishes) - 1);
                RemoveUnusedFishes();
                CreateUnusedFishes();
                return;
            }
        }
        // A product sends its heart to the counter and starts the building's timer again.
        for (int i = 0; i < 8; i++)
        {
            if (realBuildingsResources[i].gameObject.GetComponent<Renderer>().enabled && Hit(realBuildingsResources[i], touchX, touchY))
            {
                int index = buildingPositionsX.IndexOf(realBuildings[i].position.x);
                int type = buildingTypes[index];
                CreateAnimatedHeart(realBuildingsResources[i].position.x, realBuildingsResources[i].position.y, 0f, 0, type == 3 ? 2 : (type == 4 ? 3 : 1), GetResourcesGeneration(type, buildingLevels[index]));
                buildingTimersList[index] = GetBuildingTimer(type, buildingLevels[index]);
                return;
            }
        }
        // A plot: an empty one takes the picked building (charged then); the one for sale opens
        // the land offer; a building takes the selected free fish (while it has room) or else
        // opens its menu.
        for (int i = 0; i < 8; i++)
        {
            if (Hit(realBuildings[i], touchX, touchY))
            {
                int index = realBuildings[i].frameName == "buildingLockedSale" ? buildingTypes.IndexOf(-1) : buildingPositionsX.IndexOf(realBuildings[i].position.x);
                if (index < 0 || buildingTypes[index] == buildingGatesType)
                {
                }
                else if (buildingTypes[index] == 0 && currentBuilding != -1 && currentBuildingPrice > DecodeIntVariable(gold))
                {
                    CreateInfoLabel(2);
                }
                else if (buildingTypes[index] == 0 && currentBuilding != -1)
                {
                    gold = EncodeIntVariable(DecodeIntVariable(gold) - currentBuildingPrice);
                    CreateFakeBuilding(currentBuilding, index, 0, 1);
                    currentBuilding = -1;
                }
                else if (buildingTypes[index] == -1)
                {
                    CreateNewSpaceMenu(index);
                }
                else if (buildingTypes[index] > 0 && selectedFish == -1)
                {
                    CreateBuildingMenu(index);
                }
                else if (buildingTypes[index] > 0 && buildingCurrentFishes[index] + freeFishesFinalStates.FindAll(s => s == index + 1).Count >= buildingMaximumFishes[index])
                {
                    CreateInfoLabel(6);
                    selectedFish = -1;
                }
                else if (buildingTypes[index] > 0)
                {
                    freeFishesFinalStates[selectedFish] = index + 1;
                    selectedFish = -1;
                }
                return;
            }
        }
    }

    /// <summary>
    /// Whether (touchX, touchY) is inside the sprite's box (its position plus or minus half its size).
    /// </summary>
    private bool Hit(OTSprite sprite, float touchX, float touchY)
    {
        return touchX < sprite.position.x + sprite.size.x / 2f && touchX > sprite.position.x - sprite.size.x / 2f && touchY < sprite.position.y + sprite.size.y / 2f && touchY > sprite.position.y - sprite.size.y / 2f;
    }

    private void CreateBubbles()
    {
        currentBubble = 0;
        for (int i = 0; i < 5; i++)
        {
            byte bubbleType = (byte)UnityEngine.Random.Range(0, 2);
            byte bubbleSubstype = (byte)(UnityEngine.Random.Range(0, 1) + 1);
            bubbles[i] = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            bubbles[i]._spriteContainer = SharkTextures;
            bubbles[i].frameName = "bubble" + bubbleSubstype;
            bubblesSuperAnimation[i] = false;
            bubblesSuperAnimationIn[i] = 0;
            bubblesSizes[i] = bubbles[i].size;
            if (i == 0)
            {
                bubblesPositions[i] = new Vector2(UnityEngine.Random.Range((-ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff), (ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff)), -bubbleDestroyLine + i * fishesDestinationsSpeed);
                bubbles[i].position = bubblesPositions[i];
                if (bubbleType == 0)
                {
                    bubbles[i].depth = -290;
                    bubbleSpeed[i] = UnityEngine.Random.Range(20.0f, 55.0f);
                    float bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationDisappearMinimumScale, 1.0f);
                    bubbles[i].realSizeX = bubblesSizes[i].x * bubbleSizesFactor;
                    bubbles[i].realSizeY = bubblesSizes[i].y * bubbleSizesFactor;
                    bubbles[i].dt = 1.0f;
                }
                else if (bubbleType == 1)
                {
                    bubbles[i].depth = -288 + (80 - i);
                    bubbleSpeed[i] = UnityEngine.Random.Range(15.0f, 35.0f);
                    float bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationDisappearMinimumScale, 1.0f);
                    bubbles[i].alpha = 1;
                    bubbles[i].dt = bubbles[i].alpha;
                    bubbles[i].realSizeX = bubblesSizes[i].x * bubbleSizesFactor;
                    bubbles[i].realSizeY = bubblesSizes[i].y * bubbleSizesFactor;
                }
            }
            else
            {
                if (((i - 1) / 2) == 0)
                {
                    bubblesPositions[i] = new Vector2(UnityEngine.Random.Range(buildingsShopSmallLabelsDY - ((ConvertVisibleScreenWidth()) / (2.0f * padTouchKoeff)), (-ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff)), -bubbleDestroyLine + i * fishesDestinationsSpeed);
                }
                else
                {
                    bubblesPositions[i] = new Vector2(UnityEngine.Random.Range((ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff), 50.0f + (ConvertVisibleScreenWidth()) / (2.0f * padTouchKoeff)), -bubbleDestroyLine + i * fishesDestinationsSpeed);
                }
                bubbles[i].position = bubblesPositions[i];
                if (bubbleType == 0)
                {
                    bubbles[i].depth = -290;
                    bubbleSpeed[i] = UnityEngine.Random.Range(freeFishesMaximumYPercent, 50.0f);
                    int kralixaSizeFactor = UnityEngine.Random.Range(0, 15);
                    float bubbleSizesFactor;
                    switch (kralixaSizeFactor)
                    {
                        case 0:
                            bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationDisappearMinimumScale, pinkAnimationBaseScale);
                            break;
                        case 1:
                            bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationBaseScale, rockParllaxMultiplier);
                            break;
                        case 2:
                            bubbleSizesFactor = UnityEngine.Random.Range(rockParllaxMultiplier, 1.0f);
                            break;
                        default:
                            bubbleSizesFactor = UnityEngine.Random.Range(0.4f, pinkAnimationDisappearMinimumScale);
                            break;
                    }
                    bubbles[i].realSizeX = bubblesSizes[i].x * bubbleSizesFactor;
                    bubbles[i].realSizeY = bubblesSizes[i].y * bubbleSizesFactor;
                    bubbles[i].dt = 1.0f;
                }
                else if (bubbleType == 1)
                {
                    bubbles[i].depth = -288 + (80 - i);
                    bubbleSpeed[i] = UnityEngine.Random.Range(15.0f, 30.0f);
                    float bubbleSizesFactor = UnityEngine.Random.Range(0.5f, 1.0f);
                    bubbles[i].alpha = 1;
                    bubbles[i].dt = bubbles[i].alpha;
                    bubbles[i].realSizeX = bubblesSizes[i].x * bubbleSizesFactor;
                    bubbles[i].realSizeY = bubblesSizes[i].y * bubbleSizesFactor;
                }
            }
            bubbleScale[i] = UnityEngine.Random.Range(0.95f, 1.05f);
            if ((byte)UnityEngine.Random.Range(0, 2) == 0)
            {
                bubbleScaleUp[i] = true;
            }
            else
            {
                bubbleScaleUp[i] = false;
            }
        }
        bubblesCounter = 0;
    }

    private void TutorialFingerMove(float startX, float startY, float endX, float endY, float delay)
    {
        if (tutorialFinger != null && tutorialFinger.realZ != 1)
        {
            tutorialFinger.dt = delay;
            tutorialFinger.realZ = 1;
            tutorialFinger.maxDt = 3.0f;
            tutorialFingerTimer = 0.01f;
            tutorialFinger.gameObject.GetComponent<Renderer>().enabled = false;
            tutorialFingerEndX = endX + 50.0f;
            tutorialFingerEndY = endY + lvl5CutSceneDY;
            tutorialFinger.position = new Vector2(startX, startY);
        }
    }

    private void CreateBubble()
    {
        byte bubbleType = (byte)UnityEngine.Random.Range(0, 2);
        byte bubbleSubstype = (byte)(UnityEngine.Random.Range(0, 1) + 1);
        int bubbleIterator = 0;
        bool break1 = false;
        for (int i = 0; i < 5; i++)
        {
            int k = bubblesCounter + i;
            if (k >= 5)
            {
                k -= 5;
            }
            if (bubblesPositions[k].y > bubbleDestroyLine)
            {
                bubbleIterator = i;

                break1 = true;
                break;
            }
        }
        bubblesCounter += bubbleIterator;
        if (bubblesCounter >= 5)
        {
            bubblesCounter -= 5;
        }
        if (break1 == true)
        {
            int count1 = 0;
            int count2 = 0;
            int count3 = 0;
            for (int i = 0; i < 5; i++)
            {
                if (i != bubblesCounter)
                {
                    if (bubblesPositions[i].x > (ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff))
                    {
                        count3++;
                    }
                    else if (bubblesPositions[i].x < (-ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff))
                    {
                        count2++;
                    }
                    else
                    {
                        count1++;
                    }
                }
            }
            bubbles[bubblesCounter].frameName = "bubble" + bubbleSubstype;
            bubblesSizes[bubblesCounter] = new Vector2(140, 140);
            bubbles[bubblesCounter].size = bubblesSizes[bubblesCounter];
            if (count1 == 0)
            {
                bubblesPositions[bubblesCounter] = new Vector2(UnityEngine.Random.Range((-ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff), (ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff)), -bubbleDestroyLine);
                bubbles[bubblesCounter].position = bubblesPositions[bubblesCounter];
                if (bubbleType == 0)
                {
                    bubbles[bubblesCounter].depth = -290;
                    bubbleSpeed[bubblesCounter] = UnityEngine.Random.Range(20.0f, 55.0f);
                    float bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationDisappearMinimumScale, 1.0f);
                    bubbles[bubblesCounter].dt = 1.0f;
                    bubbles[bubblesCounter].realSizeX = bubblesSizes[bubblesCounter].x * bubbleSizesFactor;
                    bubbles[bubblesCounter].realSizeY = bubblesSizes[bubblesCounter].y * bubbleSizesFactor;
                }
                else if (bubbleType == 1)
                {
                    bubbles[bubblesCounter].depth = -288 + (80 - bubblesCounter);
                    bubbleSpeed[bubblesCounter] = UnityEngine.Random.Range(15.0f, 35.0f);
                    float bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationDisappearMinimumScale, 1.0f);
                    bubbles[bubblesCounter].alpha = 1;
                    bubbles[bubblesCounter].dt = bubbles[bubblesCounter].alpha;
                    bubbles[bubblesCounter].realSizeX = bubblesSizes[bubblesCounter].x * bubbleSizesFactor;
                    bubbles[bubblesCounter].realSizeY = bubblesSizes[bubblesCounter].y * bubbleSizesFactor;
                }
            }
            else
            {
                if (count2 <= 1)
                {
                    bubblesPositions[bubblesCounter] = new Vector2(UnityEngine.Random.Range((-ConvertVisibleScreenWidth()) / (2.0f * padTouchKoeff), (-ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff)), -bubbleDestroyLine);
                }
                else
                {
                    bubblesPositions[bubblesCounter] = new Vector2(UnityEngine.Random.Range((ConvertVisibleScreenWidth()) / (4.0f * padTouchKoeff), (ConvertVisibleScreenWidth()) / (2.0f * padTouchKoeff)), -bubbleDestroyLine);
                }
                bubbles[bubblesCounter].position = bubblesPositions[bubblesCounter];
                if (bubbleType == 0)
                {
                    bubbles[bubblesCounter].depth = -290;
                    bubbleSpeed[bubblesCounter] = UnityEngine.Random.Range(freeFishesMaximumYPercent, 50.0f);
                    int kralixaSizeFactor = UnityEngine.Random.Range(0, 15);
                    float bubbleSizesFactor;
                    switch (kralixaSizeFactor)
                    {
                        case 0:
                            bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationDisappearMinimumScale, pinkAnimationBaseScale);
                            break;
                        case 1:
                            bubbleSizesFactor = UnityEngine.Random.Range(pinkAnimationBaseScale, rockParllaxMultiplier);
                            break;
                        case 2:
                            bubbleSizesFactor = UnityEngine.Random.Range(rockParllaxMultiplier, 1.0f);
                            break;
                        default:
                            bubbleSizesFactor = UnityEngine.Random.Range(0.4f, pinkAnimationDisappearMinimumScale);
                            break;
                    }
                    bubbles[bubblesCounter].dt = 1.0f;
                    bubbles[bubblesCounter].realSizeX = bubblesSizes[bubblesCounter].x * bubbleSizesFactor;
                    bubbles[bubblesCounter].realSizeY = bubblesSizes[bubblesCounter].y * bubbleSizesFactor;
                }
                else if (bubbleType == 1)
                {
                    bubbles[bubblesCounter].depth = -288 + (80 - bubblesCounter);
                    bubbleSpeed[bubblesCounter] = UnityEngine.Random.Range(15.0f, 30.0f);
                    float bubbleSizesFactor = UnityEngine.Random.Range(0.5f, 1.0f);
                    bubbles[bubblesCounter].alpha = 1;
                    bubbles[bubblesCounter].dt = bubbles[bubblesCounter].alpha;
                    bubbles[bubblesCounter].realSizeX = bubblesSizes[bubblesCounter].x * bubbleSizesFactor;
                    bubbles[bubblesCounter].realSizeY = bubblesSizes[bubblesCounter].y * bubbleSizesFactor;
                }
            }
            bubbleScale[bubblesCounter] = UnityEngine.Random.Range(0.95f, 1.05f);
            if ((byte)UnityEngine.Random.Range(0, 2) == 0)
            {
                bubbleScaleUp[bubblesCounter] = true;
            }
            else
            {
                bubbleScaleUp[bubblesCounter] = false;
            }
            currentBubble++;
            if (currentBubble >= 5)
            {
                currentBubble = 0;
            }
        }
    }

    #region Fishes
    private void CreateFishes()
    {

        for (int i = 0; i < 0; i++)
        {
            fishesAccelerationTimer[i] = 0.0f;
            float randomScale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float newAlpha = randomScale * randomScale;
            int newDepth = 1000 - Mathf.RoundToInt((float)(1000 * newAlpha));
            float randomFishX;
            randomFishX = UnityEngine.Random.Range(-500f, 500f);
            float randomVY = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            randomVY *= 2.0f * Mathf.Sqrt(randomScale);
            float randomVX = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed * 0.50f);
            randomVX *= Mathf.Sqrt(randomScale);
            fishesAccelerationTimer[i] = 0.0f;
            fishes[i] = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            fishes[i]._spriteContainer = SharkTextures;
            fishes[i].frameName = "jellyFish";
            animRealScale[i][0] = randomScale;
            fishes[i].depth = -700 + newDepth;
            fishes[i].realZ = i;
            fishes[i].frameRate = 60;
            fishes[i].maxDt = 88.0f / fishes[i].frameRate;
            fishes[i].dt = 0.0f;
            fishesSizes[i] = fishes[i].size;
            fishes[i].realSizeX = fishesSizes[i].x * randomScale;
            fishes[i].realSizeY = fishesSizes[i].y * randomScale;
            fishes[i].alpha = newAlpha;
            fishesAlphas[i] = fishes[i].alpha;
            fishes[i].currentAnimation = 0;
            timers[(int)Vars.fishAnimationType.Swim][i][0] = 0.0f;
            timers[(int)Vars.fishAnimationType.Bite][i][0] = 44.0f / fishes[i].frameRate;
            timers[(int)Vars.fishAnimationType.Death][i][0] = 88.0f / fishes[i].frameRate;
            animX[i][0] = randomFishX;
            animVX[i][0] = randomVY;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                animVY[i][0] = randomVX;
                animY[i][0] = (-screenHeight) / (2.0f * padTouchKoeff) - 100.0f;
                fishesPositions[i] = new Vector2(randomFishX, (-screenHeight) / (2.0f * padTouchKoeff) - 200.0f);
                fishes[i].position = fishesPositions[i];
            }
            else
            {
                animVY[i][0] = -randomVX;
                animY[i][0] = (screenHeight) / (2.0f * padTouchKoeff) + 100.0f;
                fishesPositions[i] = new Vector2(randomFishX, (screenHeight) / (2.0f * padTouchKoeff) + 200.0f);
                fishes[i].position = fishesPositions[i];
            }
            dXS[(int)Vars.fishAnimationType.Swim][i][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Swim][i][0] = 0.0f;
            dXS[(int)Vars.fishAnimationType.Bite][i][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Bite][i][0] = 5.0f;
            dXS[(int)Vars.fishAnimationType.Death][i][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Death][i][0] = 0.0f;
            scaleXS[(int)Vars.fishAnimationType.Swim][i][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Swim][i][0] = 1.0f;
            scaleXS[(int)Vars.fishAnimationType.Bite][i][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Bite][i][0] = 0.9f;
            scaleXS[(int)Vars.fishAnimationType.Death][i][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Death][i][0] = 1.0f;
            angleS[(int)Vars.fishAnimationType.Swim][i][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Bite][i][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Death][i][0] = 0.0f;
        }
        for (int i = 0; i < 0; i++)
        {
            CreateFish();
        }
    }

    private void CreateOFish()
    {
        int count = 0;
        int[] fishes1 = new int[1];
        for (int i = 0; i < 0; i++)
        {
            int j = fishesCounter + i;
            if (j >= 0)
            {
                j -= 0;
            }
            if (animX[j][fishes[j].currentAnimation] < -ConvertVisibleScreenWidth() / (2.0f * padTouchKoeff) - 200.0f || animX[j][fishes[j].currentAnimation] > ConvertVisibleScreenWidth() / (2.0f * padTouchKoeff) + 200.0f || animY[j][fishes[j].currentAnimation] < -fishDestroyLineY || animY[j][fishes[j].currentAnimation] > fishDestroyLineY)
            {
                fishes1[count] = j;
                count++;
                if (count >= 1)
                {
                    break;
                }

            }
        }
        if (count >= 1)
        {
            bool changed2;
            float start;
            float randomScale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float newAlpha = randomScale * randomScale;
            int newDepth = 1000 - Mathf.RoundToInt((float)(1000 * newAlpha));
            int currentQuater = 0;
            bool aboba = true;
            while (aboba == true)
            {
                currentQuater = UnityEngine.Random.Range(0, maxQuaters);

                aboba = false;
                for (int i = 0; i < 4; i++)
                {
                    if (prevQuaters[i] == currentQuater)
                    {
                        aboba = true;
                    }
                }
            }
            for (int i = 0; i < 3; i++)
            {
                prevQuaters[i] = prevQuaters[i + 1];
            }
            prevQuaters[3] = currentQuater;
            if (currentQuater <= maxQuaters / 2 - 1)
            {
                start = UnityEngine.Random.Range((-screenHeight) / (2 * padTouchKoeff) + ((currentQuater * screenHeight) / (4 * padTouchKoeff)), (-screenHeight) / (2 * padTouchKoeff) + (((currentQuater + 1) * screenHeight) / (4 * padTouchKoeff)));
                changed2 = false;
            }
            else
            {
                start = UnityEngine.Random.Range((-screenHeight) / (2 * padTouchKoeff) + (((currentQuater - (maxQuaters / 2))) * screenHeight) / (4 * padTouchKoeff), (-screenHeight) / (2 * padTouchKoeff) + (((currentQuater - (maxQuaters / 2) + 1)) * screenHeight) / (4 * padTouchKoeff));
                changed2 = true;
            }
            float randomVY = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            randomVY *= Mathf.Sqrt(randomScale);
            if (start > 0.0f)
            {
                if (randomVY > 0.0f)
                {
                    randomVY *= -1.0f;
                }
            }
            else
            {
                if (randomVY < 0.0f)
                {
                    randomVY *= -1.0f;
                }
            }
            float randomVX = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
            randomVX *= Mathf.Sqrt(randomScale);
            fishesCounter = fishes1[0];
            fishesAccelerationTimer[fishesCounter] = 0.0f;
            fishes[fishesCounter].frameName = "newOFish";
            animRealScale[fishesCounter][0] = randomScale;
            fishes[fishesCounter].depth = -700 + newDepth;
            fishes[fishesCounter].flipHorizontal = changed2;
            fishesSizes[fishesCounter] = new Vector2(newOFishSizeX, newOFishSizeY);
            fishes[fishesCounter].size = fishesSizes[fishesCounter];
            if (changed2 == false)
            {
                fishesPositions[fishesCounter] = new Vector2(freeFishesBottomBorder - (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff), start);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = freeFishesBottomBorder - (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff);
            }
            else
            {
                fishesPositions[fishesCounter] = new Vector2((100.0f) + (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff), start);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = (100.0f) + (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff);
            }
            fishes[fishesCounter].realZ = fishesCounter;
            fishes[fishesCounter].frameRate = 60;
            fishes[fishesCounter].maxDt = 58.0f / fishes[fishesCounter].frameRate;
            fishes[fishesCounter].dt = 0.0f;
            fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * randomScale;
            fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * randomScale;
            fishes[fishesCounter].alpha = newAlpha;
            fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
            fishes[fishesCounter].currentAnimation = 0;
            timers[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            timers[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 29.0f / fishes[fishesCounter].frameRate;
            timers[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 58.0f / fishes[fishesCounter].frameRate;
            animY[fishesCounter][0] = start;
            animVX[fishesCounter][0] = randomVX;
            animVY[fishesCounter][0] = randomVY;
            dXS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            dXS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0f;
            dXS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
            scaleXS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 1.0f;
            scaleXS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 1.1f;
            scaleYS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 1.0f;
            scaleXS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 1.0f;
            angleS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
        }
    }

    private void CreateJellyFish()
    {
        int count = 0;
        int[] fishes1 = new int[1];
        for (int i = 0; i < 0; i++)
        {
            int j = fishesCounter + i;
            if (j >= 0)
            {
                j -= 0;
            }
            if (animX[j][fishes[j].currentAnimation] < -ConvertVisibleScreenWidth() / (2.0f * padTouchKoeff) - 200.0f || animX[j][fishes[j].currentAnimation] > ConvertVisibleScreenWidth() / (2.0f * padTouchKoeff) + 200.0f || animY[j][fishes[j].currentAnimation] < -fishDestroyLineY || animY[j][fishes[j].currentAnimation] > fishDestroyLineY)
            {
                fishes1[count] = j;
                count++;
                if (count >= 1)
                {
                    break;
                }

            }
        }
        if (count >= 1)
        {
            float start1;
            float randomScale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float newAlpha = randomScale * randomScale;
            int newDepth = 1000 - Mathf.RoundToInt((float)(1000 * newAlpha));
            start1 = UnityEngine.Random.Range(-500f, 500f);
            float randomVY = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            randomVY *= 2.0f * Mathf.Sqrt(randomScale);
            float randomVX = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed * 0.50f);
            randomVX *= Mathf.Sqrt(randomScale);
            fishesCounter = fishes1[0];
            fishesAccelerationTimer[fishesCounter] = 0.0f;
            fishes[fishesCounter].frameName = "jellyFish";
            animRealScale[fishesCounter][0] = randomScale;
            fishes[fishesCounter].depth = -700 + newDepth;
            fishes[fishesCounter].realZ = fishesCounter;
            fishesSizes[fishesCounter] = new Vector2(jellyFishX, 60);
            fishes[fishesCounter].size = fishesSizes[fishesCounter];
            fishes[fishesCounter].frameRate = 60;
            fishes[fishesCounter].maxDt = 88.0f / fishes[fishesCounter].frameRate;
            fishes[fishesCounter].dt = 0.0f;
            fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * randomScale;
            fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * randomScale;
            fishes[fishesCounter].alpha = newAlpha;
            fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
            fishes[fishesCounter].currentAnimation = 0;
            timers[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            timers[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 44.0f / fishes[fishesCounter].frameRate;
            timers[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 88.0f / fishes[fishesCounter].frameRate;
            animX[fishesCounter][0] = start1;
            animVX[fishesCounter][0] = randomVY;
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                animVY[fishesCounter][0] = randomVX;
                animY[fishesCounter][0] = (-screenHeight) / (2.0f * padTouchKoeff) - 100.0f;
                fishesPositions[fishesCounter] = new Vector2(start1, (-screenHeight) / (2.0f * padTouchKoeff) - 100.0f);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
            }
            else
            {
                animVY[fishesCounter][0] = -randomVX;
                animY[fishesCounter][0] = (screenHeight) / (2.0f * padTouchKoeff) + 100.0f;
                fishesPositions[fishesCounter] = new Vector2(start1, (screenHeight) / (2.0f * padTouchKoeff) + 100.0f);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
            }
            dXS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            dXS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 5.0f;
            dXS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
            scaleXS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 1.0f;
            scaleXS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.9f;
            scaleXS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 1.0f;
            angleS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
        }
    }

    private void CreateWhale()
    {
        int count = 0;
        int[] fishes1 = new int[1];
        for (int i = 0; i < 0; i++)
        {
            int j = fishesCounter + i;
            if (j >= 0)
            {
                j -= 0;
            }
            if (animX[j][fishes[j].currentAnimation] < -ConvertVisibleScreenWidth() / (2.0f * padTouchKoeff) - 200.0f || animX[j][fishes[j].currentAnimation] > ConvertVisibleScreenWidth() / (2.0f * padTouchKoeff) + 200.0f || animY[j][fishes[j].currentAnimation] < -fishDestroyLineY || animY[j][fishes[j].currentAnimation] > fishDestroyLineY)
            {
                fishes1[count] = j;
                count++;
                if (count >= 1)
                {
                    break;
                }
            }
        }
        if (count >= 1)
        {
            bool changed2;
            float start;
            float randomScale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float newAlpha = randomScale * randomScale;
            int newDepth = 1000 - Mathf.RoundToInt((float)(1000 * newAlpha));
            int currentQuater = 0;
            bool aboba = true;
            while (aboba == true)
            {
                currentQuater = UnityEngine.Random.Range(0, maxQuaters);

                aboba = false;
                for (int i = 0; i < 4; i++)
                {
                    if (prevQuaters[i] == currentQuater)
                    {
                        aboba = true;
                    }
                }
            }
            for (int i = 0; i < 3; i++)
            {
                prevQuaters[i] = prevQuaters[i + 1];
            }
            prevQuaters[3] = currentQuater;
            if (currentQuater <= maxQuaters / 2 - 1)
            {
                start = UnityEngine.Random.Range((-screenHeight) / (2.0f * padTouchKoeff) + ((currentQuater * screenHeight) / (4.0f * padTouchKoeff)), (-screenHeight) / (2.0f * padTouchKoeff) + (((currentQuater + 1) * screenHeight) / (4.0f * padTouchKoeff)));
                changed2 = false;
            }
            else
            {
                start = UnityEngine.Random.Range((-screenHeight) / (2.0f * padTouchKoeff) + (((currentQuater - (maxQuaters / 2))) * screenHeight) / (4.0f * padTouchKoeff), (-screenHeight) / (2.0f * padTouchKoeff) + (((currentQuater - (maxQuaters / 2) + 1)) * screenHeight) / (4.0f * padTouchKoeff));
                changed2 = true;
            }
            float randomVY = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            randomVY *= Mathf.Sqrt(randomScale);
            if (start > 0.0f)
            {
                if (randomVY > 0.0f)
                {
                    randomVY *= -1.0f;
                }
            }
            else
            {
                if (randomVY < 0.0f)
                {
                    randomVY *= -1.0f;
                }
            }
            float randomVX = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
            randomVX *= Mathf.Sqrt(randomScale);
            fishesCounter = fishes1[0];
            fishesAccelerationTimer[fishesCounter] = 0.0f;
            fishes[fishesCounter].frameName = "newWhale";
            animRealScale[fishesCounter][0] = randomScale;
            fishes[fishesCounter].depth = -700 + newDepth;
            fishes[fishesCounter].flipHorizontal = changed2;
            fishesSizes[fishesCounter] = new Vector2(newWhaleSizeX, newWhaleSizeY);
            fishes[fishesCounter].size = fishesSizes[fishesCounter];
            if (changed2 == false)
            {
                fishesPositions[fishesCounter] = new Vector2(-200.0f - (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff), start);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = -200.0f - (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff);
            }
            else
            {
                fishesPositions[fishesCounter] = new Vector2(200.0f + (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff), start);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = 200.0f + (ConvertVisibleScreenWidth()) / (2 * padTouchKoeff);
            }
            fishes[fishesCounter].realZ = fishesCounter;
            fishes[fishesCounter].frameRate = 60;
            fishes[fishesCounter].maxDt = 138.0f / fishes[fishesCounter].frameRate;
            fishes[fishesCounter].dt = 0.0f;
            fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * randomScale;
            fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * randomScale;
            fishes[fishesCounter].alpha = newAlpha;
            fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
            fishes[fishesCounter].currentAnimation = 0;
            timers[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            timers[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 69.0f / fishes[fishesCounter].frameRate;
            timers[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 138.0f / fishes[fishesCounter].frameRate;
            animY[fishesCounter][0] = start;
            animVX[fishesCounter][0] = randomVX;
            animVY[fishesCounter][0] = randomVY;
            dXS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            dXS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0f;
            dXS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
            dYS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
            scaleXS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 1.0f;
            scaleXS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 1.1f;
            scaleYS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 1.0f;
            scaleXS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 1.0f;
            scaleYS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 1.0f;
            angleS[(int)Vars.fishAnimationType.Swim][fishesCounter][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Bite][fishesCounter][0] = 0.0f;
            angleS[(int)Vars.fishAnimationType.Death][fishesCounter][0] = 0.0f;
        }
    }
    #endregion

    public OTContainer SharkTextures;
    public OTContainer TempTextures;
    public GameObject textPrefab;
    public OTAnimation animation;
    public OTAnimation animation2;
    public SManager sM;
    public float screenWidth;
    public float visibleScreenWidth;
    public float screenHeight;
    public float cameraHeight;
    public float padTouchKoeff;

    private bool chestHeartsMode;
    private bool createShopAtZero;
    private bool firstEncryption;
    private bool infoLabelIsDown;
    private bool isBlackFading;
    private bool isBlackFadingIn;
    private bool isEditor;
    private bool isEnglish;
    private bool isGiftState;
    private bool isOnline;
    private bool isStartFakeBuilding;
    private bool notFakeTimer;
    private bool notNewSession;
    private bool pinkIsAnimating;
    private bool pinkIsAnimatingUp;
    private bool pinkIsAppearing;
    private bool tutorialFingerExist;

    private byte currentBoosterWindow;

    private int baseVersion;
    private int bubblesCounter;
    private int buildingBeautyShopUnlockFishes = 40;
    private int buildingCinemaUnlockFishes = 50;
    private int buildingGatesType;
    private int buildingHousePriceLevel1;
    private int buildingMallUnlockFishes = 60;
    private int buildingStorageUnlockFishes = 70;
    private int confirmationMenuIndex;
    private int currentBubble;
    private int currentBuilding;
    private int currentBuildingPrice;
    private int currentBuildingMenu;
    private int currentShoppingBooster;
    private int energyConsumption;
    private int errorID;
    private int fEnergy;
    private int fFishes;
    private int fFood;
    private int fFresh;
    private int fishesCounter;
    private int fLives;
    private int foodConsumption;
    private int freshConsumption;
    private int gameSessions;
    private int ggID;
    private int helpID;
    private int helpState;
    private int infoLabelNumber;
    private int infoLabelTicks;
    private int levelsId;
    private int maxDatabaseLevel;
    private int maximumEnergy;
    private int maximumFishes;
    private int maximumFood;
    private int maximumFresh;
    private int maximumRealBuildings;
    private int maxQuaters;
    private int newSpaceMenuIndex;
    private int newSpacePriceDelta;
    private int newSpacesBought;
    private int newUnusedFishes;
    private int openedLevel;
    private int pinkAnimationDisappearType;
    private int pIDChanges;
    private int playerID;
    private int selectedFish;
    private int selectedUnusedFish;
    private int superFreeFishIndex;
    private int totalBuyLaunches;
    private int turtleMaxKeyFrames;
    private int tutorialCurrentStep;

    private float aHBotDX;
    private float aHLeftDX;
    private float aHMiddleRadius;
    private float aHTopDY;
    private float bubbleDestroyLine;
    private float bubblesSuperAnimationSpeed;
    private float buildingGreenLightAlpha;
    private float buildingsShopButtonDY;
    private float buildingsShopCurrentDX;
    private float buildingsShopMaximumDX;
    private float buildingsShopNameDY;
    private float buildingsShopPreviousDX;
    private float buildingsShopPriceDY;
    private float buildingsShopSmallLabelsDY = -50.0f;
    private float buildMenuButtonsDX;
    private float buildMenuButtonsDY;
    private float buildMenuFishesBaseDX;
    private float buildMenuFishesBaseDY;
    private float buildMenuFishesDX;
    private float buildMenuFishesTextsDY;
    private float buildMenuHeaderDY = 160.0f;
    private float buildMenuResoursesDX;
    private float buildMenuResoursesDY;
    private float buildMenuResoursesTextDX = -134.0f;
    private float buildMenuSmallDescriptionsDY;
    private float chTimer;
    private float cScrollingSpeed;
    private float currentGenerationTime;
    private float errorTimer;
    private float farmTimer;
    private float fishDestroyLineY;
    private float fishesDestinationsSpeed = 150.0f;
    private float fontSizeMultiplier;
    private float freeFishesBottomBorder = -100.0f;
    private float freeFishesLeftBorder;
    private float freeFishesMaximumYPercent = 25.0f;
    private float freeFishesRightBorder;
    private float freeFishStateDX;
    private float gtTimer;
    private float helpTime;
    private float helpTimer;
    private float infiniteLivesTimer;
    private float jellyFishX;
    private float livesTime;
    private float livesTimer;
    private float lvl5CutSceneDY;
    private float maxFishScale;
    private float maxFishSpeed;
    private float maxFishYSpeed;
    private float maxGenerationTime;
    private float minFishScale;
    private float minFishSpeed;
    private float minFishYSpeed;
    private float minGenerationTime;
    private float newOFishSizeX;
    private float newOFishSizeY;
    private float newWhaleSizeX;
    private float newWhaleSizeY;
    private float notEnoughX;
    private float notEnoughY;
    private float pinkAnimationBaseScale = 0.8f;
    private float pinkAnimationCurrentAlpha;
    private float pinkAnimationCurrentScale;
    private float pinkAnimationDisappearMinimumScale = 0.7f;
    private float postGatesDX;
    private float preGatesDX;
    private float realBuildingPositionY;
    private float realBuildingsCurrentDX;
    private float realBuildingSizeX;
    private float realBuildingsMaximumDX;
    private float realBuildingTextDY;
    private float redResourcesAlpha;
    private float resourceLabelSizeX;
    private float rockParllaxMultiplier = 0.9f;
    private float saleTimer;
    private float sound22Timer;
    private float sound36Time;
    private float sound36Timer;
    private float tempFishSizeX;
    private float threeFishesTimer;
    private float tutorialFingerEndX;
    private float tutorialFingerEndY;
    private float tutorialFingerTimer;

    private string chestLText;
    private string deviceModel;
    private string energy;
    private string firstDate;
    private string gold;
    private string lives;
    private string pushEngSmallText2;
    private string pushEngSmallText3;
    private string pushEngSmallText4;
    private string pushEngText2;
    private string pushEngText3;
    private string pushEngText4;
    private string pushRusSmallText2;
    private string pushRusSmallText3;
    private string pushRusSmallText4;
    private string pushRusText2;
    private string pushRusText3;
    private string pushRusText4;
    private string retention;
    private string uniqueID;
    private string unusedFishes;

    private DateTime curTime;

    private Vector2 energySpritePosition;
    private Vector2 foodSpritePosition;
    private Vector2 freshSpritePosition;

    private GameObject energyText;
    private GameObject fishesText;
    private GameObject foodText;
    private GameObject freshText;
    private GameObject goldText;
    private GameObject rubiesText;

    private OTSprite blackFade;
    private OTSprite buildButton;
    private OTSprite energyLabel;
    private OTSprite fishesSprite;
    private OTSprite fishRemnant;
    private OTSprite foodLabel;
    private OTSprite freshLabel;
    private OTSprite goldSprite;
    private OTSprite mapButton;
    private OTSprite resourcesSprite;
    private OTSprite rubiesSprite;
    private OTSprite textSign;
    private OTSprite tutorialFinger;

    private int[] bCurrentFishes;
    private int[] bLevels;
    private int[] bTypes;
    private int[] bubblesSuperAnimationIn;
    private int[] notEnoughPositions;
    private int[] prevQuaters;
    private int[] starsOnLevel;

    private float[] bStateTimers;
    private float[] bubbleScale;
    private float[] bubbleSpeed;
    private float[] fishesAccelerationTimer;
    private float[] fishesAlphas;
    private float[] hoursTimers;

    private bool[] bubbleScaleUp;
    private bool[] bubblesSuperAnimation;

    private Vector2[] bubblesPositions;
    private Vector2[] bubblesSizes;
    private Vector2[] fishesPositions;
    private Vector2[] fishesSizes;

    private OTSprite[] bubbles;
    private OTSprite[] fishes;

    private float[][] animAngle;
    private float[][] animDX;
    private float[][] animDY;
    private float[][] animFrameRate;
    private float[][] animMaxDT;
    private float[][] animRealScale;
    private float[][] animScaleX;
    private float[][] animScaleY;
    private float[][] animVX;
    private float[][] animVY;
    private float[][] animX;
    private float[][] animY;
    private float[][] freeDXS;
    private float[][] freeDYS;
    private float[][] freeScaleXS;
    private float[][] freeScaleYS;
    private float[][] freeTimers;

    private float[][][] alphaS;
    private float[][][] angleS;
    private float[][][] dXS;
    private float[][][] dYS;
    private float[][][] scaleXS;
    private float[][][] scaleYS;
    private float[][][] timers;

    private List<int> aHCurrentState = new List<int>();
    private List<int> buildingCurrentFishes = new List<int>();
    private List<int> buildingLevels = new List<int>();
    private List<int> buildingMaximumFishes = new List<int>();
    private List<int> buildingsShopTypes = new List<int>();
    private List<int> buildingTypes = new List<int>();
    private List<int> freeFishesFinalStates = new List<int>();
    private List<int> freeFishesStatesList = new List<int>();
    private List<int> freeFishesType = new List<int>();
    private List<int> realBuildingsResourcesTries = new List<int>();
    private List<int> secondBoostersShopTextsSizesList = new List<int>();

    private List<float> aHAccelerationsList = new List<float>();
    private List<float> aHCircle4A = new List<float>();
    private List<float> aHCircle4B = new List<float>();
    private List<float> aHCircle4R = new List<float>();
    private List<float> aHParabolic1A = new List<float>();
    private List<float> aHParabolic1B = new List<float>();
    private List<float> aHParabolic1C = new List<float>();
    private List<float> aHParabolic2A = new List<float>();
    private List<float> aHParabolic2B = new List<float>();
    private List<float> aHParabolic2C = new List<float>();
    private List<float> aHParabolic3A = new List<float>();
    private List<float> aHParabolic3B = new List<float>();
    private List<float> aHParabolic3C = new List<float>();
    private List<float> buildingPositionsX = new List<float>();
    private List<float> buildingsShopPositionsX = new List<float>();
    private List<float> buildingTimersList = new List<float>();
    private List<float> freeAnimX = new List<float>();
    private List<float> freeAnimY = new List<float>();
    private List<float> freeFishesDestinationsX = new List<float>();
    private List<float> freeFishesDestinationsY = new List<float>();
    private List<float> freeFishesSpeedX = new List<float>();
    private List<float> freeFishesSpeedY = new List<float>();
    private List<float> realBuildingsResourcesDY = new List<float>();
    private List<float> realBuildingsResourcesTimer = new List<float>();
    private List<float> unusedFishesBaseXList = new List<float>();
    private List<float> unusedFishesBaseYList = new List<float>();
    private List<float> unusedFishesDestinationsXList = new List<float>();
    private List<float> unusedFishesDestinationsYList = new List<float>();
    private List<float> unusedFishesPositionsXList = new List<float>();
    private List<float> unusedFishesPositionsYList = new List<float>();

    private List<bool> freeFishIsDown = new List<bool>();
    private List<bool> freeFishIsRight = new List<bool>();
    private List<bool> realBuildingsResourcesGoingDown = new List<bool>();
    private List<bool> unusedFishesSuperSwimming = new List<bool>();

    private List<Vector2> aHBotsList = new List<Vector2>();
    private List<Vector2> aHLeftsList = new List<Vector2>();
    private List<Vector2> aHMiddlesList = new List<Vector2>();
    private List<Vector2> aHTopsList = new List<Vector2>();
    private List<Vector2> animatedHeartsPosition = new List<Vector2>();

    private List<OTSprite> animatedHeartsList = new List<OTSprite>();
    private List<OTSprite> bShopBuildings = new List<OTSprite>();
    private List<OTSprite> bShopBuyButtons = new List<OTSprite>();
    private List<OTSprite> bShopLabel = new List<OTSprite>();
    private List<OTSprite> bShopLabels = new List<OTSprite>();
    private List<OTSprite> buildingGreenLightsList = new List<OTSprite>();
    private List<OTSprite> buildMenuButtonsList = new List<OTSprite>();
    private List<OTSprite> buildMenuCloseButtonList = new List<OTSprite>();
    private List<OTSprite> buildMenuFishesList = new List<OTSprite>();
    private List<OTSprite> buildMenuLabelsList = new List<OTSprite>();
    private List<OTSprite> buildMenuResoursesList = new List<OTSprite>();
    private List<OTSprite> confirmationMenuSprites = new List<OTSprite>();
    private List<OTSprite> freeFishesSpritesList = new List<OTSprite>();
    private List<OTSprite> infoSprites = new List<OTSprite>();
    private List<OTSprite> newSpaceMenuSprites = new List<OTSprite>();
    private List<OTSprite> notEnoughResourcesLabels = new List<OTSprite>();
    private List<OTSprite> realBuildings = new List<OTSprite>();
    private List<OTSprite> realBuildingsResources = new List<OTSprite>();
    private List<OTSprite> secondBoostersShopSpritesList = new List<OTSprite>();
    private List<OTSprite> shopSpritesList = new List<OTSprite>();

    private List<OTAnimatingSprite> freeFishesList = new List<OTAnimatingSprite>();
    private List<OTAnimatingSprite> unusedFishesList = new List<OTAnimatingSprite>();

    private List<GameObject> bShopDescriptions = new List<GameObject>();
    private List<GameObject> bShopNames = new List<GameObject>();
    private List<GameObject> bShopPrices = new List<GameObject>();
    private List<GameObject> buildMenuButtonsTextsList = new List<GameObject>();
    private List<GameObject> buildMenuDescriptionsList = new List<GameObject>();
    private List<GameObject> buildMenuFishesTextsList = new List<GameObject>();
    private List<GameObject> buildMenuHeadersList = new List<GameObject>();
    private List<GameObject> buildMenuResoursesTextList = new List<GameObject>();
    private List<GameObject> buildMenuSmallDescriptionsList = new List<GameObject>();
    private List<GameObject> buildMenuTimesList = new List<GameObject>();
    private List<GameObject> chLabelTextsList = new List<GameObject>();
    private List<GameObject> confirmationMenuTexts = new List<GameObject>();
    private List<GameObject> infoTexts = new List<GameObject>();
    private List<GameObject> newSpaceMenuTexts = new List<GameObject>();
    private List<GameObject> notEnoughResourcesTexts = new List<GameObject>();
    private List<GameObject> realBuildingsTexts = new List<GameObject>();
    private List<GameObject> secondBoostersShopTextsList = new List<GameObject>();
}

public class Vars
{
    public enum fishAnimationType
    {
        Swim = 0,
        Bite = 1,
        Death = 2
    }
}
