/*
 * Handles purchases, persistence, help popups and the app's pause and resume for the game's start
 * scene. BuyProduct starts a store purchase and sets notNewSession, which the resume branch of
 * OnApplicationPause reads to decide whether to count a new session. On pause, PassVariables
 * writes all state to PlayerPrefs through SaveAllTimers and SaveAllStars, and curTime is recorded.
 * On resume, the time since curTime advances the farm, sale, infinite-lives and life-regeneration
 * timers. CreateHelpLabel fills three shared lists of sprites, texts and base font sizes, and
 * RemoveHelpLabel destroys and clears them.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using zUnity;

public partial class GameLogicStart : MonoBehaviour
{
    /// <summary>
    /// Maps a product index to a store item and starts the purchase; any index above 16 falls to
    /// the default branch, which buys nothing.
    /// </summary>
    private void BuyProduct(byte productIndex)
    {
        // A byte is never negative, so this only checks the upper bound. Indices 0 to 9 set
        // notNewSession, so the pause that the store flow causes is not counted as a new game
        // session on resume. The sale indices 10 to 16 leave the flag as it is.
        if (productIndex >= 0 && productIndex <= 9)
        {
            notNewSession = true;
        }
        // This counts every call, including unknown indices that buy nothing.
        totalBuyLaunches++;
        switch (productIndex)
        {
            case 0:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.brushes", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 1:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.buckets", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 2:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.hammers", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 3:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.moves", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 4:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.lives", "STORE_KEY_PLACEHOLDER");

                }
                break;
            case 5:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.rubies1", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 6:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.rubies2", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 7:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.rubies3", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 8:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.rubies6", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 9:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.viprubies", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 10:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.sale", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 11:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.supersale1", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 12:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.supersale2", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 13:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.supersale3", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 14:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.supersale4", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 15:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.supersale5", "STORE_KEY_PLACEHOLDER");
                }
                break;
            case 16:
                {
                    MyNDK.BuyItem("com.lantanor.magicseasaga.supersale6", "STORE_KEY_PLACEHOLDER");
                }
                break;
            default:
                {
                    //nichego
                }
                break;
        }
    }

    
    /// <summary>
    /// Writes hoursTimers under keys HoursTimers0ZYC through HoursTimers23ZYC, so the array must
    /// hold at least 24 entries. PassVariables calls it before PlayerPrefs.Save, which writes these
    /// values to storage.
    /// </summary>
    void SaveAllTimers()
    {
        PlayerPrefs.SetFloat("HoursTimers0ZYC", hoursTimers[0]);
        PlayerPrefs.SetFloat("HoursTimers1ZYC", hoursTimers[1]);
        PlayerPrefs.SetFloat("HoursTimers2ZYC", hoursTimers[2]);
        PlayerPrefs.SetFloat("HoursTimers3ZYC", hoursTimers[3]);
        PlayerPrefs.SetFloat("HoursTimers4ZYC", hoursTimers[4]);
        PlayerPrefs.SetFloat("HoursTimers5ZYC", hoursTimers[5]);
        PlayerPrefs.SetFloat("HoursTimers6ZYC", hoursTimers[6]);
        PlayerPrefs.SetFloat("HoursTimers7ZYC", hoursTimers[7]);
        PlayerPrefs.SetFloat("HoursTimers8ZYC", hoursTimers[8]);
        PlayerPrefs.SetFloat("HoursTimers9ZYC", hoursTimers[9]);
        PlayerPrefs.SetFloat("HoursTimers10ZYC", hoursTimers[10]);
        PlayerPrefs.SetFloat("HoursTimers11ZYC", hoursTimers[11]);
        PlayerPrefs.SetFloat("HoursTimers12ZYC", hoursTimers[noSunsLevel]);
        PlayerPrefs.SetFloat("HoursTimers13ZYC", hoursTimers[13]);
        PlayerPrefs.SetFloat("HoursTimers14ZYC", hoursTimers[14]);
        PlayerPrefs.SetFloat("HoursTimers15ZYC", hoursTimers[15]);
        PlayerPrefs.SetFloat("HoursTimers16ZYC", hoursTimers[16]);
        PlayerPrefs.SetFloat("HoursTimers17ZYC", hoursTimers[17]);
        PlayerPrefs.SetFloat("HoursTimers18ZYC", hoursTimers[18]);
        PlayerPrefs.SetFloat("HoursTimers19ZYC", hoursTimers[19]);
        PlayerPrefs.SetFloat("HoursTimers20ZYC", hoursTimers[20]);
        PlayerPrefs.SetFloat("HoursTimers21ZYC", hoursTimers[turtleMaxKeyFrames]);
        PlayerPrefs.SetFloat("HoursTimers22ZYC", hoursTimers[22]);
        PlayerPrefs.SetFloat("HoursTimers23ZYC", hoursTimers[23]);
    }


    /// <summary>
    /// Saves what the next scene and the next run read back in Start: lives and their timers, the
    /// currencies (encoded), progress and the running timers, then the hour timers and stars.
    /// </summary>
    void PassVariables()
    {
        // The currency fields are strings and are stored unchanged, so whatever encoding they hold
        // is kept as it is.
        PlayerPrefs.SetString("LivesSZZC", lives);
        PlayerPrefs.SetString("RubiesSZZC", rubies);
        PlayerPrefs.SetString("GoldSZZC", gold);
        PlayerPrefs.SetString("MoneySZZC", money);
        PlayerPrefs.SetString("SunsSZZC", suns);
        PlayerPrefs.SetInt("OpenedLevelZYC", openedLevel);
        PlayerPrefs.SetInt("GameSessionsZYC", gameSessions);
        PlayerPrefs.SetFloat("ChTimerZYC", chTimer);
        PlayerPrefs.SetFloat("SaleTimerZYC", saleTimer);
        // PlayerPrefs has no bool setter, so the flag is stored as 1 or 0.
        PlayerPrefs.SetInt("Lvl4CutSceneZYC", lvl4CutScene ? 1 : 0);
        PlayerPrefs.SetInt("IsFirstChestZYC", isFirstChest);
        PlayerPrefs.SetFloat("FarmTimerZYC", farmTimer);
        PlayerPrefs.SetFloat("FarmPushTimerZYC", farmPushTimer);
        PlayerPrefs.SetFloat("SuperShopStartTimerZYC", superShopStartTimer);
        // The three life and gate timers go through EncryptedPlayerPrefs, while the other timers
        // use plain PlayerPrefs. The resume branch of OnApplicationPause writes the same three
        // keys again.
        EncryptedPlayerPrefs.SetFloat("InfiniteLivesTimerZYC", infiniteLivesTimer);
        EncryptedPlayerPrefs.SetFloat("LivesTimerZYC", livesTimer);
        EncryptedPlayerPrefs.SetFloat("GTTimerZYC", gtTimer);
        SaveAllTimers();
        SaveAllStars();
        // The Save call comes last, so all the values set above, including those from
        // SaveAllTimers and SaveAllStars, reach storage in one write.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Starts the closing animation; Update runs the close action for this type once it ends.
    /// </summary>
    void StartPinkDisappearing(int type)
    {
        pinkAnimationDisappearType = type;
        pinkIsAnimating = true;
        // With pinkIsAppearing false, the running pink animation plays in its closing direction.
        pinkIsAppearing = false;
    }

    /// <summary>
    /// Answers once, on the next frame, whether the device can reach the internet.
    /// </summary>
    IEnumerator checkInternetConnection(Action<bool> action)
    {
        // Waiting one frame means the callback never runs inside the StartCoroutine call that
        // started it.
        yield return null;
        action(Application.internetReachability != NetworkReachability.NotReachable);
    }
    
    /// <summary>
    /// Stores one int per level under "StarsOnLevelZYC" followed by the index, so level 7 uses key
    /// "StarsOnLevelZYC7". starsOnLevel must hold at least maximumLevels entries.
    /// </summary>
    void SaveAllStars()
    {
        for (int i = 0; i < maximumLevels; i++)
        {
            PlayerPrefs.SetInt("StarsOnLevelZYC" + i, starsOnLevel[i]);
        }
    }
    
    /// <summary>
    /// Plays a sound through sM, but drops sound 22 while sound22Timer is positive. Every other
    /// sound number always plays.
    /// </summary>
    void PlaySound(int soundNumber)
    {
        if (sound22Timer > 0 && soundNumber == 22)
        {

        }
        else {
            sM.PlayRealSound(soundNumber, 1, 1.0f,false,false,false,false);
        }
    }
   
    /// <summary>
    /// Builds a help popup for the given number. It adds three sprites to helpSpritesList in this
    /// order: button, background, icon. It adds three texts to helpTextsList, and for each text it
    /// adds a base font size to helpTextsSizesList at the same index. RemoveHelpLabel must run
    /// before the next popup is built, or the lists will mix items from both popups.
    /// </summary>
    void CreateHelpLabel(byte number)
    {
        // By default the pink panel grows from the base scale at zero alpha, so it scales and
        // fades in.
        pinkIsAnimating = true;
        pinkIsAnimatingUp = true;
        pinkAnimationCurrentScale = pinkAnimationBaseScale;
        pinkAnimationCurrentAlpha = 0.0f;
        pinkIsAppearing = true;
        helpMTimer = helpMTime;

        // The black fade is turned on behind the popup at depth -900, and all the popup pieces are
        // placed at depths from -995 to -996 on the same layer 8.
        blackFade.gameObject.GetComponent<Renderer>().enabled = true;
        isBlackFading = true;
        isBlackFadingIn = true;
        blackFade.depth = -900;
        blackFade.gameObject.layer = 8;
        if (number == 42)
        {
            // Popup 42 skips the grow-in: it starts at full scale and alpha, with
            // pinkIsAnimatingUp false.
            pinkIsAnimating = true;
            pinkIsAnimatingUp = false;
            pinkIsAppearing = true;
            pinkAnimationCurrentScale = 1.0f;
            pinkAnimationCurrentAlpha = 1.0f;
        }
        if (number == 42)
        {
            // The DY values are vertical offsets that are added to fixed base positions below. For
            // 42 they give: button at y -130, icon at 84, first text at 160-28=132, second text at
            // -30+80=50, and third text at -134. Any number not listed gets all zeros.
            helpLabelDY1 = 0.0f;
            helpLabelDY2 = -28.0f;
            helpLabelDY3 = 80.0f;
            helpLabelDY4 = 0.0f;
        }
        else if (number == 44)
        {
            helpLabelDY1 = -42.0f;
            helpLabelDY2 = -108.0f;
            helpLabelDY3 = 28.0f;
            helpLabelDY4 = 130.0f;
        }
        else if (number == 45)
        {
            helpLabelDY1 = -42.0f;
            helpLabelDY2 = -78.0f;
            helpLabelDY3 = 28.0f;
            helpLabelDY4 = 0.0f;
        }
        else if (number == 50)
        {
            helpLabelDY1 = -42.0f;
            helpLabelDY2 = -108.0f;
            helpLabelDY3 = 70.0f;
            helpLabelDY4 = 0.0f;
        }
        else if (number == 33)
        {
            helpLabelDY1 = 0.0f;
            helpLabelDY2 = 0.0f;
            // Popup 33 moves the second text by newOFishSizeY instead of by a fixed number.
            helpLabelDY3 = newOFishSizeY;
            helpLabelDY4 = 0.0f;
        }
        else if (number == 109)
        {
            helpLabelDY1 = 0.0f;
            helpLabelDY2 = 0.0f;
            helpLabelDY3 = 48.0f;
            helpLabelDY4 = 0.0f;
        }
        else
        {
            helpLabelDY1 = 0.0f;
            helpLabelDY2 = 0.0f;
            helpLabelDY3 = 0.0f;
            helpLabelDY4 = 0.0f;
        }
        isHelpLabel = true;
        currentHelpLabel = number;
        OTSprite helpButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        helpButton._spriteContainer = SharkTextures;
        helpButton.frameName = "shopButtonGreen";
        helpButton.depth = -996;
        // Only popup 42 places its button on screen here. Every other number starts it at x -9999,
        // off screen.
        if (number == 42)
        {
            helpButton.position = new Vector2(0.0f, -130.0f + helpLabelDY4);
        }
        else
        {
            helpButton.position = new Vector2(-9999.0f, 0.0f);
        }
        helpButton.gameObject.layer = 8;
        // Popup 44 hides its button and makes it a square of side newWhaleSizeX.
        if (number == 44)
        {
            helpButton.gameObject.GetComponent<Renderer>().enabled = false;
            helpButton.size = new Vector2(newWhaleSizeX, newWhaleSizeX);
        }
        helpSpritesList.Add(helpButton);

        OTSprite helpBack = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        helpBack._spriteContainer = SharkTextures;
        if (number == 44)
        {
            helpBack.frameName = "spMapHelp";
        }
        else {
            helpBack.frameName = "shopLabelBack";
        }
        helpBack.depth = -995;
        if (number == 42)
        {
            helpBack.position = new Vector2(0.0f, 0.0f);
        }
        else
        {
            helpBack.position = new Vector2(-9999.0f, 0.0f);
        }
        helpBack.gameObject.layer = 8;
        helpSpritesList.Add(helpBack);


        OTSprite helpSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        // The icon frame is set only for the numbers listed below. Any other number keeps the
        // sprite without an assigned container or frame.
        if (number == 13)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "mapStarsHeart3";
        }
        if (number == 14)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "mapStarsHeart3";
        }
        if (number == 33)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "farmButton";
        }
        if (number == 42)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "mapStarsHeart3";
        }
        if (number == 44)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "shopButtonClose";
        }
        if (number == 45)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "shopButtonClose";
        }
        if (number == 50)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "shopButtonClose";
        }
        if (number == 109)
        {
            helpSprite._spriteContainer = SharkTextures;
            helpSprite.frameName = "shopButtonClose";
        }
        helpSprite.depth = -996;
        // Only popup 42 places the icon on screen. For 42, 50 and 33 the icon renderer is also
        // turned off, so for 42 the icon takes up its place but is not drawn.
        if (number == 44 || number == 50)
        {
            helpSprite.position = new Vector2(-9999.0f, 0.0f);
        }
        else if (number == 42)
        {
            helpSprite.position = new Vector2(0.0f, 84.0f + helpLabelDY1);
        }
        else {
            helpSprite.position = new Vector2(-9999.0f, 0.0f);
        }
        if (number == 42 || number == 50 || number == 33)
        {
            helpSprite.gameObject.GetComponent<Renderer>().enabled = false;
        }
        helpSprite.gameObject.layer = 8;
        helpSpritesList.Add(helpSprite);

        // Each text is created off screen, at x -999 and z -200.
        GameObject helpText = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        if (number == 13 || number == 14)
        {
            // The drawn font size is the base size times padTouchKoeff times fontSizeMultiplier,
            // truncated to an int. For example, 44 × 1.5 × 1.0 gives 66. Only the unscaled base
            // size goes into helpTextsSizesList.
            helpText.GetComponent<GUIText>().fontSize = (int)(44.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(44);
        }
        else if (number == 45)
        {
            // For number 45 the drawn size comes from jellyFishY, while the list records 60.
            helpText.GetComponent<GUIText>().fontSize = (int)(jellyFishY * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(60);
        }
        else {
            helpText.GetComponent<GUIText>().fontSize = (int)(50.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(50);
        }
        if (number == 42)
        {
            helpText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(160.0f + helpLabelDY2), -200.0f);
        }
        else {
            helpText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999.0f), HeightToScreen(0.0f), -200.0f);
        }
        helpText.gameObject.layer = 8;
        helpText.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        // The first text gets its string only for 33 and 109. Other numbers keep the prefab's
        // text.
        if (isEnglish)
        {
            if (number == 33)
            {
                helpText.GetComponent<GUIText>().text = "";
            }
            if (number == 109)
            {
                helpText.GetComponent<GUIText>().text = "Magic Wheel";
            }
        }
        else {
            if (number == 33)
            {
                helpText.GetComponent<GUIText>().text = "";
            }
            if (number == 109)
            {
                helpText.GetComponent<GUIText>().text = "Волшебное колесо";
            }
        }
        helpTextsList.Add(helpText);

        GameObject helpText2 = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        if (number == 42)
        {
            helpText2.GetComponent<GUIText>().fontSize = (int)(50.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(50);
        }
        else if (number == 44)
        {
            helpText2.GetComponent<GUIText>().fontSize = (int)(50.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(50);
        }
        else if (number == 45)
        {
            helpText2.GetComponent<GUIText>().fontSize = (int)(90.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(90);
        }
        else if (number == 50)
        {
            helpText2.GetComponent<GUIText>().fontSize = (int)(jellyFishY * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(60);
        }
        else if (number == 33)
        {
            helpText2.GetComponent<GUIText>().fontSize = (int)(45.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(45);
        }
        else {
            helpText2.GetComponent<GUIText>().fontSize = (int)(36.0f * padTouchKoeff * fontSizeMultiplier);
            helpTextsSizesList.Add(36);
        }
        if (number == 42)
        {
            helpText2.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(-30.0f + helpLabelDY3), -200.0f);
        }
        else {
            helpText2.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999.0f), HeightToScreen(0.0f), -200.0f);
        }
        helpText2.gameObject.layer = 8;
        helpText2.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        // The second text also gets a message only for 33 and 109.
        if (isEnglish)
        {
            if (number == 33)
            {
                helpText2.GetComponent<GUIText>().text = "Complete level 6\nto unlock the Magic City!";
            }
            if (number == 109)
            {
                helpText2.GetComponent<GUIText>().text = "You have to collect 15 suns\nto unlock the Magic Wheel!";
            }
        }
        else {
            if (number == 33)
            {
                helpText2.GetComponent<GUIText>().text = "Волшебный город\nоткроется после\n6 уровня";
            }
            if (number == 109)
            {
                helpText2.GetComponent<GUIText>().text = "Нужно собрать 15 солнышек,\nчтобы волшебное колесо\nсмогло запуститься!";
            }
        }
        helpTextsList.Add(helpText2);

        GameObject helpText3 = Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
        helpText3.GetComponent<GUIText>().fontSize = (int)(45.0f * padTouchKoeff * fontSizeMultiplier);
        helpTextsSizesList.Add(45);
        if (number == 42)
        {
            helpText3.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(-134.0f + helpLabelDY4), -200.0f);
        }
        else {
            helpText3.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-9999.0f), HeightToScreen(0.0f), -200.0f);
        }
        helpText3.gameObject.layer = 8;
        helpText3.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        // Every number gets a label for the third text, which sits on the button: "OK" or
        // "Понятно" for 33 and 109, and "Let's go!" or "Начать" for all others.
        if (isEnglish)
        {
            if (number == 33)
            {
                helpText3.GetComponent<GUIText>().text = "OK";
            }
            else if (number == 109)
            {
                helpText3.GetComponent<GUIText>().text = "OK";
            }
            else
            {
                helpText3.GetComponent<GUIText>().text = "Let's go!";
            }
        }
        else {
            if (number == 33)
            {
                helpText3.GetComponent<GUIText>().text = "Понятно";
            }
            else if (number == 109)
            {
                helpText3.GetComponent<GUIText>().text = "Понятно";
            }
            else
            {
                helpText3.GetComponent<GUIText>().text = "Начать";
            }
        }
        helpTextsList.Add(helpText3);
        // Stores each sprite's current size in realSizeX and realSizeY after all the size changes
        // above, including the square size set for popup 44.
        for (int i = 0; i < helpSpritesList.Count; i++)
        {
            helpSpritesList[i].realSizeX = helpSpritesList[i].size.x;
            helpSpritesList[i].realSizeY = helpSpritesList[i].size.y;
        }
    }

    /// <summary>
    /// Fades the black overlay out only for popups 17, 33, 42, 50 and 109. For any other number the
    /// fade state stays as it is.
    /// </summary>
    void RemoveHelpLabel()
    {
        if (currentHelpLabel == 50 || currentHelpLabel == 17 || currentHelpLabel == 109)
        {
            isBlackFading = true;
            isBlackFadingIn = false;
        }
        if (currentHelpLabel == 42 || currentHelpLabel == 33)
        {
            isBlackFading = true;
            isBlackFadingIn = false;
        }

        isHelpLabel = false;
        // Destroys each sprite's GameObject and then clears the three lists, so the next
        // CreateHelpLabel starts again at index 0 in each list.
        for (int i = 0; i < helpSpritesList.Count; i++)
        {
            Destroy(helpSpritesList[i].gameObject);
        }
        helpSpritesList.Clear();
        for (int i = 0; i < helpTextsList.Count; i++)
        {
            Destroy(helpTextsList[i]);
        }
        helpTextsList.Clear();
        helpTextsSizesList.Clear();
    }

    /// <summary>
    /// On pause, saves state and stamps curTime. On resume, measures the time since that stamp and
    /// applies it to the game's timers.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
        // State is saved before anything else, so it is on disk even if the app is never resumed.
        PassVariables();
        curTime = DateTime.Now;
        if (!isEditor)
        {
            // A reminder with id 4 is scheduled only when more than one unit of gtTimer remains.
            // The delay passed is gtTimer rounded to an int, and the editor skips the native call.
            if (gtTimer > 1.0f)
            {
                    if (isEnglish)
                    {
                        MyNDK.SendNotification("Tap here to continue your journey!", gatesEngHeader, 
                            "Tap here to continue your journey!", Mathf.RoundToInt(gtTimer), 4);
                    }
                    else
                    {
                        MyNDK.SendNotification("Вы можете продолжать приключение!", gatesRusHeader,
                            "Вы можете продолжать приключение!", Mathf.RoundToInt(gtTimer), 4);
                    }
                }
            }
        }
        else {

            // Sets up the five EncryptedPlayerPrefs keys once, on the first resume, so they are in
            // place before the encrypted timers are written at the end of this branch.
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

            // Counts a session on every resume, except the one that follows a BuyProduct call for
            // products 0 to 9. The flag is then reset, so it covers only one resume.
            if (!notNewSession)
            {
                gameSessions++;
            }
            notNewSession = false;
            if (!isEditor)
            {
                // Pending reminders are cancelled before new ones are scheduled, so each resume
                // leaves one set of reminders with ids 1, 2 and 3. Their delays are 86400, 172800
                // and 259200.
                MyNDK.CancelAllNotifications();
            }
            if (!isEditor)
            {

                if (isEnglish)
                {
                    MyNDK.SendNotification(pushEngSmallText2, "Magic Sea", pushEngText2, 24 * 3600 * 1, 1);
                    MyNDK.SendNotification(pushEngSmallText3, "Magic Sea", pushEngText3, 24 * 3600 * 2, 2);
                    MyNDK.SendNotification(pushEngSmallText4, "Magic Sea", pushEngText4, 24 * 3600 * 3, 3);
                }
                else {
                    MyNDK.SendNotification(pushRusSmallText2, "Magic Sea", pushRusText2, 24 * 3600 * 1, 1);
                    MyNDK.SendNotification(pushRusSmallText3, "Magic Sea", pushRusText3, 24 * 3600 * 2, 2);
                    MyNDK.SendNotification(pushRusSmallText4, "Magic Sea", pushRusText4, 24 * 3600 * 3, 3);
                }
            }
            // A negative value here means the device clock moved backwards since the pause, and
            // the timer code below handles that case on its own.
            TimeSpan pDif = System.DateTime.Now.Subtract(curTime);
            double elapsedDouble = pDif.TotalSeconds;
            float elapsed = (float)elapsedDouble;
            if (chestHeartsMode && chLabelTextsList.Count > 0)
            {
                // Formats chTimer as minutes:seconds with a zero-padded second part. For example,
                // 125 shows "2:05", 130 shows "2:10", and 0 shows chestLText.
                int intTimer = Mathf.RoundToInt(chTimer);
                int minutes = intTimer / 60;
                int seconds = intTimer % 60;
                if (seconds >= 10)
                {
                    chLabelTextsList[0].GetComponent<GUIText>().text = minutes + ":" + seconds;
                }
                else
                {
                    if (minutes == 0 && seconds == 0)
                    {
                        chLabelTextsList[0].GetComponent<GUIText>().text = chestLText;
                    }
                    else {
                        chLabelTextsList[0].GetComponent<GUIText>().text = minutes + ":0" + seconds;
                    }
                }
            }
            MyNDK.GetSuperNoCheatTimer();
            // The farm timer counts up by the time away and is clamped at zero, in case a backward
            // clock jump makes it negative.
            farmTimer = farmTimer + elapsed;
            if (farmTimer<0) {
                farmTimer = 0;
            }
            // The farm push timer counts down only after level 6 is opened, and it has no lower
            // clamp.
            if (farmPushTimer>0 && openedLevel >= 6)
            {
                farmPushTimer = farmPushTimer - elapsed;
            }
            if (infiniteLivesTimer > 0)
            {
                // A negative elapsed time is ignored here, so a backward clock change cannot add
                // infinite-lives time.
                if (elapsed >= 0)
                {
                    infiniteLivesTimer = infiniteLivesTimer - elapsed;
                }
                if (infiniteLivesTimer <= 0)
                {
                    infiniteLivesTimer = 0;
                }
            }
            if (saleTimer > 0)
            {
                saleTimer -= elapsed;
                // When the sale ends, its label is removed. If the shop is showing booster 6, the
                // pink panel and the black fade are also closed.
                if (saleTimer <= 0)
                {
                    saleTimer = 0;
                    RemoveVipLabel();
                    if (currentShoppingBooster == 6)
                    {
                        StartPinkDisappearing(7);

                        isBlackFading = true;
                        isBlackFadingIn = false;
                    }
                    if (secondBoostersShopSpritesList.Count > 5)
                    {
                        Destroy(secondBoostersShopSpritesList[5].gameObject);
                        secondBoostersShopSpritesList.RemoveAt(5);
                    }
                    // Index 6 is removed before index 5, so that index 5 still points to the same
                    // item when it is removed. The size list is kept aligned with the text list.
                    if (secondBoostersShopTextsList.Count > 6)
                    {
                        Destroy(secondBoostersShopTextsList[6]);
                        secondBoostersShopTextsList.RemoveAt(6);
                        secondBoostersShopTextsSizesList.RemoveAt(6);
                        Destroy(secondBoostersShopTextsList[5]);
                        secondBoostersShopTextsList.RemoveAt(5);
                        secondBoostersShopTextsSizesList.RemoveAt(5);
                    }
                }
            }

            // When the clock went backwards, the wait for the next life grows by that amount, up
            // to 72*3600 = 259200.
            if (elapsed < 0)
            {
                if (DecodeIntVariable(lives) < 5)
                {
                    livesTimer += -elapsed;
                    if (livesTimer > 72 * 3600)
                    {
                        livesTimer = 72 * 3600;
                    }
                }
            }
            else {
                // Spends the elapsed time refilling lives, one full livesTimer at a time, until
                // there are 5 lives. For example, with 3 lives, livesTimer 100, elapsed 2000 and a
                // livesTime of 1800: the first pass gives 4 lives with 1900 left and a timer of
                // 1800. The second pass gives 5 lives and a timer of 0, and the last 100 are
                // dropped.
                while (DecodeIntVariable(lives) < 5 && elapsed > 0)
                {
                    if (elapsed >= livesTimer)
                    {
                        elapsed -= livesTimer;
                        livesTimer = 0f;
                        lives = EncodeIntVariable(DecodeIntVariable(lives) + 1);
                        fLives = DecodeIntVariable(lives);
                        if (fLives < 5)
                        {
                            livesTimer = livesTime;
                        }
                    }
                    else
                    {
                        livesTimer -= elapsed;
                        elapsed = 0f;
                    }
                }
            }


            // The refilled lives and the adjusted timers are written back here, but without
            // PlayerPrefs.Save, so they reach storage at the next save.
            PlayerPrefs.SetString("LivesSZZC", lives);

            EncryptedPlayerPrefs.SetFloat("InfiniteLivesTimerZYC", infiniteLivesTimer);

            EncryptedPlayerPrefs.SetFloat("LivesTimerZYC", livesTimer);
            EncryptedPlayerPrefs.SetFloat("GTTimerZYC", gtTimer);
        }
    }
}
