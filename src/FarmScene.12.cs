/*
 * Builds and tears down the farm's welcome and help overlay, and keeps the farm's timers correct
 * across app pauses. CreateStartLabel puts its sprites into infoSprites and its texts into
 * infoTexts. RemoveInfoLabel destroys everything in those two lists and starts the fade out, so
 * the two calls must be paired. OnApplicationPause saves state through PassVariables on pause. On
 * resume it advances the farm, sale and lives timers by the wall-clock time since the pause and
 * writes them back. The coordinate helpers at the end convert between touch pixels, world units
 * and GUIText viewport positions, and the labels here are placed with them.
 */
using UnityEngine;
using zUnity;
using static GameLogicStart;

public partial class FarmScene : MonoBehaviour
{
    /// <summary>
    /// Shows one of three panels, checked in this order: the three-fishes notice while fFishes is 3
    /// and threeFishesTimer is running, the help reminder once helpState is past 7, otherwise the
    /// first-run welcome. Each label and button picks its text and position from the same three-way
    /// test.
    /// </summary>
    void CreateStartLabel()
    {
        // Resetting the selections and closing every other menu first leaves the panel as the only
        // open overlay on top of the redrawn buildings.
        currentBuilding = -1;
        currentBuildingMenu = -1;
        confirmationMenuIndex = -1;
        RemoveBuildingMenu();
        RemoveBuildingsShop();
        RemoveNewSpaceMenu();
        RemoveConfirmationMenu();

        buildButton.frameName = "buildButton";
        RedrawBuildings();
        ShowAllLabels();
        // The black fade is turned on and set to fade in behind the panel. RemoveInfoLabel later
        // reverses it by clearing isBlackFadingIn.
        blackFade.gameObject.GetComponent<Renderer>().enabled = true;
        isBlackFading = true;
        isBlackFadingIn = true;
        blackFade.depth = -10;

        // Each sprite is added to infoSprites so RemoveInfoLabel can destroy it. The depth values
        // order the background, the buttons and the exit button.
        OTSprite shopBack = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        shopBack._spriteContainer = SharkTextures;
        shopBack.frameName = "shopLabelBack";
        shopBack.depth = -888;
        shopBack.gameObject.layer = 8;
        shopBack.position = new Vector2(0, 0);
        infoSprites.Add(shopBack);

        // Кнопка закрытия
        OTSprite shopClose = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        shopClose._spriteContainer = SharkTextures;
        shopClose.frameName = "shopButtonClose";
        shopClose.depth = -890;
        shopClose.gameObject.layer = 8;
        // Places the close button in the background's top-right corner, 10 units inside each edge,
        // using half of shopBack's size from its centre.
        shopClose.position = new Vector2(shopBack.position.x + shopBack.size.x / 2.0f - 10.0f,
                                         shopBack.position.y + shopBack.size.y / 2.0f - 10.0f);
        infoSprites.Add(shopClose);

        // Кнопка начала
        OTSprite shopHide = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        shopHide._spriteContainer = SharkTextures;
        shopHide.frameName = "shopButtonGreen";
        shopHide.depth = -890;
        shopHide.gameObject.layer = 8;
        shopHide.position = new Vector2(0, -140);
        infoSprites.Add(shopHide);


        // The exit button sits at y = buildMenuButtonsDX. It is visible only in the three-fishes
        // case.
        OTSprite back = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        back._spriteContainer = SharkTextures;
        back.frameName = "exitButton";
        back.depth = -891;
        back.gameObject.layer = 8;
        back.position = new Vector2(0.0f, buildMenuButtonsDX);
        if (fFishes == 3 && threeFishesTimer > 0.0f)
        {
            back.gameObject.GetComponent<Renderer>().enabled = true;
        }
        else
        {
            if (helpState > 7)
                back.gameObject.GetComponent<Renderer>().enabled = false;
            else
                back.gameObject.GetComponent<Renderer>().enabled = false;
        }
        infoSprites.Add(back);

        // Создаем первый лейбл
        GameObject oname = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        oname.GetComponent<GUIText>().fontSize = (int)(45.0f * padTouchKoeff * fontSizeMultiplier);
        // WidthToScreen and HeightToScreen turn world offsets from the centre into viewport
        // fractions. For example, HeightToScreen(150) puts the title 150 units above the middle.
        oname.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(150.0f), -200.0f);
        if (fFishes == 3 && threeFishesTimer > 0.0f)
        {
            // The title is empty in both the three-fishes and the help case, so only the welcome
            // panel has a heading.
            oname.GetComponent<GUIText>().text = string.Empty;
        }
        else
        {
            if (helpState > 7)
                oname.GetComponent<GUIText>().text = string.Empty;
            else
                if (isEnglish)
                    oname.GetComponent<GUIText>().text = "Welcome!";
            else
                oname.GetComponent<GUIText>().text = "Добро пожаловать!";
        }
        oname.layer = 8;
        infoTexts.Add(oname);

        // Создаем второй лейбл
        GameObject ogold = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        ogold.GetComponent<GUIText>().fontSize = (int)(40.0f * padTouchKoeff * fontSizeMultiplier);
        if (isEnglish)
        {
            if (fFishes == 3 && threeFishesTimer > 0.0f)
            {
                // The three-fishes message is placed lower (-18) than the other two body texts
                // (10), so its lines sit differently around the centre.
                ogold.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-18.0f), -200.0f);
                ogold.GetComponent<GUIText>().text = "Get more fishes to your city\nby completing levels!";
            }
            else
            {
                if (helpState > 7)
                {
                    ogold.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(10.0f), -200.0f);
                    ogold.GetComponent<GUIText>().text = "Send your fishes to the buildings!\nThey will work and produce\nresources for your city!";
                }
                else
                {
                        ogold.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(10.0f), -200.0f);
                        ogold.GetComponent<GUIText>().text = "Now is your chance to\nbe the owner of the\nawesomest underwater city ever!\nBuild, expand and have fun!";
                }
            }
        }
        else
        {
            if (fFishes == 3 && threeFishesTimer > 0.0f)
            {
                ogold.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-18.0f), -200.0f);
                ogold.GetComponent<GUIText>().text = "Проходите уровни в игре\nи освобождайте новых рыбок!";
            }
            else
            {
                if (helpState > 7)
                {
                    ogold.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(10.0f), -200.0f);
                    ogold.GetComponent<GUIText>().text = "Если поместить рыбок в здание,\nони будут добывать ресурсы\nдля Вашего города";
                }
                else
                {
                        ogold.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(10.0f), -200.0f);
                        ogold.GetComponent<GUIText>().text = "Постройте волшебный город\nдля обитателей подводного мира,\nв котором они смогут жить,\nстроить семьи и развлекаться.";
                }

            }
        }
        ogold.layer = 8;
        infoTexts.Add(ogold);

        // Создаем третий лейбл
        GameObject oback = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        oback.GetComponent<GUIText>().fontSize = (int)(40.0f * padTouchKoeff * fontSizeMultiplier);
        // The third label sits at y = -140, the same height as the green shopHide button, so it
        // serves as that button's caption.
        oback.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-140), -200.0f);
        if (isEnglish)
        {
            if (fFishes == 3 && threeFishesTimer > 0.0f)
            {
                oback.GetComponent<GUIText>().text = "Got it";
            }
            else
            {
                if (helpState > 7)
                    oback.GetComponent<GUIText>().text = "Got it";
                else
                {
                        oback.GetComponent<GUIText>().text = "Let's go!";
                }
            }
        }
        else
        {
            if (fFishes == 3 && threeFishesTimer > 0.0f)
            {
                oback.GetComponent<GUIText>().text = "Понятно";
            }
            else
            {
                if (helpState > 7)
                    oback.GetComponent<GUIText>().text = "Понятно";
                else
                {
                        oback.GetComponent<GUIText>().text = "Начать обучение";
                }

            }

        }
        oback.layer = 8;
        infoTexts.Add(oback);
    }

    // Создать подсказку об ошибке
    void CreateInfoLabel(int number)
    {
        // Clearing errorID and redrawing first removes any hint already on screen before the new
        // one is drawn.
        errorID = -1;
        RedrawNotEnoughElements();
        // The hint's lifetime is three seconds, counted by errorTimer elsewhere.
        errorTimer = 3.0f;
        PlaySound(45);
        errorID = number;
        RedrawNotEnoughElements();
    }

    // Убрать подсказку
    void RemoveInfoLabel()
    {
        // A helpState of -1 is advanced to 0 and saved at once, so closing the first panel is
        // remembered across runs.
        if (helpState == -1)
        {
            helpState = 0;

            PlayerPrefs.SetInt("HelpStateZYC", helpState);
        }
        isBlackFading = true;
        isBlackFadingIn = false;
        // Every object in both lists is destroyed and the lists are cleared, so a later
        // CreateStartLabel starts from empty lists.
        for (int i = infoSprites.Count - 1; i >= 0; i--)
        {
            GameObject.Destroy(infoSprites[i].gameObject);
        }
        infoSprites.Clear();
        for (int i = infoTexts.Count - 1; i >= 0; i--)
        {
            GameObject.Destroy(infoTexts[i]);
        }
        infoTexts.Clear();
    }

    // Изменить внешний вид рыбок
    void ReAnimateAllFishes(bool isSad)
    {
        for (int i = 0; i < freeFishesList.Count; i++)
        {
            if (isSad)
            {
                if (freeFishesList[i].realZ == 1)
                {
                    freeFishesList[i].animation = animation2;
                    freeFishesList[i].realZ = 2;
                }
            }
            else
            {
                if (freeFishesStatesList[i] == 0 && freeFishesList[i].realZ == 2)
                {
                    freeFishesList[i].animation = animation;
                    freeFishesList[i].realZ = 1;
                }
            }
        }
    }

    /// <summary>
    /// Returns the index of the first slot whose type is 2. If no slot has that type it falls back
    /// to index 1, not -1.
    /// </summary>
    int GetFirstEnergy()
    {
        for (int i = 0; i < buildingTypes.Count; i++)
        {
            if (buildingTypes[i] == 2)
                return i;
        }
        return 1;
    }
    /// <summary>
    /// Same search for type 1, with the same fallback to index 1.
    /// </summary>
    int GetFirstHouse()
    {
        for (int i = 0; i < buildingTypes.Count; i++)
        {
            if (buildingTypes[i] == 1)
                return i;
        }
        return 1;
    }
    /// <summary>
    /// Returns the first fish with a state above 0, or 0 when there is none, so the result is
    /// always a valid index for a non-empty list.
    /// </summary>
    int GetFirstSleepFish()
    {
        for (int i = 0; i < freeFishesStatesList.Count; i++)
        {
            if (freeFishesStatesList[i] > 0)
                return i;
        }
        return 0;
    }

    // Создать текст таблички
    void CreateTextSign(int type, float timer)
    {
        // A single textSign sprite is created once and reused. Each call resets it, storing the
        // sign's type in realZ and its timer in dt.
        if (textSign == null)
        {
            textSign = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        }
        textSign._spriteContainer = SharkTextures;
        textSign.frameName = "superTextEng";
        textSign.realSizeX = 222.0f;
        textSign.realSizeY = 76.0f;
        textSign.gameObject.GetComponent<Renderer>().enabled = false;
        textSign.gameObject.GetComponent<Renderer>().enabled = true;
        textSign.enabled = true;
        textSign.realZ = type;
        textSign.dt = timer;
        // The sign starts at zero size, centred at (0, 0), fully opaque.
        textSign.size = new Vector2(0.0f, 0.0f);
        textSign.depth = -945;
        textSign.gameObject.layer = 8;
        textSign.transparent = true;
        textSign.gameObject.layer = 8;
        textSign.position = new Vector2(0, 0);
        textSign.alpha = 1.0f;
    }

    // Продолжим... по возможности!
    void OnApplicationPause(bool paused)
    {
        // On pause everything is saved and the pause moment is kept in curTime. The resume branch
        // measures the time away from that value.
        if (paused)
        {
            PassVariables();
            curTime = System.DateTime.Now;

            // When gtTimer is over one second, a notification is scheduled for when it runs out,
            // with the seconds rounded to a whole number.
            if (!isEditor && gtTimer > 1.0f)
            {
                if (isEnglish)
                {
                    zUnity.MyNDK.SendNotification("Tap here to continue your journey!", "The path is open!", "Tap here to continue your journey!", Mathf.RoundToInt(gtTimer), 4);
                }
                else
                {
                    zUnity.MyNDK.SendNotification("Вы можете продолжать приключение!", "Ворота открылись!", "Вы можете продолжать приключение!", Mathf.RoundToInt(gtTimer), 4);
                }
            }
        }
        else
        {
            // The encryption keys are filled only on the first resume, and before the
            // EncryptedPlayerPrefs writes at the end of this branch.
            if (firstEncryption)
            {
                firstEncryption = false;
                EncryptedPlayerPrefs.keys = new string[5];
                EncryptedPlayerPrefs.keys[0] = "KEY_PLACEHOLDER_0";
                EncryptedPlayerPrefs.keys[1] = "KEY_PLACEHOLDER_1";
                EncryptedPlayerPrefs.keys[2] = "KEY_PLACEHOLDER_2";
                EncryptedPlayerPrefs.keys[3] = "KEY_PLACEHOLDER_3";
                EncryptedPlayerPrefs.keys[4] = "KEY_PLACEHOLDER_4";
            }

            // notNewSession lets one resume pass without counting a new session. The flag is then
            // cleared, so only that one resume is skipped.
            if (!notNewSession)
            {
                gameSessions++;
            }
            notNewSession = false;

            // Всегда удаляем все уведомления =)
            if(!isEditor)
                zUnity.MyNDK.CancelAllNotifications();

            if (!isEditor)
            {
                if (isEnglish)
                {
                    zUnity.MyNDK.SendNotification(pushEngSmallText2, "Magic Sea", pushEngText2, 86400, 1);
                    zUnity.MyNDK.SendNotification(pushEngSmallText3, "Magic Sea", pushEngText3, 2 * 86400, 2);
                    zUnity.MyNDK.SendNotification(pushEngSmallText4, "Magic Sea", pushEngText4, 3 * 86400, 3);
                }
                else
                {
                    zUnity.MyNDK.SendNotification(pushRusSmallText2, "Magic Sea", pushRusText2, 86400, 1);
                    zUnity.MyNDK.SendNotification(pushRusSmallText3, "Magic Sea", pushRusText3, 2 * 86400, 2);
                    zUnity.MyNDK.SendNotification(pushRusSmallText4, "Magic Sea", pushRusText4, 3 * 86400, 3);
                }
            }
            // timeGone can be negative if the device clock moved back. The timers below handle
            // that case separately.
            System.TimeSpan time = System.DateTime.Now.Subtract(curTime);
            float timeGone = (float)time.TotalSeconds;

            if (chestHeartsMode && chLabelTextsList.Count > 0)
            {
                // Formats the chest timer as minutes:seconds with two-digit seconds. For example,
                // 125 s gives 2:05 and 70 s gives 1:10. Exactly 0 shows chestLText instead.
                int secs = Mathf.RoundToInt(chTimer);
                int minutes = secs / 60 ;
                int secsLast = secs%60;
                if (secsLast >= 10)
                    chLabelTextsList[0].GetComponent<GUIText>().text = minutes + ":" + secsLast;
                else
                    if (minutes == 0 && secsLast == 0)
                        chLabelTextsList[0].GetComponent<GUIText>().text = chestLText;
                    else
                        chLabelTextsList[0].GetComponent<GUIText>().text = minutes + ":0" + secsLast;

            }

            MyNDK.GetSuperNoCheatTimer();

            // The farm timer gains the time away and is clamped to 0 through 259200 seconds, so at
            // most three days accrue.
            farmTimer += timeGone;
            if (farmTimer < 0.0f)
                farmTimer = 0.0f;
            if (farmTimer > 3 * 86400)
                farmTimer = 3 * 86400;
            if (infiniteLivesTimer > 0.0f)
            {
                if (timeGone >= 0)
                    infiniteLivesTimer -= timeGone;
                if (infiniteLivesTimer <= 0)
                    infiniteLivesTimer = 0.0f;
            }
            // When the sale ends during the absence, an open booster window is closed and the
            // sale's extra entries are removed. Text 6 is removed before text 5, so index 5 still
            // names the intended item. The sizes list is trimmed in step with the texts list.
            if (saleTimer > 0.0f)
            {
                saleTimer -= timeGone;
                if (saleTimer <= 0.0f)
                {
                    saleTimer = 0.0f;
                    if (currentShoppingBooster == 6)
                    {
                        StartPinkDisappearing(3);
                        isBlackFading = true;
                        isBlackFadingIn = false;
                    }

                    if (secondBoostersShopSpritesList.Count > 5)
                    {
                        GameObject.Destroy(secondBoostersShopSpritesList[5].gameObject);
                        secondBoostersShopSpritesList.RemoveAt(5);
                    }
                    if (secondBoostersShopTextsList.Count > 6)
                    {
                        GameObject.Destroy(secondBoostersShopTextsList[6]);
                        secondBoostersShopTextsList.RemoveAt(6);
                        secondBoostersShopTextsSizesList.RemoveAt(6);
                        GameObject.Destroy(secondBoostersShopTextsList[5]);
                        secondBoostersShopTextsList.RemoveAt(5);
                        secondBoostersShopTextsSizesList.RemoveAt(5);
                    }
                }
            }


            // If the clock went backwards, the time is added to the wait for the next life
            // instead, capped at three days.
            if (timeGone < 0)
            {
                if (DecodeIntVariable(lives) < 5)
                {
                    livesTimer += -timeGone;
                    if (livesTimer > 3 * 86400)
                        livesTimer = 3 * 86400;
                }
            }
            else
            {
                // Spends the elapsed time on refilling lives up to 5. For example, with livesTimer
                // 100, livesTime 1800, 3 lives and 2000 s away: the first pass leaves 1900 s and 4
                // lives with the timer at 1800. The second leaves 100 s and 5 lives. The loop then
                // stops and the leftover 100 s are dropped.
                while (DecodeIntVariable(lives) < 5 && timeGone > 0)
                {
                    if (timeGone >= livesTimer)
                    {
                        timeGone -= livesTimer;
                        livesTimer = 0.0f;
                        lives = EncodeIntVariable(DecodeIntVariable(lives) + 1);
                        fLives = DecodeIntVariable(lives);
                        // livesTimer is rearmed only while lives are still under 5, so a full
                        // stock leaves it at 0.
                        if (fLives < 5)
                            livesTimer = livesTime;
                    }
                    else
                    {
                        livesTimer -= timeGone;
                        timeGone = 0.0f;
                    }
                }
            }

            // Writes back the values this resume changed, using the same keys PassVariables uses.
            PlayerPrefs.SetString("LivesSZZC", lives);

            EncryptedPlayerPrefs.SetFloat("InfiniteLivesTimerZYC", infiniteLivesTimer);
            EncryptedPlayerPrefs.SetFloat("LivesTimerZYC", livesTimer);
            EncryptedPlayerPrefs.SetFloat("GTTimerZYC", gtTimer);
        }
    }

    /// <summary>
    /// Saves what the next scene and the next run read back in Start: lives and their timers, gold,
    /// the farm's resources, waiting fish (encoded) and free fish, the help step, every building
    /// slot with its timer, then the hour timers and stars.
    /// </summary>
    void PassVariables()
    {
        PlayerPrefs.SetString("LivesSZZC", lives);
        PlayerPrefs.SetString("GoldSZZC", gold);
        PlayerPrefs.SetString("EnergySZZC", energy);
        // Food and fresh are kept as plain ints in memory and encoded here. lives, gold, energy
        // and unusedFishes are already held encoded and are stored as they are.
        PlayerPrefs.SetString("FoodSZZC", EncodeIntVariable(fFood));
        PlayerPrefs.SetString("FreshSZZC", EncodeIntVariable(fFresh));
        PlayerPrefs.SetString("UnusedFishesSZZC", unusedFishes);
        PlayerPrefs.SetInt("FreeFishesZYC", freeFishesList.Count);
        PlayerPrefs.SetInt("NewSpacesBoughtZYC", newSpacesBought);
        PlayerPrefs.SetInt("HelpStateZYC", helpState);
        PlayerPrefs.SetInt("GameSessionsZYC", gameSessions);
        PlayerPrefs.SetFloat("SaleTimerZYC", saleTimer);
        PlayerPrefs.SetFloat("FarmTimerZYC", farmTimer);
        EncryptedPlayerPrefs.SetFloat("InfiniteLivesTimerZYC", infiniteLivesTimer);
        EncryptedPlayerPrefs.SetFloat("LivesTimerZYC", livesTimer);
        EncryptedPlayerPrefs.SetFloat("GTTimerZYC", gtTimer);
        // The same keys CreateBuildings reads back: the slot's type, housed fish and level, and
        // its timer among the 39 state timers.
        for (int i = 0; i < maximumRealBuildings; i++)
        {
            PlayerPrefs.SetInt("BTypesZYC" + i, buildingTypes[i]);
            PlayerPrefs.SetInt("BCurrentFishesZYC" + i, buildingCurrentFishes[i]);
            PlayerPrefs.SetInt("BLevelsZYC" + i, buildingLevels[i]);
            // This copy needs maximumRealBuildings to be at most 39 and the building lists to be
            // that long. Otherwise the indexing throws before anything is flushed.
            bStateTimers[i] = buildingTimersList[i];
        }
        for (int i = 0; i < 39; i++)
        {
            PlayerPrefs.SetFloat("BStateTimersZYC" + i, bStateTimers[i]);
        }
        SaveAllTimers();
        SaveAllStars();
        // Save flushes all the values written above to disk in one go.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Marks the booster window as closing with that close type; nothing in the farm opens the
    /// window or plays the animation, so only the flags change.
    /// </summary>
    void StartPinkDisappearing(int type)
    {
        // Only the state flags are set here. The type chosen is kept in
        // pinkAnimationDisappearType; the saleTimer expiry above passes 3.
        pinkAnimationDisappearType = type;
        pinkIsAnimating = true;
        pinkIsAppearing = false;
    }

    /// <summary>
    /// With Screen.width 1000 and a touch at x = 750, the result is 250 * width / (1000 *
    /// padTouchKoeff). That is a quarter of the visible width right of centre when padTouchKoeff is
    /// 1.
    /// </summary>
    float TouchToWidth(float x)
    {
        // Converts a touch x in pixels to world units measured from the screen centre.
        return (x - Screen.width / 2f) * ConvertVisibleScreenWidth() / (Screen.width * padTouchKoeff);
    }

    /// <summary>
    /// Same mapping for y, scaled by screenHeight: the screen centre maps to 0.
    /// </summary>
    float TouchToHeight(float y)
    {
        return (y - Screen.height / 2f) * screenHeight / (Screen.height * padTouchKoeff);
    }

    /// <summary>
    /// For example, x = 0 gives 0.5, which is why the labels above pass 0 to centre themselves
    /// horizontally.
    /// </summary>
    float WidthToScreen(float x)
    {
        // The inverse of TouchToWidth as a GUIText viewport position, where 0.5 is the centre.
        return 0.5f + x * padTouchKoeff / ConvertVisibleScreenWidth();
    }

    /// <summary>
    /// Inverse of TouchToHeight. With padTouchKoeff 1 and screenHeight 640, y = 150 gives about
    /// 0.734 of the screen height.
    /// </summary>
    float HeightToScreen(float y)
    {
        return 0.5f + y * padTouchKoeff / screenHeight;
    }

    /// <summary>
    /// The result is never below screenWidth: a narrower visible width is inverted around it.
    /// </summary>
    private float ConvertVisibleScreenWidth()
    {
        // With screenWidth 960 and visibleScreenWidth 800, the result is 960 * 960 / 800 = 1152.
        if (visibleScreenWidth >= screenWidth)
        {
            return visibleScreenWidth;
        }
        else
        {
            return screenWidth * screenWidth / visibleScreenWidth;
        }
    }
}
