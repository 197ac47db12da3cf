/*
 * Spawns the flying resource sprites that carry energy, food or fresh stock from a clicked point
 * to their counter on the HUD, and also shows and hides the HUD, builds and tears down the
 * upgrade/sell confirmation dialog, and triggers help labels. Each animated sprite gets one new
 * entry at the end of many parallel lists (sprite, position, key points, state, acceleration,
 * parabola and circle coefficients), so the same index refers to the same sprite in every list and
 * code that removes one must remove from all. Its path is three parabolic arcs followed by a
 * circular arc, and each arc is precomputed here as coefficients. The confirmation dialog stores
 * the building index in confirmationMenuIndex and keeps every object it creates in two lists, so
 * that RemoveConfirmationMenu can destroy them all and reopen the building menu for that index.
 */
using UnityEngine;

public partial class FarmScene
{
    #region Animated Hearts
    /// <summary>
    /// Starts one animated resource at (posX, posY). type 1, 2 or 3 picks the frame, maxDt and the
    /// target counter (energy, food, fresh). deltaZ offsets the depth, deltaTime goes into dt and
    /// number into realZ. Every call appends exactly one entry to each per-sprite list, including
    /// aHMiddlesList in both of its branches, which keeps the lists aligned by index.
    /// </summary>
    void CreateAnimatedHeart(float posX, float posY, float deltaTime, int deltaZ, int type, int number)
    {
        // Throttles sound 36. After it plays, the timer is reset to sound36Time, so further calls
        // stay silent until the timer is back at zero or below.
        if (sound36Timer <= 0f)
        {
            PlaySound(36);
            sound36Timer = sound36Time;
        }

        // Random.Range with ints excludes the upper bound, so this is a 50/50 choice between 0 and
        // 1. aHTopDY is a shared field, and it also sets the drop of the second arc below.
        if (Random.Range(0, 2) == 0) aHTopDY = 100f;
        else aHTopDY = 200f;

        // Every sprite is made from SharkTextures. For a type outside 1..3 the frame name and
        // maxDt are left unset.
        OTSprite spr = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        spr._spriteContainer = SharkTextures;
        switch (type)
        {
            case 1:
                spr.frameName = "resourceEnergy";
                spr.maxDt = 1;
                break;
            case 2:
                spr.frameName = "resourceFood";
                spr.maxDt = 2;
                break;
            case 3:
                spr.frameName = "resourceFresh";
                spr.maxDt = 3;
                break;
        }
        // The base depth of -989 puts these sprites in a depth band near the dialog's (-888 to
        // -892); deltaZ lets sprites made in one burst overlap in a fixed order.
        spr.depth = -989 + deltaZ;
        spr.dt = deltaTime;
        spr.realZ = number;
        // Records the sprite's starting size, presumably so animation code can scale relative to
        // it.
        spr.realSizeX = spr.size.x;
        spr.realSizeY = spr.size.y;

        spr.position = new Vector2(posX, posY);

        spr.gameObject.layer = 8;

        // A sprite with a positive dt starts invisible. Only dt greater than 0 hides it, so zero
        // or negative shows it at once.
        if (spr.dt > 0)
            spr.gameObject.GetComponent<Renderer>().enabled = false;
        else
            spr.gameObject.GetComponent<Renderer>().enabled = true;

        //запоминаем текущую позицию для последующего его изменения и теста перемещения к ресурсу
        animatedHeartsPosition.Add(spr.position);
        //запоминаем созданный спрайт
        animatedHeartsList.Add(spr);

        //рассчитана точка на высоте aHTopDY над уровнем кликнутой сердечки
        if (posX > 0)
        {
            // A start right of x = 0 sends the path left: top 50 left and aHTopDY up, the left
            // point aHLeftDX left, and the bottom point aHBotDX left and 100 below the start. The
            // else branch mirrors this to the right for posX <= 0.
            aHTopsList.Add(new Vector2(posX - 50f, posY + aHTopDY));
            //определяем позиции стартов второго и третьего параболических участков
            aHLeftsList.Add(new Vector2(posX - aHLeftDX, posY));
            aHBotsList.Add(new Vector2(posX - aHBotDX, posY - 100f));

            Vector2 N;

            // N is the midpoint between the new bottom point and the target counter. Example:
            // bottom (100,-100) and energy counter (300,200) give N (200,50). Anything other than
            // type 2 or 3 falls back to the energy counter here.
            switch (type)
            {
                case 1:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (energySpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (energySpritePosition.y / 2f)));
                    break;
                case 2:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (foodSpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (foodSpritePosition.y / 2f)));
                    break;
                case 3:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (freshSpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (freshSpritePosition.y / 2f)));
                    break;
                default:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (energySpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (energySpritePosition.y / 2f)));
                    break;
            }

            // Slope of the line from the bottom point to N. When both share an x, the divisor 0.1
            // replaces 0 to avoid a division by zero, which gives a very steep finite slope.
            // Example: (100,-100) to (200,50) gives 150/100 = 1.5.
            float kAngleA4Line = 0f;
            if (N.x == aHBotsList[aHBotsList.Count - 1].x)
                kAngleA4Line = (N.y - aHBotsList[aHBotsList.Count - 1].y) / (0.1f);
            else
                kAngleA4Line = (N.y - aHBotsList[aHBotsList.Count - 1].y) / (N.x - aHBotsList[aHBotsList.Count - 1].x);

            // Exact float comparison. Only a precisely horizontal line takes this branch, and its
            // perpendicular is vertical, so the middle point is simply N shifted up by
            // aHMiddleRadius.
            if (kAngleA4Line == 0)//если линия A4 горизонтальна
            {
                aHMiddlesList.Add(new Vector2(N.x, N.y + aHMiddleRadius));//отстроим по оси У на соответствующее расстояние
            }
            else
            {
                // The middle point is placed on the perpendicular to the bottom–N line through N,
                // at distance 70 from N; note the radius here is the literal 70, not
                // aHMiddleRadius. Example: slope 1.5 gives a perpendicular slope of -0.667 and an
                // intercept of about 183.3.
                float kCenterLine = 0;
                kCenterLine = -1f / kAngleA4Line;//равен -1 деленному на коэффициент прямой, которая содержит точку A4 и центр окружности
                //теперь уравнение этой линии получим так: 
                // y=kCenterLine*x+bA4   ->   bA4=y-kCenterLine*x, где вместо (x; y) подставлены координаты точки A4
                float bCenterLine4 = N.y - kCenterLine * N.x;
                //подстановка данных позволяет перейти к квадратному уравнению типа
                //Ax2(x в квадрате)+Bx+C=0
                float a = 1 + kCenterLine * kCenterLine;
                // These come from substituting y = k*x + b into (x-N.x)^2 + (y-N.y)^2 = 70^2.
                float b = 2 * kCenterLine * (bCenterLine4 - N.y) - 2 * N.x;
                // Continuing the example: a ≈ 1.444, b ≈ -577.8, c ≈ 52877.8, and the discriminant
                // ≈ 28367. A negative discriminant cannot occur here, because the line passes
                // through the circle's centre N.
                float c = (bCenterLine4 - N.y) * (bCenterLine4 - N.y) + N.x * N.x - 70 * 70;
                // With a > 0, the minus root is the intersection with the smaller x, i.e. the one
                // toward the leftward travel of this branch. Example: x4 ≈ (577.8 - 168.4) / 2.889
                // ≈ 141.7 and y ≈ 88.9, which is about 70 from N (200,50).
                float x4 = (-b - Mathf.Sqrt(b * b - 4 * a * c)) / (2 * a);//решение квадратного уравнения с известными коэффициентами
                aHMiddlesList.Add(new Vector2(x4, kCenterLine * x4 + bCenterLine4));//теперь ищем у4 с использованием линейной формулы
            }
        }
        else
        {
            // Mirror of the posX > 0 branch for posX <= 0: the offsets are added, so the path
            // heads right.
            aHTopsList.Add(new Vector2(posX + 50f, posY + aHTopDY));
            //определяем позиции стартов второго и третьего параболических участков
            aHLeftsList.Add(new Vector2(posX + aHLeftDX, posY));
            aHBotsList.Add(new Vector2(posX + aHBotDX, posY - 100f));

            Vector2 N;
            switch (type)
            {
                case 1:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (energySpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (energySpritePosition.y / 2f)));
                    break;
                case 2:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (foodSpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (foodSpritePosition.y / 2f)));
                    break;
                case 3:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (freshSpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (freshSpritePosition.y / 2f)));
                    break;
                default:
                    N = new Vector2(((aHBotsList[aHBotsList.Count - 1].x / 2f) + (energySpritePosition.x / 2f)), ((aHBotsList[aHBotsList.Count - 1].y / 2f) + (energySpritePosition.y / 2f)));
                    break;
            }

            float kAngleA4Line = 0;
            if (N.x == aHBotsList[aHBotsList.Count - 1].x)
                kAngleA4Line = (N.y - aHBotsList[aHBotsList.Count - 1].y) / (0.1f);
            else
                kAngleA4Line = (N.y - aHBotsList[aHBotsList.Count - 1].y) / (N.x - aHBotsList[aHBotsList.Count - 1].x);

            if (kAngleA4Line == 0)//если линия A4 горизонтальна
            {
                aHMiddlesList.Add(new Vector2(N.x, N.y + aHMiddleRadius));//отстроим по оси У на соответствующее расстояние
            }
            else
            {
                float kCenterLine = 0;
                kCenterLine = -1 / kAngleA4Line;//равен -1 деленному на коэффициент прямой, которая содержит точку A4 и центр окружности
                //теперь уравнение этой линии получим так: 
                // y=kCenterLine*x+bA4   ->   bA4=y-kCenterLine*x, где вместо (x; y) подставлены координаты точки A4
                float bCenterLine4 = N.y - kCenterLine * N.x;
                //подстановка данных позволяет перейти к квадратному уравнению типа
                //Ax2(x в квадрате)+Bx+C=0
                float a = 1 + kCenterLine * kCenterLine;
                float b = 2 * kCenterLine * (bCenterLine4 - N.y) - 2 * N.x;
                float c = (bCenterLine4 - N.y) * (bCenterLine4 - N.y) + N.x * N.x - 70 * 70;
                // The plus root picks the intersection with the larger x, mirroring the choice
                // made in the other branch.
                float x4 = (-b + Mathf.Sqrt(b * b - 4 * a * c)) / (2 * a);//решение квадратного уравнения с известными коэффициентами
                aHMiddlesList.Add(new Vector2(x4, kCenterLine * x4 + bCenterLine4));//теперь ищем у4 с использованием линейной формулы
            }
        }

        // These nine floats are reused for four solves. The A*x/A*y pairs hold three points, and
        // A1x1, A2x2, A3x3 receive the results: the coefficients a, b, c of y = a*x^2 + b*x + c
        // for the parabolas, and the centre x, centre y and radius for the circle.
        float A1x = 0;
        float A2x = 0;
        float A3x = 0;
        float A1y = 0;
        float A2y = 0;
        float A3y = 0;
        float A1x1 = 0;
        float A2x2 = 0;
        float A3x3 = 0;

        //матрица первого параболического участка
        A1x = posX;
        // First arc: through the start, the top point, and a point 100 away horizontally at the
        // start height. Example: start (200,0) with aHTopDY 100 gives the points (200,0),
        // (150,100), (100,0).
        A1y = posY;
        A2x = aHTopsList[aHTopsList.Count - 1].x;
        A2y = aHTopsList[aHTopsList.Count - 1].y;
        if (posX > 0)
        {
            A3x = posX - 100f;
            A3y = posY;
        }
        else
        {
            A3x = posX + 100f;
            A3y = posY;
        }

        // Per-sprite animation state starts at 0 and acceleration at 0. Both are read and advanced
        // outside this method.
        aHCurrentState.Add(0);
        aHAccelerationsList.Add(0f);

        // Closed-form fit of y = a*x^2 + b*x + c through the three points. The denominator equals
        // (A3x-A1x)(A3x-A2x), and A2x-A1x is ±50, so neither is zero. For the example: a =
        // -200/5000 = -0.04, b = -2 + 14 = 12, c = 400 - 1200 = -800, which gives y = 100 at x =
        // 150 and y = 0 at x = 100 and at x = 200.
        A1x1 = ((A3y - ((A3x * (A2y - A1y) + A2x * A1y - A1x * A2y) / (A2x - A1x))) / (A3x * (A3x - A1x - A2x) + A1x * A2x));
        A2x2 = (A2y - A1y) / (A2x - A1x) - A1x1 * (A1x + A2x);
        A3x3 = (A2x * A1y - A1x * A2y) / (A2x - A1x) + A1x1 * A1x * A2x;
        aHParabolic1A.Add(A1x1);
        aHParabolic1B.Add(A2x2);
        aHParabolic1C.Add(A3x3);

        //матрица второго параболического участка
        A1x = aHTopsList[aHTopsList.Count - 1].x + 80f;
        // Second arc: vertex at the top point, passing through top.x ± 80 at top.y - aHTopDY (the
        // start height), so it curves downward with a = -aHTopDY/6400 (-0.015625 for 100).
        A1y = aHTopsList[aHTopsList.Count - 1].y - aHTopDY;
        A2x = aHTopsList[aHTopsList.Count - 1].x;
        A2y = aHTopsList[aHTopsList.Count - 1].y;
        A3x = aHTopsList[aHTopsList.Count - 1].x - 80f;
        A3y = aHTopsList[aHTopsList.Count - 1].y - aHTopDY;

        A1x1 = ((A3y - ((A3x * (A2y - A1y) + A2x * A1y - A1x * A2y) / (A2x - A1x))) / (A3x * (A3x - A1x - A2x) + A1x * A2x));
        A2x2 = (A2y - A1y) / (A2x - A1x) - A1x1 * (A1x + A2x);
        A3x3 = (A2x * A1y - A1x * A2y) / (A2x - A1x) + A1x1 * A1x * A2x;
        aHParabolic2A.Add(A1x1);
        aHParabolic2B.Add(A2x2);
        aHParabolic2C.Add(A3x3);

        //матрица третьего параболического участка
        A1x = aHBotsList[aHBotsList.Count - 1].x - 80f;
        // Third arc: vertex at the bottom point, with side points 80 away and 100 higher, so it
        // opens upward with a = 100/6400 = 0.015625.
        A1y = aHBotsList[aHBotsList.Count - 1].y + 100f;
        A2x = aHBotsList[aHBotsList.Count - 1].x;
        A2y = aHBotsList[aHBotsList.Count - 1].y;
        A3x = aHBotsList[aHBotsList.Count - 1].x + 80f;
        A3y = aHBotsList[aHBotsList.Count - 1].y + 100f;

        A1x1 = ((A3y - ((A3x * (A2y - A1y) + A2x * A1y - A1x * A2y) / (A2x - A1x))) / (A3x * (A3x - A1x - A2x) + A1x * A2x));
        A2x2 = (A2y - A1y) / (A2x - A1x) - A1x1 * (A1x + A2x);
        A3x3 = (A2x * A1y - A1x * A2y) / (A2x - A1x) + A1x1 * A1x * A2x;
        aHParabolic3A.Add(A1x1);
        aHParabolic3B.Add(A2x2);
        aHParabolic3C.Add(A3x3);

        //матрица окружности
        A1x = aHBotsList[aHBotsList.Count - 1].x;
        // The final arc is a circle through the bottom point, the middle point and the target
        // counter. Here A1x1 becomes the centre x, A2x2 the centre y and A3x3 the radius.
        A1y = aHBotsList[aHBotsList.Count - 1].y;
        A2x = aHMiddlesList[aHMiddlesList.Count - 1].x;
        A2y = aHMiddlesList[aHMiddlesList.Count - 1].y;
        switch (type)
        {
            case 1:
                A3x = energySpritePosition.x;
                A3y = energySpritePosition.y;
                break;
            case 2:
                A3x = foodSpritePosition.x;
                A3y = foodSpritePosition.y;
                break;
            case 3:
                A3x = freshSpritePosition.x;
                A3y = freshSpritePosition.y;
                break;
        }

        // Equal x for the bottom and middle points would make the divisor in the centre-x formula
        // zero, so the middle x is nudged by 0.1.
        if (A1x == A2x)
            A2x += 0.1f;

        // The centre y solves the two equations that make the centre equidistant from point 1 and
        // point 2 and from point 1 and point 3, with the centre x eliminated.
        A2x2 = (((A3x * A3x + A3y * A3y - A1x * A1x - A1y * A1y) * (2 * A2x - 2 * A1x)) - ((A2x * A2x + A2y * A2y - A1x * A1x - A1y * A1y) * (2 * A3x - 2 * A1x))) / ((2 * A1y - 2 * A2y) * (2 * A3x - 2 * A1x) + (2 * A3y - 2 * A1y) * (2 * A2x - 2 * A1x));
        // With the centre y known, the centre x comes from the point 1 / point 2 equidistance
        // equation.
        A1x1 = (A2x * A2x + A2y * A2y + 2 * A2x2 * A1y - 2 * A2x2 * A2y - A1x * A1x - A1y * A1y) / (2 * A2x - 2 * A1x);
        // The radius is the distance from the centre to the bottom point. By construction the
        // other two points lie on the same circle.
        A3x3 = Mathf.Sqrt((A1x - A1x1) * (A1x - A1x1) + (A1y - A2x2) * (A1y - A2x2));
        aHCircle4A.Add(A1x1);
        aHCircle4B.Add(A2x2);
        aHCircle4R.Add(A3x3);
    }
    #endregion//Animated Hearts

    /// <summary>
    /// Moves the build button to the left edge (20 units in, using half the visible width scaled by
    /// padTouchKoeff) and turns on every HUD sprite and text. It is the exact counterpart of
    /// HideAllLabels.
    /// </summary>
    void ShowAllLabels()
    {
        buildButton.position = new Vector2(-visibleScreenWidth / (2 * padTouchKoeff) + 20 + buildButton.size.x / 2, cameraHeight / 2 - 238);

        rubiesSprite.gameObject.GetComponent<Renderer>().enabled = true;
        rubiesText.GetComponent<GUIText>().enabled = true;
        mapButton.gameObject.GetComponent<Renderer>().enabled = true;
        resourcesSprite.gameObject.GetComponent<Renderer>().enabled = true;
        fishesSprite.gameObject.GetComponent<Renderer>().enabled = true;
        goldSprite.gameObject.GetComponent<Renderer>().enabled = true;
        energyLabel.gameObject.GetComponent<Renderer>().enabled = true;
        foodLabel.gameObject.GetComponent<Renderer>().enabled = true;
        freshLabel.gameObject.GetComponent<Renderer>().enabled = true;
        goldText.GetComponent<GUIText>().enabled = true;
        fishesText.GetComponent<GUIText>().enabled = true;
        foodText.GetComponent<GUIText>().enabled = true;
        freshText.GetComponent<GUIText>().enabled = true;
        energyText.GetComponent<GUIText>().enabled = true;

    }

    void HideAllLabels()
    {
        // While the HUD is hidden, the build button sits in the top-right corner, 10 units from
        // the right edge and 30 from the top.
        buildButton.position = new Vector2(visibleScreenWidth / (2 * padTouchKoeff) - buildButton.size.x / 2 - 10, cameraHeight / 2 - buildButton.size.y / 2 - 30);

        rubiesSprite.gameObject.GetComponent<Renderer>().enabled = false;
        rubiesText.GetComponent<GUIText>().enabled = false;
        mapButton.gameObject.GetComponent<Renderer>().enabled = false;
        resourcesSprite.gameObject.GetComponent<Renderer>().enabled = false;
        fishesSprite.gameObject.GetComponent<Renderer>().enabled = false;
        goldSprite.gameObject.GetComponent<Renderer>().enabled = false;
        energyLabel.gameObject.GetComponent<Renderer>().enabled = false;
        foodLabel.gameObject.GetComponent<Renderer>().enabled = false;
        freshLabel.gameObject.GetComponent<Renderer>().enabled = false;
        goldText.GetComponent<GUIText>().enabled = false;
        fishesText.GetComponent<GUIText>().enabled = false;
        foodText.GetComponent<GUIText>().enabled = false;
        freshText.GetComponent<GUIText>().enabled = false;
        energyText.GetComponent<GUIText>().enabled = false;

    }

    #region Sell/Upgrade Menu
    /// <summary>
    /// Opens the dialog over a black fade that starts fading in, with the fade placed at depth -10.
    /// Every sprite goes into confirmationMenuSprites and every text into confirmationMenuTexts, so
    /// RemoveConfirmationMenu can destroy them all. buildingIndex indexes buildingTypes and
    /// buildingLevels.
    /// </summary>
    void CreateConfirmationMenu(int number, int buildingIndex)//1-upgrade, 2-sell/destroy
    {
        blackFade.gameObject.GetComponent<Renderer>().enabled = true;
        isBlackFading = true;
        isBlackFadingIn = true;

        blackFade.depth = -10;

        // Saved so that the price lookups below and RemoveConfirmationMenu both refer to the same
        // building.
        confirmationMenuIndex = buildingIndex;

        //background
        OTSprite buildMenuLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        buildMenuLabel._spriteContainer = SharkTextures;
        buildMenuLabel.frameName = "shopLabelBack";
        buildMenuLabel.depth = -888;
        buildMenuLabel.gameObject.layer = 8;
        buildMenuLabel.position = new Vector2(0, 0);
        confirmationMenuSprites.Add(buildMenuLabel);
        //close button
        OTSprite buildMenuCloseButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        buildMenuCloseButton._spriteContainer = SharkTextures;
        buildMenuCloseButton.frameName = "shopButtonClose";
        buildMenuCloseButton.depth = -890;
        buildMenuCloseButton.gameObject.layer = 8;
        // The close button sits on the background's top-right corner, 10 units in from each edge.
        buildMenuCloseButton.position = new Vector3(buildMenuLabel.position.x + buildMenuLabel.size.x / 2 - 10, buildMenuLabel.position.y + buildMenuLabel.size.y / 2 - 10);
        confirmationMenuSprites.Add(buildMenuCloseButton);
        //order button

        OTSprite buildMenuOrderButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        buildMenuOrderButton._spriteContainer = SharkTextures;
        switch (number)
        {
            case 1:
                buildMenuOrderButton.frameName = "confirmButtonGreen";
                break;
            case 2:
                buildMenuOrderButton.frameName = "confirmButtonRed";
                break;
        }
        buildMenuOrderButton.depth = -890;
        buildMenuOrderButton.gameObject.layer = 8;
        buildMenuOrderButton.position = new Vector2(0, -140);
        confirmationMenuSprites.Add(buildMenuOrderButton);

        //цена
        OTSprite priceLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        priceLabel._spriteContainer = SharkTextures;
        priceLabel.frameName = "shopCoinLabel";
        priceLabel.depth = -892;
        priceLabel.gameObject.layer = 8;
        // Shifts the coin icon according to how many digits the price has: under 100 uses the
        // offset in lvl5CutSceneDY, under 1000 uses 0, and larger prices use 10. For a number
        // other than 1 or 2 it stays 0.
        float kX = 0;
        switch (number)
        {
            case 1:
                if (GetNextPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) < 100) kX = lvl5CutSceneDY;
                else if (GetNextPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) < 1000) kX = 0;
                else kX = 10;
                break;
            case 2:
                if (GetDestroyPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) < 100) kX = lvl5CutSceneDY;
                else if (GetDestroyPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) < 1000) kX = 0;
                else kX = 10;
                break;
        }
        priceLabel.position = new Vector2(154 + kX, -142);
        confirmationMenuSprites.Add(priceLabel);
        //иконка продукта
        OTSprite energyIcon = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
        energyIcon._spriteContainer = SharkTextures;
        // Types 2, 3 and 4 get energy, food and fresh icons, and any other type gets "brick1".
        switch (buildingTypes[buildingIndex])
        {
            case 2:
                energyIcon.frameName = "smallIconEnergy";
                break;
            case 3:
                energyIcon.frameName = "smallIconFood";
                break;
            case 4:
                energyIcon.frameName = "smallIconFresh";
                break;
            default:
                energyIcon.frameName = "brick1";
                break;
        }
        // The icon shows only when upgrading a type outside 1 and 5–11, e.g. a producing type 2–4.
        // It is always hidden for selling.
        if (number == 2 || buildingTypes[buildingIndex] == 10 || buildingTypes[buildingIndex] == 9 ||
            buildingTypes[buildingIndex] == 8 || buildingTypes[buildingIndex] == 7 || buildingTypes[buildingIndex] == 6
            || buildingTypes[buildingIndex] == 1 || buildingTypes[buildingIndex] == 5 || buildingTypes[buildingIndex] == 11)
            energyIcon.gameObject.GetComponent<Renderer>().enabled = false;
        energyIcon.depth = -892;
        energyIcon.gameObject.layer = 8;
        kX = 0;
        // The same digit-count shift as the price, but applied to the production gain, with
        // thresholds of 10 and 100. For selling it stays 0.
        if (number == 1)
        {
            if (GetNextProduction(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) < 10) kX = lvl5CutSceneDY;
            else if (GetNextProduction(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) < 100) kX = 0;
            else kX = 10;
        }
        // The English layout moves the icon 16 units left and 16 units lower than the Russian one.
        if (isEnglish)
            energyIcon.position = new Vector2(136 + kX - 16, 40);
        else
            energyIcon.position = new Vector2(136 + kX, 56);

        confirmationMenuSprites.Add(energyIcon);
        //текст заголовка
        GameObject headerText = (GameObject)Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity);
        headerText.GetComponent<GUIText>().fontSize = (int)(46 * padTouchKoeff * fontSizeMultiplier);
        headerText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(fishesDestinationsSpeed), -200);
        if (isEnglish)
        {
            // Every building type gives the same upgrade header. For a number other than 1 or 2
            // the text keeps whatever the prefab holds.
            switch (number)
            {
                case 1:
                    switch (buildingTypes[buildingIndex])
                    {
                        case 1:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 5:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 6:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 7:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 8:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 9:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 10:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        case 11:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                        default:
                            headerText.GetComponent<GUIText>().text = "Upgrade";
                            break;
                    }
                    break;
                case 2:
                    headerText.GetComponent<GUIText>().text = "Sell";
                    break;
            }
        }
        else
        {
            switch (number)
            {
                case 1:
                    switch (buildingTypes[buildingIndex])
                    {
                        case 1:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 5:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 6:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 7:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 8:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 9:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 10:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        case 11:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                        default:
                            headerText.GetComponent<GUIText>().text = "Улучшить";
                            break;
                    }
                    break;
                case 2:
                    headerText.GetComponent<GUIText>().text = "Продать";
                    break;
            }
        }
        headerText.layer = 8;
        confirmationMenuTexts.Add(headerText);
        //обьяснения
        GameObject subheaderText = (GameObject)Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity);
        subheaderText.GetComponent<GUIText>().fontSize = (int)(40 * padTouchKoeff * fontSizeMultiplier);
        subheaderText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(10), -200);
        if (isEnglish)
        {
            switch (number)
            {
                case 1:
                    // Types 1 and 5–11 get a fixed "extra room" line. Any other type shows the
                    // production gain from GetNextProduction.
                    switch (buildingTypes[buildingIndex])
                    {
                        case 1:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 5:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 6:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 7:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 8:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 9:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 10:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        case 11:
                            subheaderText.GetComponent<GUIText>().text = "Add extra room";
                            break;
                        default:
                            subheaderText.GetComponent<GUIText>().text = "Add extra " + GetNextProduction(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) + "\nto production rate";
                            break;
                    }
                    break;
                case 2:
                    subheaderText.GetComponent<GUIText>().text = "Do you really want to\nsell this building?";
                    break;
            }
        }
        else
        {
            switch (number)
            {
                case 1:
                    // In Russian, type 1 gets its own wording, while 5–11 share a separate one.
                    switch (buildingTypes[buildingIndex])
                    {
                        case 1:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо для отдыха";
                            break;
                        case 5:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        case 6:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        case 7:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        case 8:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        case 9:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        case 10:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        case 11:
                            subheaderText.GetComponent<GUIText>().text = "Добавить еще одно\nместо в здании";
                            break;
                        default:
                            subheaderText.GetComponent<GUIText>().text = "Добавить +" + GetNextProduction(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]) + "\nк производительности\nздания";
                            break;
                    }
                    break;
                case 2:
                    subheaderText.GetComponent<GUIText>().text = "Вы уверены, что хотите\nснести это здание?";
                    break;
            }
        }

        subheaderText.layer = 8;
        confirmationMenuTexts.Add(subheaderText);
        //Текст на кнопке подтверждения
        GameObject buttonText = (GameObject)Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity);
        buttonText.GetComponent<GUIText>().fontSize = (int)(40 * padTouchKoeff * fontSizeMultiplier);
        buttonText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0), HeightToScreen(-146), -200);
        if (isEnglish)
        {
            switch (number)
            {
                case 1:
                    // The button label carries the same price that set the coin offset above.
                    buttonText.GetComponent<GUIText>().text = "Upgrade " + GetNextPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]);
                    break;
                case 2:
                    buttonText.GetComponent<GUIText>().text = "Sell " + GetDestroyPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]);
                    break;
            }
        }
        else
        {
            switch (number)
            {
                case 1:
                    buttonText.GetComponent<GUIText>().text = "Улучшить за " + GetNextPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]);
                    break;
                case 2:
                    buttonText.GetComponent<GUIText>().text = "Продать за " + GetDestroyPrice(buildingTypes[confirmationMenuIndex], buildingLevels[confirmationMenuIndex]);
                    break;
            }
        }
        buttonText.layer = 8;
        confirmationMenuTexts.Add(buttonText);
    }

    /// <summary>
    /// Starts the fade-out and destroys every dialog object. Both lists are emptied, so a second
    /// call destroys nothing, only resets the fade flags.
    /// </summary>
    void RemoveConfirmationMenu()
    {
        isBlackFading = true;
        isBlackFadingIn = false;
        //Destroy all confirmation menu sprites
        for (int i = confirmationMenuSprites.Count - 1; i >= 0; i--)
        {
            Destroy(confirmationMenuSprites[i].gameObject);
        }
        confirmationMenuSprites.Clear();
        //Destroy all confirmation menu texts
        for (int j = confirmationMenuTexts.Count - 1; j >= 0; j--)
        {
            Destroy(confirmationMenuTexts[j]);
        }
        confirmationMenuTexts.Clear();

        // -1 marks "no dialog building". A building whose type is 0 at this point does not get its
        // menu reopened. The index is reset either way, so the reopen happens at most once per
        // dialog.
        if (confirmationMenuIndex != -1)
        {
            if (buildingTypes[confirmationMenuIndex] != 0)
            {
                CreateBuildingMenu(confirmationMenuIndex);
            }
            confirmationMenuIndex = -1;
        }
    }
    #endregion//Sell/Upgrade Menu

    #region H label
    void CreateHLabel(int number)
    {
        // Repeating the current label number does nothing, so the ticks are not restarted. A new
        // number resets the ticks to 4 and sets the down flag.
        if (infoLabelNumber != number)
        {
            infoLabelTicks = 4;
            infoLabelIsDown = true;
            infoLabelNumber = number;
        }
    }

    void CreateRealHLabel(int number)
    {
        // The redraw with -1 clears the previous help elements first. Then the id is set, the
        // timer is restarted from helpTime, and a second redraw shows the new help.
        helpID = -1;
        RedrawNotEnoughElements();
        helpTimer = helpTime;
        helpID = number;
        RedrawNotEnoughElements();
    }

    #endregion//H label
}
