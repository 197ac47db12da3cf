/*
 * Converts between screen pixels, world units and GUIText viewport positions, and builds the
 * sprites and texts for the help characters, the map header and the next-level button. The helper
 * methods do not move anything per frame. They set start positions, speeds, timers and flags such
 * as helpTurtleIsAnimating, and other code acts on those fields later. Every text size scales by
 * padTouchKoeff and the fontSizeMultiplier field. Every label position goes through WidthToScreen
 * and HeightToScreen, so both must agree with visibleScreenWidth and screenHeight. Integers such
 * as rubies and money are stored as letter strings, using EncodeIntVariable and DecodeIntVariable.
 */
using UnityEngine;

public partial class GameLogicStart : MonoBehaviour
{
    /// <summary>
    /// Maps a pixel x to world units with 0 at the screen centre. For example, with Screen.width
    /// 1000, x 750, padTouchKoeff 1 and a converted width of 1200, the result is (750 - 500) * 1200
    /// / 1000 = 300.
    /// </summary>
    float TouchToWidth(float x)
    {
        return (x - Screen.width / 2f) * ConvertVisibleScreenWidth() / (Screen.width * padTouchKoeff);
    }

    float TouchToHeight(float y)
    {
        // Unlike the width conversion, this uses screenHeight directly, with no visible-area
        // correction.
        return (y - Screen.height / 2f) * screenHeight / (Screen.height * padTouchKoeff);
    }

    /// <summary>
    /// With padTouchKoeff 1 and a converted width of 1200, world x 300 gives 0.5 + 300 / 1200 =
    /// 0.75, which is pixel 750 of 1000 again.
    /// </summary>
    float WidthToScreen(float x)
    {
        // The inverse of TouchToWidth as a GUIText viewport position, where 0.5 is the centre.
        return 0.5f + x * padTouchKoeff / ConvertVisibleScreenWidth();
    }

    float HeightToScreen(float y)
    {
        // Shares padTouchKoeff and screenHeight with TouchToHeight, so a round trip returns the
        // original fraction of the screen height.
        return 0.5f + y * padTouchKoeff / screenHeight;
    }

    /// <summary>
    /// When the visible width is narrower than screenWidth, returns the larger value screenWidth² /
    /// visibleScreenWidth. For example, 1024 and 768 give about 1365.3. visibleScreenWidth must be
    /// positive on that branch.
    /// </summary>
    private float ConvertVisibleScreenWidth()
    {
        if (visibleScreenWidth >= screenWidth)
        {
            return visibleScreenWidth;
        }
        else
        {
            return screenWidth * screenWidth / visibleScreenWidth;
        }
    }

    /// <summary>
    /// Sets up the crab's dialog window for the given type, then parks the crab left of the visible
    /// area and arms the animation fields. The window and text stay hidden and are shown later by
    /// the code that reads helpCrabIsAnimating. posX is the target x, and time goes to
    /// helpCrabTimer.
    /// </summary>
    void AnimateCrabToPosition(float posX, float posY, float time, int type, string text, int fontSize, bool isImmune)
    {
        // Either object missing triggers CreateHelpTurtle. That call rebuilds any missing helper
        // and also parks the turtle and its window at -9999.
        if (crabDialogWindow == null || helpCrab == null)
        {
            CreateHelpTurtle();
        }

        switch (type)
        {
            // Type 0 uses the standard dialog frame. Type 1 uses the enemy frame with its own base
            // size and offsets, and records the type in crabDialogWindowType.
            case 0:
                crabDialogWindow._spriteContainer = SharkTextures;
                crabDialogWindow.frameName = "dialogWindow";
                crabDialogWindow.size = new Vector2(dialogWindowBaseSizeX, dialogWindowBaseSizeY);
                crabDialogWindowSizeX = dialogWindowBaseSizeX;
                crabDialogWindowSizeY = dialogWindowBaseSizeY;
                crabDialogWindowDX = -8f;
                crabDialogWindowDY = +dialogWindowBaseSizeX;
                crabDialogWindowType = 0;
                // Dialog text is half the usual 32-based scale. For example, fontSize 40,
                // padTouchKoeff 1 and fontSizeMultiplier 0.5 give 10.
                crabTestText.GetComponent<GUIText>().fontSize = (int)(fontSize * padTouchKoeff * fontSizeMultiplier / 2);
                break;
            case 1:
                crabDialogWindow._spriteContainer = SharkTextures;
                crabDialogWindow.frameName = "enemyDialogWindow";
                crabDialogWindow.size = new Vector2(dialogWindow1BaseSizeX, dialogWindow1BaseSizeY);
                crabDialogWindowSizeX = dialogWindow1BaseSizeX;
                crabDialogWindowSizeY = dialogWindow1BaseSizeY;
                crabDialogWindowDX = -280f;
                crabDialogWindowDY = 110f;
                crabDialogWindowType = 1;
                crabTestText.GetComponent<GUIText>().fontSize = (int)(fontSize * padTouchKoeff * fontSizeMultiplier / 2);
                break;
            // Any other type keeps the frame, size, offsets and font size from the previous call.
            default:
                break;
        }

        // Starts 200 units past the left edge of the visible area, so the crab slides in from the
        // left at 900 units per unit of time.
        helpCrab.position = new Vector2(-visibleScreenWidth / 2 - 200f, posY);
        helpCrabCurrentSpeed = 900f;
        helpCrabPosX = posX;
        helpCrabCurrentStep = 0;
        helpCrabIsAnimating = true;
        helpCrabTimer = time;
        // The text is assigned while hidden, so it appears only when the animation code enables
        // it.
        crabTestText.GetComponent<GUIText>().enabled = false;
        crabDialogWindow.gameObject.GetComponent<Renderer>().enabled = false;
        crabTestText.GetComponent<GUIText>().text = text;
        crabDialogWindow.tintColor = new Color(255, 255, 255);
        crabTestText.GetComponent<GUIText>().color = new Color(0f, 0f, 0f, 1f);
    }

    /// <summary>
    /// Only arms the reverse slide: it sets the flag and restarts the step counter from 0, and it
    /// does not move the crab itself.
    /// </summary>
    void AnimateCrabReverse()
    {
        helpCrabReverseAnimating = true;
        helpCrabReverseCurrentStep = 0;
    }

    /// <summary>
    /// Same pattern as the crab, but the window setup is always the standard one. The turtle enters
    /// from the right, 200 units past the visible edge.
    /// </summary>
    void AnimateTurtleToPosition(float posX, float posY, float time, int type, string text, int fontSize, bool isImmune)
    {
        if (dialogWindow == null || helpTurtle == null)
        {
            CreateHelpTurtle();
        }

        dialogWindow._spriteContainer = SharkTextures;
        dialogWindow.frameName = "dialogWindow";
        dialogWindow.size = new Vector2(dialogWindowBaseSizeX, dialogWindowBaseSizeY);
        dialogWindowSizeX = dialogWindowBaseSizeX;
        dialogWindowSizeY = dialogWindowBaseSizeY;
        dialogWindowDX = -18f;
        dialogWindowDY = +202f;
        dialogWindowType = 0;
        testText.GetComponent<GUIText>().fontSize = (int)(fontSize * padTouchKoeff * fontSizeMultiplier / 2);
        // During a cut scene (fCutSceneTimer above 0), the helper shows the seal frame and the
        // window offset moves 10 units further left.
        if (fCutSceneTimer > 0f)
        {
            helpTurtle.frameName = "helpSeal";
            dialogWindowDX = -28f;
            dialogWindowDY = +202f;
        }
        else
        {
            helpTurtle.frameName = "helpTurtle";
        }

        helpTurtle.position = new Vector2(+visibleScreenWidth / 2 + 200f, posY);
        helpTurtleCurrentSpeed = 900f;
        helpTurtlePosX = posX;
        helpTurtleCurrentStep = 0;
        helpTurtleIsAnimating = true;
        helpTurtleTimer = time;
        dialogWindow.gameObject.GetComponent<Renderer>().enabled = false;
        testText.GetComponent<GUIText>().enabled = false;
        testText.GetComponent<GUIText>().text = text;
        dialogWindow.tintColor = new Color(255, 255, 255);
        testText.GetComponent<GUIText>().color = new Color(0f, 0f, 0f, 1f);
    }

    /// <summary>
    /// Creates each helper sprite and text only when its field is null. Depth, off-screen parking,
    /// hidden renderers and empty texts are reset on every call, so calling it again also hides and
    /// parks helpers that already exist.
    /// </summary>
    void CreateHelpTurtle()
    {

        if (helpTurtle == null)
        {
            helpTurtle = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            helpTurtle._spriteContainer = SharkTextures;
            helpTurtle.frameName = "helpTurtle";
        }
        helpTurtle.depth = -931;
        helpTurtle.position = new Vector2(-9999, -160);
        helpTurtle.gameObject.layer = 0;

        if (dialogWindow == null)
        {
            dialogWindow = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            dialogWindow._spriteContainer = SharkTextures;
            dialogWindow.frameName = "dialogWindow";
        }
        dialogWindow.depth = -930;
        dialogWindow.position = new Vector2(-9999, 0);
        // Records the window's current frame size. The Animate methods overwrite these with the
        // base sizes.
        dialogWindowSizeX = dialogWindow.size.x;
        dialogWindowSizeY = dialogWindow.size.y;
        dialogWindow.gameObject.layer = 0;
        dialogWindow.gameObject.GetComponent<Renderer>().enabled = false;

        if (testText == null)
        {
            // GUIText reads transform x and y as viewport fractions, so the object is created at
            // -999 and then placed at the centre (0.5, 0.5).
            testText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        }
        // Here the text uses the full 32-based size, while the Animate methods apply half of the
        // caller's size.
        testText.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
        testText.GetComponent<GUIText>().transform.position = new Vector3(0.5f, 0.5f, -200f);
        testText.gameObject.layer = 0;
        testText.GetComponent<GUIText>().color = new Color(0f, 0f, 0f, 1f);
        testText.GetComponent<GUIText>().text = string.Empty;

        if (helpCrab == null)
        {
            helpCrab = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            helpCrab._spriteContainer = SharkTextures;
            helpCrab.frameName = "helpCrab";
        }
        helpCrab.depth = -995;
        helpCrab.position = new Vector2(-9999, 0);
        helpCrab.gameObject.layer = 0;

        if (crabDialogWindow == null)
        {
            crabDialogWindow = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            crabDialogWindow._spriteContainer = SharkTextures;
            crabDialogWindow.frameName = "dialogWindow";
        }
        crabDialogWindow.depth = -931;
        crabDialogWindow.position = new Vector2(-9999, 0);
        crabDialogWindowSizeX = crabDialogWindow.size.x;
        crabDialogWindowSizeY = crabDialogWindow.size.y;
        crabDialogWindow.gameObject.layer = 0;
        // Mirrored horizontally, unlike the turtle's dialog window.
        crabDialogWindow.flipHorizontal = true;
        crabDialogWindow.gameObject.GetComponent<Renderer>().enabled = false;

        if (crabTestText == null)
        {
            crabTestText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        }
        crabTestText.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
        crabTestText.GetComponent<GUIText>().transform.position = new Vector3(0.5f, 0.5f, -200f);
        crabTestText.gameObject.layer = 0;
        crabTestText.GetComponent<GUIText>().color = new Color(0f, 0f, 0f, 1f);
        crabTestText.GetComponent<GUIText>().text = string.Empty;
    }

    /// <summary>
    /// Measures the rendered height of "Play" at font sizes 1 upward and keeps the size closest to
    /// a target height. The result is that size divided by 90, so a best size of 45 returns 0.5.
    /// </summary>
    private float FontSizeMultiplier()
    {
        // This local shadows the field of the same name. Here it holds the smallest height
        // difference found so far, not a multiplier.
        float fontSizeMultiplier = 9999f;
        int firstFontSize = 32;
        float firstFontSizeHeight = 0f;
        // Target height is 108 pixels at a 720-pixel reference, scaled by Screen.height /
        // padTouchKoeff and 640 / cameraHeight. For example, 720, 1 and 640 give 108.
        float yesHeight = (108 * (Screen.height / padTouchKoeff) / 720f) * 640 / cameraHeight;
        GameObject alertCellGameObject = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        alertCellGameObject.GetComponent<GUIText>().fontSize = 1;
        alertCellGameObject.GetComponent<GUIText>().transform.position = new Vector3(0.5f, 0.5f, -200f);
        alertCellGameObject.gameObject.layer = 0;
        alertCellGameObject.GetComponent<GUIText>().text = "Play";
        for (int i = 1; i < 500; i++)
        {
            alertCellGameObject.GetComponent<GUIText>().fontSize = i;
            Rect rect = alertCellGameObject.GetComponent<GUIText>().GetScreenRect();
            firstFontSizeHeight = rect.height;
            // The loop stops at the first size whose difference grows, so it relies on heights
            // rising with size. With <=, a tie keeps the larger size. If the loop never breaks,
            // 499 is the last candidate.
            if (Mathf.Abs(firstFontSizeHeight - yesHeight) <= fontSizeMultiplier)
            {
                fontSizeMultiplier = Mathf.Abs(firstFontSizeHeight - yesHeight);
                firstFontSize = i;
            }
            else
            {
                break;
            }
        }
        // The probe text is destroyed before returning, so the measurement leaves no object
        // behind.
        Destroy(alertCellGameObject);
        return firstFontSize / 90f;
    }

    /// <summary>
    /// Builds the map header. The farm button goes at the top left, inset by chLabelMaximumDY, and
    /// the rubies panel goes at the top right. The rubies count sits over the panel and is added to
    /// mapTimerTextsList. The method ends by creating the chest and VIP labels.
    /// </summary>
    void CreateRubiesLabel()
    {
        farmSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        farmSprite._spriteContainer = SharkTextures;
        farmSprite.frameName = "farmButton";
        farmSprite.realSizeX = farmSprite.size.x;
        farmSprite.realSizeY = farmSprite.size.y;
        farmSprite.depth = -940;
        // -visibleScreenWidth / (2 * padTouchKoeff) is the left edge of the visible area in world
        // units. Adding half the sprite width puts its left side at the inset.
        farmSprite.position = new Vector2(-visibleScreenWidth / (2 * padTouchKoeff) + chLabelMaximumDY + farmSprite.size.x / 2f, cameraHeight / 2 - 143f);
        farmSprite.gameObject.layer = 8;


        rubiesSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        rubiesSprite._spriteContainer = SharkTextures;
        rubiesSprite.frameName = "rubiesMenu";
        rubiesSprite.realSizeX = rubiesSprite.size.x;
        rubiesSprite.realSizeY = rubiesSprite.size.y;
        rubiesSprite.depth = -940;
        rubiesSprite.position = new Vector2(+visibleScreenWidth / (2 * padTouchKoeff) - chLabelMaximumDY - rubiesSprite.size.x / 2f, cameraHeight / 2 - 16f - rubiesSprite.size.y / 2f);
        rubiesSprite.gameObject.layer = 8;

        GameObject rubiesLabelGameObject = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        rubiesLabelGameObject.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
        rubiesLabelGameObject.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(rubiesSprite.position.x + 11f), HeightToScreen(rubiesSprite.position.y - 4), -200f);
        // rubies is kept as an encoded letter string and is decoded only for display.
        rubiesLabelGameObject.GetComponent<GUIText>().text = string.Empty + DecodeIntVariable(rubies);
        rubiesLabelGameObject.layer = 8;
        mapTimerTextsList.Add(rubiesLabelGameObject);

        CreateCHLabel();
        CreateVipLabel();
    }

    /// <summary>
    /// Builds the chest label off-screen left, with its countdown text 128 units in from the
    /// sprite's left edge. Update slides it in once chTimer has run out.
    /// </summary>
    void CreateCHLabel()
    {
        OTSprite chLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        chLabel._spriteContainer = SharkTextures;
        chLabel.frameName = "chestLabel";
        chLabel.depth = -940;
        // The centre sits half a width left of the visible edge, so the sprite's right side
        // touches the edge and the whole label starts hidden.
        chLabel.position = new Vector2(-visibleScreenWidth / (2 * padTouchKoeff) - chLabel.size.x / 2f, cameraHeight / 2 - 264f);
        chLabel.gameObject.layer = 8;
        chLabelSpritesList.Add(chLabel);

        GameObject chText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        chText.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
        // The text's viewport position is fixed from the sprite's position at creation.
        // chLabelTextsList and chLabelSpritesList gain one entry each per call, so matching
        // indices pair a text with its sprite.
        chText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(chLabel.position.x + 128f - chLabel.size.x / 2f), HeightToScreen(chLabel.position.y), -200f);
        chText.layer = 8;
        chLabelTextsList.Add(chText);
    }

    /// <summary>
    /// Builds the lives header: a timer text, a lives count, a hidden money text and the lives
    /// panel sprite. The timer text has three states. An active infinite-lives timer shows h:mm:ss.
    /// Full lives with no timer shows "Full" or its Russian word. A running livesTimer shows m:ss.
    /// If livesTimer is 0 or less and fLives is not 5, the text is never assigned.
    /// </summary>
    void CreateMapTimer()
    {
        GameObject livesTimerLabelGameObject = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;

        if (infiniteLivesTimer > 0f)
            livesTimerLabelGameObject.GetComponent<GUIText>().fontSize = (int)(28 * padTouchKoeff * fontSizeMultiplier);
        else if (livesTimer <= 0f && fLives == 5)
            livesTimerLabelGameObject.GetComponent<GUIText>().fontSize = (int)(40 * padTouchKoeff * fontSizeMultiplier);
        else livesTimerLabelGameObject.GetComponent<GUIText>().fontSize = (int)(28 * padTouchKoeff * fontSizeMultiplier);
        if (infiniteLivesTimer > 0f)
        {
            // For example, 3725 seconds gives hours 1, min 2 and sec 5, shown as "1:02:05".
            int seconds = Mathf.RoundToInt(infiniteLivesTimer);
            int hours = seconds / 3600;
            int min = (seconds - (hours * 3600)) / 60;
            int sec = (seconds - (hours * 3600)) % 60;
            livesTimerLabelGameObject.GetComponent<GUIText>().text = hours + ":";
            if (min < 10)
            {
                livesTimerLabelGameObject.GetComponent<GUIText>().text += "0" + min + ":";
            }
            else
            {
                livesTimerLabelGameObject.GetComponent<GUIText>().text += min + ":";
            }
            if (sec < 10)
            {
                livesTimerLabelGameObject.GetComponent<GUIText>().text += "0" + sec;
            }
            else
            {
                livesTimerLabelGameObject.GetComponent<GUIText>().text += sec;
            }
        }
        else
        {
            if (livesTimer <= 0f)
            {
                if (fLives == 5)
                {
                    if (isEnglish)
                    {
                        livesTimerLabelGameObject.GetComponent<GUIText>().text = "Full";
                    }
                    else
                    {
                        livesTimerLabelGameObject.GetComponent<GUIText>().text = "Все";
                    }
                }
            }
            else
            {
                // Minutes are not capped at 60. For example, 125 gives "2:05" and 3725 gives
                // "62:05".
                int seconds = Mathf.RoundToInt(livesTimer);
                if (seconds % 60 < 10)
                {
                    livesTimerLabelGameObject.GetComponent<GUIText>().text = (seconds / 60) + ":0" + seconds % 60;
                }
                else
                {
                    livesTimerLabelGameObject.GetComponent<GUIText>().text = (seconds / 60) + ":" + seconds % 60;
                }
            }
        }
        // Position is chosen by the resulting text. The full label sits 2 units lower, and the
        // infinite-lives timer is shifted 8 units right.
        if (livesTimerLabelGameObject.GetComponent<GUIText>().text == "Все" || livesTimerLabelGameObject.GetComponent<GUIText>().text == "Full")
            livesTimerLabelGameObject.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2 * padTouchKoeff) + 128f + 7f), HeightToScreen(cameraHeight / 2 - 66f + 19f), -200f);
        else
        {
            if (infiniteLivesTimer > 0f)
                livesTimerLabelGameObject.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2 * padTouchKoeff) + 128f + 8f + 7f), HeightToScreen(cameraHeight / 2 - 64f + 19f), -200f);
            else
                livesTimerLabelGameObject.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2 * padTouchKoeff) + 128f + 7f), HeightToScreen(cameraHeight / 2 - 64f + 19f), -200f);
        }
        livesTimerLabelGameObject.gameObject.layer = 8;
        mapTimerTextsList.Add(livesTimerLabelGameObject);

        GameObject livesLabelGameObject = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        // The count is blank during infinite lives, "+" at zero lives, and otherwise the number.
        if (infiniteLivesTimer > 0f)
        {
            livesLabelGameObject.GetComponent<GUIText>().text = string.Empty;
        }
        else if (fLives == 0)
        {
            livesLabelGameObject.GetComponent<GUIText>().text = "+";
        }
        else
        {
            livesLabelGameObject.GetComponent<GUIText>().text = string.Empty + fLives;
        }
        livesLabelGameObject.GetComponent<GUIText>().fontSize = (int)(38f * padTouchKoeff * fontSizeMultiplier);
        livesLabelGameObject.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2 * padTouchKoeff) + jellyFishX + 7f), HeightToScreen(cameraHeight / 2 - 73f + 19f), -200f);
        livesLabelGameObject.gameObject.layer = 8;
        mapTimerTextsList.Add(livesLabelGameObject);

        // The money text is kept in mText, starts disabled and, unlike the other labels, is not
        // added to mapTimerTextsList.
        mText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        mText.GetComponent<GUIText>().text = string.Empty + DecodeIntVariable(money);
        mText.GetComponent<GUIText>().fontSize = (int)(38f * padTouchKoeff * fontSizeMultiplier);
        mText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(-visibleScreenWidth / (2 * padTouchKoeff) + 128f + 7f), HeightToScreen(cameraHeight / 2 - 53f + labelsDeltaY + 19f), -200f);
        mText.layer = 8;
        mText.GetComponent<GUIText>().enabled = false;

        mapTimerSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        mapTimerSprite._spriteContainer = SharkTextures;
        mapTimerSprite.frameName = "livesMenu";
        mapTimerSprite.depth = -994;
        mapTimerSprite.position = new Vector2(-visibleScreenWidth / (2 * padTouchKoeff) + 17f + mapTimerSprite.size.x / 2, cameraHeight / 2 - 6f - mapTimerSprite.size.y / 2);
        mapTimerSprite.gameObject.layer = 8;
    }

    /// <summary>
    /// Replaces each decimal digit with a letter: 1 to 9 become a to i, and 0 becomes j. For
    /// example, 205 becomes "bje", and -12 becomes "-ab" because the sign is left unchanged.
    /// </summary>
    internal static string EncodeIntVariable(int tempVariable)
    {
        string buffer = string.Empty + tempVariable;
        return buffer.Replace("1", "a").Replace("2", "b").Replace("3", "c").Replace("4", "d").Replace("5", "e").Replace("6", "f").Replace("7", "g").Replace("8", "h").Replace("9", "i").Replace("0", "j");
    }

    /// <summary>
    /// Reverses EncodeIntVariable, so "bje" gives 205. An empty string returns 0. Any other letter
    /// makes TryParse fail, which also leaves 0.
    /// </summary>
    internal static int DecodeIntVariable(string tempVariable)
    {
        int buffer = 0;
        if (tempVariable != string.Empty)
        {
            int.TryParse(tempVariable.Replace("a", "1").Replace("b", "2").Replace("c", "3").Replace("d", "4").Replace("e", "5").Replace("f", "6").Replace("g", "7").Replace("h", "8").Replace("i", "9").Replace("j", "0"), out buffer);
        }
        return buffer;
    }

    /// <summary>
    /// Adds one finger sprite, parked off-screen, to putorialFinger. realZ 0 marks it idle, and the
    /// tutorial step restarts at 0.
    /// </summary>
    void CreatePutorial()
    {
        OTSprite putorialFingerSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        putorialFingerSprite._spriteContainer = SharkTextures2;
        putorialFingerSprite.frameName = "tutorialFinger";
        putorialFingerSprite.depth = -993;
        putorialFingerSprite.gameObject.layer = 8;
        putorialFingerSprite.position = new Vector2(-9999f, 0f);
        putorialFingerSprite.realSizeX = putorialFingerSprite.size.x;
        putorialFingerSprite.realSizeY = putorialFingerSprite.size.y;
        putorialFingerSprite.realZ = 0;
        putorialFinger.Add(putorialFingerSprite);

        putorialCurrentStep = 0;
    }

    /// <summary>
    /// Acts only when a finger exists and the first one is not already armed. Setting realZ to 1
    /// makes repeated calls ignored until something resets it. For example, a delay of 2 gives dt 5
    /// with maxDt 3.
    /// </summary>
    private void PutorialFingerMove(float startX, float startY, float endX, float endY, float delay)
    {
        if (putorialFinger.Count > 0 && putorialFinger[0].realZ != 1)
        {
            putorialFinger[0].dt = delay + 3f;
            putorialFinger[0].realZ = 1;
            putorialFinger[0].maxDt = 3f;
            putorialFingerTimer = 0.01f;
            putorialFinger[0].gameObject.GetComponent<Renderer>().enabled = false;
            // The end point is offset 50 units right and by lvl5CutSceneDY - 14 vertically, while
            // the start point is used as given.
            putorialFingerEndX = endX + 50f;
            putorialFingerEndY = endY + lvl5CutSceneDY - 14;
            putorialFinger[0].position = new Vector2(startX, startY);
        }
    }

    /// <summary>
    /// Places a sprite at a random point inside the visible width and camera height, and adds it to
    /// testSprites.
    /// </summary>
    void CreateTestSprite()
    {
        OTSprite testSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        testSprite._spriteContainer = SharkTextures;
        testSprite.frameName = "newWhale";
        testSprite.depth = 3;
        testSprite.gameObject.layer = 0;
        testSprite.position = new Vector2(UnityEngine.Random.Range(-visibleScreenWidth / 2, visibleScreenWidth / 2), UnityEngine.Random.Range(-cameraHeight / 2, cameraHeight / 2));
        testSprites.Add(testSprite);
    }

    /// <summary>
    /// Builds the next-level button: a bubble at the world origin, a green-tinted 164 by 164
    /// completion sign offset by (1, -1), and a "Play" or Russian label.
    /// </summary>
    void CreateNextButtons()
    {
        nextMenuBubble = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        nextMenuBubble._spriteContainer = SharkTextures;
        nextMenuBubble.frameName = "nextMenuBubble";
        nextMenuBubble.depth = -803;
        nextMenuBubble.position = new Vector2(0f, 0f);
        nextMenuBubble.realZ = 0;
        nextMenuBubble.realSizeX = nextMenuBubble.size.x;
        nextMenuBubble.realSizeY = nextMenuBubble.size.y;

        glSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        glSprite._spriteContainer = SharkTextures;
        glSprite.frameName = "completeSign";
        glSprite.size = new Vector2(164f, 164f);
        glSprite.realSizeX = glSprite.size.x;
        glSprite.realSizeY = glSprite.size.y;
        glSprite.tintColor = new Color(0f, 1f, 0f);
        glSprite.depth = -802;
        glSprite.realZ = 0;
        // glSprite starts with dt 1 and realZ 0. The bubble also starts with realZ 0, but its dt
        // is not set here.
        glSprite.dt = 1f;
        glSprite.position = new Vector2(nextMenuBubble.position.x + 1f, nextMenuBubble.position.y - 1f);

        nextButtonText = Instantiate(textPrefab, new Vector3(-999f, 0f, -200f), Quaternion.identity) as GameObject;
        nextButtonText.GetComponent<GUIText>().fontSize = (int)(50f * padTouchKoeff * fontSizeMultiplier);
        if (isEnglish)
        {
            nextButtonText.GetComponent<GUIText>().text = "Play";
        }
        else
        {
            nextButtonText.GetComponent<GUIText>().text = "Играть";
        }
        nextButtonText.layer = 0;
        // WidthToScreen(0) is 0.5, so the label is centred horizontally, 4 world units below the
        // button's centre.
        nextButtonText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0f), HeightToScreen(-4), -200f);
    }
}
