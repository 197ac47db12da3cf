/*
 * Spawns and animates a fixed set of five fish sprites for the GameLogicStart behaviour, all held
 * in shared per-slot arrays. Each creator looks for a slot whose fish has left the play area. It
 * then fills that slot's arrays with a random scale, a screen band and a spawn side: position,
 * speed, size, alpha, depth, and three-keyframe tables for offset, scale and angle. CreateFish
 * picks one creator at random by weight. PreGenerateFishes calls it on a countdown while stepping
 * every slot forward, interpolating the keyframes to set each sprite's position and size. The
 * fields fishesCounter and prevQuaters carry state from one spawn to the next.
 */
using UnityEngine;
using I2.Loc;

public partial class GameLogicStart : MonoBehaviour
{
    /// <summary>
    /// Fills one free slot with a "newLightFish" sprite that enters from a screen side and swims
    /// across. When all five slots still hold fish inside the area, it changes nothing.
    /// </summary>
    void CreateLightFish()
    {
        int n = 0;
        // Holds at most one slot index; n counts the slots found, and the scan stops at the first.
        int[] fishesToCreate = new int[1];
        // Scans the five slots circularly from fishesCounter, so with fishesCounter 3 the order is
        // 3, 4, 0, 1, 2.
        for (int i = 0; i < 5; i++)
        {
            int realIndex = fishesCounter + i;
            if (realIndex >= 5)
            {
                realIndex -= 5;
            }
            // A slot counts as free once its current animation's X is more than 200 units past
            // either edge of the visible half width, or its Y is beyond plus or minus
            // fishDestroyLineY. New fish start only 100 units past the edge, so a fresh fish is
            // not picked again at once.
            if (animX[realIndex][fishes[realIndex].currentAnimation] < -ConvertVisibleScreenWidth() / (2f * padTouchKoeff) - 200f || animX[realIndex][fishes[realIndex].currentAnimation] > ConvertVisibleScreenWidth() / (2f * padTouchKoeff) + 200f || animY[realIndex][fishes[realIndex].currentAnimation] < -fishDestroyLineY || animY[realIndex][fishes[realIndex].currentAnimation] > fishDestroyLineY)
            {
                fishesToCreate[n] = realIndex;
                n++;
                if (n >= 1)
                {
                    break;
                }
            }
        }
        if (n >= 1)
        {
            bool flip;
            // Scale drives the rest of the look: alpha is scale squared, and depth falls as alpha
            // rises. For scale 0.8, alpha is 0.64, depth is 1000 - 640 = 360, and the stored depth
            // is -700 + 360 = -340.
            float scale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float alpha = scale * scale;
            int depth = 1000 - Mathf.RoundToInt(1000f * alpha);
            float Y;
            int quater = 0;
            // Draws a band index in [0, maxQuaters) and redraws while it matches any of the last
            // four kept in prevQuaters, so a band is not reused until four others have been drawn.
            bool generateAgain = true;
            while(generateAgain)
            {
                quater = UnityEngine.Random.Range(0, maxQuaters);
                generateAgain = false;
                for (int i = 0; i < 4; i++)
                {
                    if(prevQuaters[i] == quater)
                    {
                        generateAgain = true;
                    }
                }
            }
            // Shifts the four-entry history left and appends the new band, dropping the oldest.
            for (int i = 0; i < 3; i++)
            {
                prevQuaters[i] = prevQuaters[i + 1];
            }
            prevQuaters[3] = quater;
            // Band indexes in the lower half spawn on the left, unflipped. Indexes in the upper
            // half are reduced by maxQuaters/2 and spawn on the right, flipped. Each band is
            // screenHeight/(4*padTouchKoeff) tall, counted up from
            // -screenHeight/(2*padTouchKoeff). With maxQuaters 8, band 5 becomes band 1, and Y
            // falls between one and two band heights above that bottom edge.
            if (quater <= maxQuaters / 2 - 1)
            {
                Y = UnityEngine.Random.Range(-(screenHeight / (2f * padTouchKoeff)) + quater * screenHeight / (4f * padTouchKoeff), -(screenHeight / (2f * padTouchKoeff)) + (quater + 1) * screenHeight / (4f * padTouchKoeff));
                flip = false;
            }
            else
            {
                Y = UnityEngine.Random.Range(-(screenHeight / (2f * padTouchKoeff)) + (quater - maxQuaters / 2) * screenHeight / (4f * padTouchKoeff), -(screenHeight / (2f * padTouchKoeff)) + (quater - maxQuaters / 2 + 1) * screenHeight / (4f * padTouchKoeff));
                flip = true;
            }
            // Vertical speed grows with the square root of scale, and its sign is forced toward
            // the middle: fish above Y 0 drift down, and fish at or below it drift up.
            float YSpeed = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            YSpeed = YSpeed * Mathf.Sqrt(scale);
            if (Y > 0f)
            {
                if (YSpeed > 0f)
                {
                    YSpeed = -YSpeed;
                }
            }
            else
            {
                if (YSpeed < 0f)
                {
                    YSpeed = -YSpeed;
                }
            }
            // XSpeed carries no direction of its own. PreGenerateFishes subtracts it for flipped
            // fish and adds it otherwise.
            float XSpeed = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
            XSpeed = XSpeed * Mathf.Sqrt(scale);
            // Moves the scan start to the chosen slot, so the next creator call begins its search
            // here.
            fishesCounter = fishesToCreate[0];
            fishesAccelerationTimer[fishesCounter] = 0f;
            fishes[fishesCounter].frameName = "newLightFish";
            animRealScale[fishesCounter][0] = scale;
            fishes[fishesCounter].depth = -700 + depth;
            fishes[fishesCounter].flipHorizontal = flip;
            fishesSizes[fishesCounter] = new Vector2(newLightFishSizeX, 100f);
            fishes[fishesCounter].size = fishesSizes[fishesCounter];
            // Unflipped fish start 100 units left of the visible left edge, and flipped ones 100
            // units right of the right edge. animX holds the same X that PreGenerateFishes
            // advances each step.
            if (!flip)
            {
                fishesPositions[fishesCounter] = new Vector2(-100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff), Y);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = -100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
            }
            else
            {
                fishesPositions[fishesCounter] = new Vector2(100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff), Y);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = 100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
            }
            // realZ records the slot index. frameRate takes jellyFishY, and maxDt is a 58-frame
            // cycle at that rate, after which dt wraps.
            fishes[fishesCounter].realZ = fishesCounter;
            fishes[fishesCounter].frameRate = jellyFishY;
            fishes[fishesCounter].maxDt = (58f) / fishes[fishesCounter].frameRate;
            fishes[fishesCounter].dt = 0f;
            fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * scale;
            fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * scale;
            fishes[fishesCounter].alpha = alpha;
            fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
            // Only animation 0 is set. Its timers and its offset, scale and angle tables are three
            // keyframes at the start, middle (29 frames) and end (58 frames) of the cycle, so the
            // last keyframe time equals maxDt.
            fishes[fishesCounter].currentAnimation = 0;
            timers[0][fishesCounter][0] = 0f;
            timers[1][fishesCounter][0] = 29f / fishes[fishesCounter].frameRate;
            timers[2][fishesCounter][0] = 58f / fishes[fishesCounter].frameRate;
            animY[fishesCounter][0] = Y;
            animVX[fishesCounter][0] = XSpeed;
            animVY[fishesCounter][0] = YSpeed;
            dXS[0][fishesCounter][0] = 0f;
            dYS[0][fishesCounter][0] = 0f;
            dXS[1][fishesCounter][0] = 0f;
            dYS[1][fishesCounter][0] = 0f;
            dXS[2][fishesCounter][0] = 0f;
            dYS[2][fishesCounter][0] = 0f;
            // X scale rises to 1.1 at mid cycle and returns to 1 at the end, with no offset or
            // rotation, giving a width pulse.
            scaleXS[0][fishesCounter][0] = 1f;
            scaleYS[0][fishesCounter][0] = 1f;
            scaleXS[1][fishesCounter][0] = 1.1f;
            scaleYS[1][fishesCounter][0] = 1f;
            scaleXS[2][fishesCounter][0] = 1f;
            scaleYS[2][fishesCounter][0] = 1f;
            angleS[0][fishesCounter][0] = 0f;
            angleS[1][fishesCounter][0] = 0f;
            angleS[2][fishesCounter][0] = 0f;
        }
    }

    /// <summary>
    /// Same slot search, band choice, speeds and spawn side as CreateLightFish, but fills the slot
    /// with an 80-unit-tall "newYBFish" sprite of width newYBFishSizeX.
    /// </summary>
    void CreateYBFish()
    {
        int n = 0;
        int[] fishesToCreate = new int[1];
        for (int i = 0; i < 5; i++)
        {
            int realIndex = fishesCounter + i;
            if (realIndex >= 5)
            {
                realIndex -= 5;
            }
            if (animX[realIndex][fishes[realIndex].currentAnimation] < -ConvertVisibleScreenWidth() / (2f * padTouchKoeff) - 200f || animX[realIndex][fishes[realIndex].currentAnimation] > ConvertVisibleScreenWidth() / (2f * padTouchKoeff) + 200f || animY[realIndex][fishes[realIndex].currentAnimation] < -fishDestroyLineY || animY[realIndex][fishes[realIndex].currentAnimation] > fishDestroyLineY)
            {
                fishesToCreate[n] = realIndex;
                n++;
                if (n >= 1)
                {
                    break;
                }
            }
        }
        if (n >= 1)
        {
            bool flip;
            float scale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float alpha = scale * scale;
            int depth = 1000 - Mathf.RoundToInt(1000f * alpha);
            float Y;
            int quater = 0;
            bool generateAgain = true;
            while (generateAgain)
            {
                quater = UnityEngine.Random.Range(0, maxQuaters);
                generateAgain = false;
                for (int i = 0; i < 4; i++)
                {
                    if (prevQuaters[i] == quater)
                    {
                        generateAgain = true;
                    }
                }
            }
            for (int i = 0; i < 3; i++)
            {
                prevQuaters[i] = prevQuaters[i + 1];
            }
            prevQuaters[3] = quater;
            if (quater <= maxQuaters / 2 - 1)
            {
                Y = UnityEngine.Random.Range(-(screenHeight / (2f * padTouchKoeff)) + quater * screenHeight / (4f * padTouchKoeff), -(screenHeight / (2f * padTouchKoeff)) + (quater + 1) * screenHeight / (4f * padTouchKoeff));
                flip = false;
            }
            else
            {
                Y = UnityEngine.Random.Range(-(screenHeight / (2f * padTouchKoeff)) + (quater - maxQuaters / 2) * screenHeight / (4f * padTouchKoeff), -(screenHeight / (2f * padTouchKoeff)) + (quater - maxQuaters / 2 + 1) * screenHeight / (4f * padTouchKoeff));
                flip = true;
            }
            float YSpeed = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            YSpeed = YSpeed * Mathf.Sqrt(scale);
            if (Y > 0f)
            {
                if (YSpeed > 0f)
                {
                    YSpeed = -YSpeed;
                }
            }
            else
            {
                if (YSpeed < 0f)
                {
                    YSpeed = -YSpeed;
                }
            }
            float XSpeed = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
            XSpeed = XSpeed * Mathf.Sqrt(scale);
            fishesCounter = fishesToCreate[0];
            fishesAccelerationTimer[fishesCounter] = 0f;
            fishes[fishesCounter].frameName = "newYBFish";
            animRealScale[fishesCounter][0] = scale;
            fishes[fishesCounter].depth = -700 + depth;
            fishes[fishesCounter].flipHorizontal = flip;
            fishesSizes[fishesCounter] = new Vector2(newYBFishSizeX, 80f);
            fishes[fishesCounter].size = fishesSizes[fishesCounter];
            if (!flip)
            {
                fishesPositions[fishesCounter] = new Vector2(-100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff), Y);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = -100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
            }
            else
            {
                fishesPositions[fishesCounter] = new Vector2(100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff), Y);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = 100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
            }
            fishes[fishesCounter].realZ = fishesCounter;
            fishes[fishesCounter].frameRate = jellyFishY;
            // The cycle is 28 frames at frameRate, with the middle keyframe at 14, so the width
            // pulse repeats roughly twice as often as the light fish's 58-frame cycle.
            fishes[fishesCounter].maxDt = (28f) / fishes[fishesCounter].frameRate;
            fishes[fishesCounter].dt = 0f;
            fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * scale;
            fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * scale;
            fishes[fishesCounter].alpha = alpha;
            fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
            fishes[fishesCounter].currentAnimation = 0;
            timers[0][fishesCounter][0] = 0f;
            timers[1][fishesCounter][0] = 14f / fishes[fishesCounter].frameRate;
            timers[2][fishesCounter][0] = 28f / fishes[fishesCounter].frameRate;
            animY[fishesCounter][0] = Y;
            animVX[fishesCounter][0] = XSpeed;
            animVY[fishesCounter][0] = YSpeed;
            dXS[0][fishesCounter][0] = 0f;
            dYS[0][fishesCounter][0] = 0f;
            dXS[1][fishesCounter][0] = 0f;
            dYS[1][fishesCounter][0] = 0f;
            dXS[2][fishesCounter][0] = 0f;
            dYS[2][fishesCounter][0] = 0f;
            scaleXS[0][fishesCounter][0] = 1f;
            scaleYS[0][fishesCounter][0] = 1f;
            scaleXS[1][fishesCounter][0] = 1.1f;
            scaleYS[1][fishesCounter][0] = 1f;
            scaleXS[2][fishesCounter][0] = 1f;
            scaleYS[2][fishesCounter][0] = 1f;
            angleS[0][fishesCounter][0] = 0f;
            angleS[1][fishesCounter][0] = 0f;
            angleS[2][fishesCounter][0] = 0f;
        }
    }

    /// <summary>
    /// Same flow as CreateLightFish, for a "newShark" sprite sharkX wide and 106 tall, with its own
    /// keyframe timing and shape.
    /// </summary>
    void CreateShark()
    {
        int n = 0;
        int[] fishesToCreate = new int[1];
        for (int i = 0; i < 5; i++)
        {
            int realIndex = fishesCounter + i;
            if (realIndex >= 5)
            {
                realIndex -= 5;
            }
            if (animX[realIndex][fishes[realIndex].currentAnimation] < -ConvertVisibleScreenWidth() / (2f * padTouchKoeff) - 200f || animX[realIndex][fishes[realIndex].currentAnimation] > ConvertVisibleScreenWidth() / (2f * padTouchKoeff) + 200f || animY[realIndex][fishes[realIndex].currentAnimation] < -fishDestroyLineY || animY[realIndex][fishes[realIndex].currentAnimation] > fishDestroyLineY)
            {
                fishesToCreate[n] = realIndex;
                n++;
                if (n >= 1)
                {
                    break;
                }
            }
        }
        if (n >= 1)
        {
            bool flip;
            float scale = UnityEngine.Random.Range(minFishScale, maxFishScale);
            float alpha = scale * scale;
            int depth = 1000 - Mathf.RoundToInt(1000f * alpha);
            float Y;
            int quater = 0;
            bool generateAgain = true;
            while (generateAgain)
            {
                quater = UnityEngine.Random.Range(0, maxQuaters);
                generateAgain = false;
                for (int i = 0; i < 4; i++)
                {
                    if (prevQuaters[i] == quater)
                    {
                        generateAgain = true;
                    }
                }
            }
            for (int i = 0; i < 3; i++)
            {
                prevQuaters[i] = prevQuaters[i + 1];
            }
            prevQuaters[3] = quater;
            if (quater <= maxQuaters / 2 - 1)
            {
                Y = UnityEngine.Random.Range(-(screenHeight / (2f * padTouchKoeff)) + quater * screenHeight / (4f * padTouchKoeff), -(screenHeight / (2f * padTouchKoeff)) + (quater + 1) * screenHeight / (4f * padTouchKoeff));
                flip = false;
            }
            else
            {
                Y = UnityEngine.Random.Range(-(screenHeight / (2f * padTouchKoeff)) + (quater - maxQuaters / 2) * screenHeight / (4f * padTouchKoeff), -(screenHeight / (2f * padTouchKoeff)) + (quater - maxQuaters / 2 + 1) * screenHeight / (4f * padTouchKoeff));
                flip = true;
            }
            float YSpeed = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
            YSpeed = YSpeed * Mathf.Sqrt(scale);
            if (Y > 0f)
            {
                if (YSpeed > 0f)
                {
                    YSpeed = -YSpeed;
                }
            }
            else
            {
                if (YSpeed < 0f)
                {
                    YSpeed = -YSpeed;
                }
            }
            float XSpeed = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
            XSpeed = XSpeed * Mathf.Sqrt(scale);
            fishesCounter = fishesToCreate[0];
            fishesAccelerationTimer[fishesCounter] = 0f;
            fishes[fishesCounter].frameName = "newShark";
            animRealScale[fishesCounter][0] = scale;
            fishes[fishesCounter].depth = -700 + depth;
            fishes[fishesCounter].flipHorizontal = flip;
            fishesSizes[fishesCounter] = new Vector2(sharkX, 106f);
            fishes[fishesCounter].size = fishesSizes[fishesCounter];
            if (!flip)
            {
                fishesPositions[fishesCounter] = new Vector2(-100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff), Y);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = -100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
            }
            else
            {
                fishesPositions[fishesCounter] = new Vector2(100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff), Y);
                fishes[fishesCounter].position = fishesPositions[fishesCounter];
                animX[fishesCounter][0] = 100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
            }
            fishes[fishesCounter].realZ = fishesCounter;
            fishes[fishesCounter].frameRate = jellyFishY;
            // frameRate and the cycle length both come from jellyFishY, so maxDt and the last
            // keyframe time are jellyFishY / jellyFishY, which is 1, while the middle keyframe
            // sits 30 frames in.
            fishes[fishesCounter].maxDt = (jellyFishY) / fishes[fishesCounter].frameRate;
            fishes[fishesCounter].dt = 0f;
            fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * scale;
            fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * scale;
            fishes[fishesCounter].alpha = alpha;
            fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
            fishes[fishesCounter].currentAnimation = 0;
            timers[0][fishesCounter][0] = 0f;
            timers[1][fishesCounter][0] = (30f) / fishes[fishesCounter].frameRate;
            timers[2][fishesCounter][0] = (jellyFishY) / fishes[fishesCounter].frameRate;
            animY[fishesCounter][0] = Y;
            animVX[fishesCounter][0] = XSpeed;
            animVY[fishesCounter][0] = YSpeed;
            dXS[0][fishesCounter][0] = 0f;
            dYS[0][fishesCounter][0] = 0f;
            // At mid cycle the shark's X offset moves to -5, which PreGenerateFishes scales by the
            // random scale and mirrors for flipped fish. Its X scale narrows at the same point,
            // and both return to rest at the cycle end.
            dXS[1][fishesCounter][0] = -5f;
            dYS[1][fishesCounter][0] = 0f;
            dXS[2][fishesCounter][0] = 0f;
            dYS[2][fishesCounter][0] = 0f;
            scaleXS[0][fishesCounter][0] = 1f;
            scaleYS[0][fishesCounter][0] = 1f;
            scaleXS[1][fishesCounter][0] = 0.9487152f;
            scaleYS[1][fishesCounter][0] = 1f;
            scaleXS[2][fishesCounter][0] = 1f;
            scaleYS[2][fishesCounter][0] = 1f;
            angleS[0][fishesCounter][0] = 0f;
            angleS[1][fishesCounter][0] = 0f;
            angleS[2][fishesCounter][0] = 0f;
        }
    }

    /// <summary>
    /// Picks a spawn type from a roll in [0, 60): 0–5 whale (6 in 60), 6–19 shark (14 in 60), 20–39
    /// light fish and 40–59 jellyfish (20 in 60 each). The last test always passes, so every roll
    /// calls exactly one creator.
    /// </summary>
    void CreateFish()
    {
        int f = UnityEngine.Random.Range(0, 60);
        if (f < 6)
        {
            CreateWhale();
        }
        else if (f < 20)
        {
            CreateShark();
        }
        else if (f < 40)
        {
            CreateLightFish();
        }
        else if (f < 60)
        {
            CreateJellyFish();
        }
    }

    /// <summary>
    /// Runs five fixed steps. Each step lowers the spawn countdown by 4, spawns and redraws the
    /// countdown when it reaches zero, then advances all five slots by twice their speed and 0.02
    /// of animation time.
    /// </summary>
    void PreGenerateFishes()
    {
        for (int i = 0; i < 5; i++)
        {
            // A countdown of 10 spawns on the third step (10 → 6 → 2 → -2). It then restarts from
            // a random value between minGenerationTime and maxGenerationTime.
            currentGenerationTime -= 4f;
            if (currentGenerationTime <= 0f)
            {
                CreateFish();
                currentGenerationTime = UnityEngine.Random.Range(minGenerationTime, maxGenerationTime);
            }
            // Every slot is moved, including those whose fish has already left the area; their
            // coordinates keep growing past the bounds that mark them free.
            for (int n = 0; n < 5; n++)
            {
                int currentAnimation = fishes[n].currentAnimation;
                // Flipped fish move left by subtracting animVX. Y always adds animVY, whose sign
                // was set toward the screen middle at spawn.
                if (fishes[n].flipHorizontal)
                {
                    animX[n][currentAnimation] -= animVX[n][currentAnimation] * 2f;
                    animY[n][currentAnimation] += animVY[n][currentAnimation] * 2f;

                }
                else
                {
                    animX[n][currentAnimation] += animVX[n][currentAnimation] * 2f;
                    animY[n][currentAnimation] += animVY[n][currentAnimation] * 2f;
                }
                // Wraps dt into the cycle by subtracting maxDt, so with maxDt 1 and dt 1.01, dt
                // becomes 0.01. A dt exactly equal to maxDt is kept.
                fishes[n].dt += 0.02f;
                while (fishes[n].dt > fishes[n].maxDt)
                {
                    fishes[n].dt -= fishes[n].maxDt;
                }
                // Finds the keyframe segment holding dt: realID ends one below the first keyframe
                // whose time is at least dt. With times 0, 0.5, 1 and dt 0.75, it stops at realID
                // 1, the segment from 0.5 to 1. When dt is 0 the first keyframe matches at once,
                // leaving -1, which is moved to segment 0. In the creators above the last keyframe
                // time equals maxDt, and dt never exceeds it, so the search ends by index 2.
                int realID = -1;
                bool realFound = false;
                while (!realFound)
                {
                    if (timers[realID + 1][n][currentAnimation] >= fishes[n].dt)
                    {
                        realFound = true;
                    }
                    else
                    {
                        realID += 1;
                    }
                }
                if (realID == -1)
                {
                    realID = 0;
                }
                // Interpolates linearly across the segment. Continuing the example, progress 0.25
                // over delta 0.5 gives a light fish X scale of 1.1 + (1 - 1.1) * 0.5 = 1.05.
                float delta = timers[realID + 1][n][currentAnimation] - timers[realID][n][currentAnimation];
                float progress = fishes[n].dt - timers[realID][n][currentAnimation];
                animDX[n][currentAnimation] = dXS[realID + 0][n][currentAnimation] + (dXS[realID + 1][n][currentAnimation] - dXS[realID + 0][n][currentAnimation]) * progress / delta;
                animDY[n][currentAnimation] = dYS[realID + 0][n][currentAnimation] + (dYS[realID + 1][n][currentAnimation] - dYS[realID + 0][n][currentAnimation]) * progress / delta;
                animScaleX[n][currentAnimation] = scaleXS[realID + 0][n][currentAnimation] + (scaleXS[realID + 1][n][currentAnimation] - scaleXS[realID + 0][n][currentAnimation]) * progress / delta;
                animScaleY[n][currentAnimation] = scaleYS[realID + 0][n][currentAnimation] + (scaleYS[realID + 1][n][currentAnimation] - scaleYS[realID + 0][n][currentAnimation]) * progress / delta;
                // The keyframe offset is multiplied by the fish's random scale, and flipped fish
                // subtract the X offset to mirror it. Drawn size is the keyframe scale times the
                // real size set at spawn, so a 0.8-scale light fish at mid cycle is 1.1 * 0.8 *
                // newLightFishSizeX wide and 80 tall.
                if (fishes[n].flipHorizontal)
                {
                    fishesPositions[n] = new Vector2(animX[n][currentAnimation] - animDX[n][currentAnimation] * animRealScale[n][currentAnimation], animY[n][currentAnimation] + animDY[n][currentAnimation] * animRealScale[n][currentAnimation]);
                    fishes[n].position = fishesPositions[n];
                    fishesSizes[n] = new Vector2(animScaleX[n][currentAnimation] * fishes[n].realSizeX, animScaleY[n][currentAnimation] * fishes[n].realSizeY);
                    fishes[n].size = fishesSizes[n];
                }
                else
                {
                    fishesPositions[n] = new Vector2(animX[n][currentAnimation] + animDX[n][currentAnimation] * animRealScale[n][currentAnimation], animY[n][currentAnimation] + animDY[n][currentAnimation] * animRealScale[n][currentAnimation]);
                    fishes[n].position = fishesPositions[n];
                    fishesSizes[n] = new Vector2(animScaleX[n][currentAnimation] * fishes[n].realSizeX, animScaleY[n][currentAnimation] * fishes[n].realSizeY);
                    fishes[n].size = fishesSizes[n];
                }
            }
        }
    }
}
