/*
 * Spawns and recycles two groups of sprites: five rising bubbles and five fish slots, each holding
 * a jellyfish, an "OFish" or a whale. CreateBubbles and CreateFishes create the sprites through
 * OT.CreateObject and fill every per-slot array. They must therefore run before CreateBubble,
 * CreateOFish, CreateJellyFish or CreateWhale, which only reuse those sprites and overwrite their
 * state. Each recycler walks its five slots as a ring starting at bubblesCounter or fishesCounter,
 * takes the first slot that has left the area, and moves the counter onto it. Spawn bands are
 * measured in ConvertVisibleScreenWidth() and screenHeight divided by padTouchKoeff, written W and
 * H below, so they follow the visible screen size.
 */
using System;
using UnityEngine;

public partial class GameLogicStart : MonoBehaviour
{
    /// <summary>
    /// Fills all five bubble slots at once, creating a new sprite for each. Bubbles are stacked 150
    /// units apart upward from -bubbleDestroyLine, so slot 0 starts lowest and slot 4 sits at
    /// -bubbleDestroyLine + 600, which staggers when they reach the destroy line. Horizontally,
    /// slot 0 goes to the centre band between ±W/4, slots 1 and 2 to the left band, and slots 3 and
    /// 4 to the right band.
    /// </summary>
    private void CreateBubbles()
    {
        this.currentBubble = 0;
        for (int i = 0; i < 5; i++)
        {
            // Integer Random.Range excludes its upper bound, so this is 0 or 1 with equal odds.
            // Kind 0 gets a fixed depth and dt of 1; kind 1 gets a slot-based depth and alpha
            // forced to 1.
            byte bubbleKind = (byte)UnityEngine.Random.Range(0, 2);
            // Random.Range(0, 1) on ints can only return 0, so frameNumber is 1 and every bubble
            // gets the frame "bubble1".
            byte frameNumber = (byte)((int)((byte)UnityEngine.Random.Range(0, 1)) + 1);
            this.bubbles[i] = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            this.bubbles[i]._spriteContainer = this.SharkTextures2;
            this.bubbles[i].frameName = "bubble" + (int)frameNumber;
            this.bubblesSuperAnimation[i] = false;
            this.bubblesSuperAnimationIn[i] = 0;
            // The sprite's size right after creation is kept as the base size, because realSizeX
            // and realSizeY below are that base times a random factor and must not compound on an
            // already scaled size.
            this.bubblesSizes[i] = this.bubbles[i].size;
            if (i == 0)
            {
                // x is drawn inside the centre band between -W/4 and W/4; y is -bubbleDestroyLine
                // because i is 0 here.
                this.bubblesPositions[i] = new Vector2(UnityEngine.Random.Range(-this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff), this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff)), -this.bubbleDestroyLine + (float)i * 150f);
                this.bubbles[i].position = this.bubblesPositions[i];
                if (bubbleKind == 0)
                {
                    // Kind-0 bubbles share depth -790, while kind-1 bubbles get -788 + (80 - i),
                    // for example -708 for slot 0 and -712 for slot 4.
                    this.bubbles[i].depth = -790;
                    this.bubbleSpeed[i] = UnityEngine.Random.Range(20f, 55f);
                    float sizeFactor = UnityEngine.Random.Range(0.7f, 1f);
                    this.bubbles[i].realSizeX = this.bubblesSizes[i].x * sizeFactor;
                    this.bubbles[i].realSizeY = this.bubblesSizes[i].y * sizeFactor;
                    this.bubbles[i].dt = 1f;
                }
                else
                {
                    this.bubbles[i].depth = -788 + (80 - i);
                    this.bubbleSpeed[i] = UnityEngine.Random.Range(15f, 35f);
                    float sizeFactor = UnityEngine.Random.Range(0.7f, 1f);
                    this.bubbles[i].alpha = 1f;
                    this.bubbles[i].dt = this.bubbles[i].alpha;
                    this.bubbles[i].realSizeX = this.bubblesSizes[i].x * sizeFactor;
                    this.bubbles[i].realSizeY = this.bubblesSizes[i].y * sizeFactor;
                }
            }
            else
            {
                // Integer division splits the remaining slots: (1-1)/2 and (2-1)/2 are 0, sending
                // slots 1 and 2 left, while (3-1)/2 and (4-1)/2 are 1, sending slots 3 and 4
                // right.
                if ((i - 1) / 2 == 0)
                {
                    // The left band runs from 50 units beyond -W/2 to -W/4; the right band below
                    // mirrors it, from W/4 to W/2 + 50.
                    this.bubblesPositions[i] = new Vector2(UnityEngine.Random.Range(-50f - this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff), -this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff)), -this.bubbleDestroyLine + (float)i * 150f);
                }
                else
                {
                    this.bubblesPositions[i] = new Vector2(UnityEngine.Random.Range(this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff), 50f + this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff)), -this.bubbleDestroyLine + (float)i * 150f);
                }
                this.bubbles[i].position = this.bubblesPositions[i];
                if (bubbleKind == 0)
                {
                    this.bubbles[i].depth = -790;
                    this.bubbleSpeed[i] = UnityEngine.Random.Range(25f, 50f);
                    float sizeFactor;
                    // The integer range 0 to 14 gives 15 outcomes. Cases 0, 1 and 2 each have a 1
                    // in 15 chance and give a factor of 0.7 or more. The other 12 outcomes (80%)
                    // give a small factor between 0.4 and 0.7.
                    switch (UnityEngine.Random.Range(0, 15))
                    {
                        case 0:
                            sizeFactor = UnityEngine.Random.Range(0.7f, 0.8f);
                            break;
                        case 1:
                            sizeFactor = UnityEngine.Random.Range(0.8f, 0.9f);
                            break;
                        case 2:
                            sizeFactor = UnityEngine.Random.Range(0.9f, 1f);
                            break;
                        default:
                            sizeFactor = UnityEngine.Random.Range(0.4f, 0.7f);
                            break;
                    }
                    this.bubbles[i].realSizeX = this.bubblesSizes[i].x * sizeFactor;
                    this.bubbles[i].realSizeY = this.bubblesSizes[i].y * sizeFactor;
                    this.bubbles[i].dt = 1f;
                }
                else
                {
                    this.bubbles[i].depth = -788 + (80 - i);
                    this.bubbleSpeed[i] = UnityEngine.Random.Range(15f, 30f);
                    float sizeFactor = UnityEngine.Random.Range(0.5f, 1f);
                    this.bubbles[i].alpha = 1f;
                    this.bubbles[i].dt = this.bubbles[i].alpha;
                    this.bubbles[i].realSizeX = this.bubblesSizes[i].x * sizeFactor;
                    this.bubbles[i].realSizeY = this.bubblesSizes[i].y * sizeFactor;
                }
            }
            // bubbleScale and bubbleScaleUp are set per slot here and again in CreateBubble, so
            // every respawned bubble also gets a fresh scale of 0.95 to 1.05 and a coin-flip
            // direction flag.
            this.bubbleScale[i] = UnityEngine.Random.Range(0.95f, 1.05f);
            if ((byte)UnityEngine.Random.Range(0, 2) == 0)
            {
                this.bubbleScaleUp[i] = true;
            }
            else
            {
                this.bubbleScaleUp[i] = false;
            }
        }
        // Resetting bubblesCounter to 0 makes the first CreateBubble search begin at slot 0, which
        // starts lowest.
        this.bubblesCounter = 0;
    }

    /// <summary>
    /// Recycles at most one bubble per call. It searches the ring of five, starting at
    /// bubblesCounter, for the first bubble whose y is above bubbleDestroyLine, moves
    /// bubblesCounter onto it, and respawns it at y = -bubbleDestroyLine. If no bubble has passed
    /// the line, offset stays 0 and nothing else changes. The new x band is chosen from where the
    /// other four bubbles currently sit, which keeps them spread across the width.
    /// </summary>
    private void CreateBubble()
    {
        byte bubbleKind = (byte)UnityEngine.Random.Range(0, 2);
        // As in CreateBubbles, the integer Range(0, 1) makes frameNumber always 1.
        byte frameNumber = (byte)((int)((byte)UnityEngine.Random.Range(0, 1)) + 1);
        int offset = 0;
        bool found = false;
        for (int i = 0; i < 5; i++)
        {
            // A single subtraction is enough to wrap the index, because bubblesCounter stays in 0
            // to 4 and i in 0 to 4, so the sum is at most 8.
            int index = this.bubblesCounter + i;
            if (index >= 5)
            {
                index -= 5;
            }
            if (this.bubblesPositions[index].y > this.bubbleDestroyLine)
            {
                offset = i;
                found = true;
                break;
            }
        }
        // Example: with bubblesCounter 3 and the first passed bubble at slot 0, the search checks
        // 3, 4, then 0, giving offset 2. Then 3 + 2 = 5 wraps to 0, the slot that was found.
        this.bubblesCounter += offset;
        if (this.bubblesCounter >= 5)
        {
            this.bubblesCounter -= 5;
        }
        if (found)
        {
            int centerCount = 0;
            int leftCount = 0;
            int rightCount = 0;
            // The slot being respawned is skipped so only the other four bubbles are counted. Each
            // falls in exactly one of right (x > W/4), left (x < -W/4) or centre.
            for (int j = 0; j < 5; j++)
            {
                if (j != this.bubblesCounter)
                {
                    if (this.bubblesPositions[j].x > this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff))
                    {
                        rightCount++;
                    }
                    else if (this.bubblesPositions[j].x < -this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff))
                    {
                        leftCount++;
                    }
                    else
                    {
                        centerCount++;
                    }
                }
            }
            this.bubbles[this.bubblesCounter].frameName = "bubble" + (int)frameNumber;
            // Unlike CreateBubbles, the base size is a fixed 140 by 140, written to the sprite
            // before realSizeX and realSizeY are scaled from it.
            this.bubblesSizes[this.bubblesCounter] = new Vector2(140f, 140f);
            this.bubbles[this.bubblesCounter].size = this.bubblesSizes[this.bubblesCounter];
            // Placement priority is the centre band if no other bubble is there, otherwise the
            // left band if it holds at most one bubble, otherwise the right band. Example: with
            // counts centre 1, left 2, right 1, the bubble goes right.
            if (centerCount == 0)
            {
                this.bubblesPositions[this.bubblesCounter] = new Vector2(UnityEngine.Random.Range(-this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff), this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff)), -this.bubbleDestroyLine);
                this.bubbles[this.bubblesCounter].position = this.bubblesPositions[this.bubblesCounter];
                if (bubbleKind == 0)
                {
                    this.bubbles[this.bubblesCounter].depth = -790;
                    this.bubbleSpeed[this.bubblesCounter] = UnityEngine.Random.Range(20f, 55f);
                    float sizeFactor = UnityEngine.Random.Range(0.7f, 1f);
                    this.bubbles[this.bubblesCounter].dt = 1f;
                    this.bubbles[this.bubblesCounter].realSizeX = this.bubblesSizes[this.bubblesCounter].x * sizeFactor;
                    this.bubbles[this.bubblesCounter].realSizeY = this.bubblesSizes[this.bubblesCounter].y * sizeFactor;
                }
                else
                {
                    this.bubbles[this.bubblesCounter].depth = -788 + (80 - this.bubblesCounter);
                    this.bubbleSpeed[this.bubblesCounter] = UnityEngine.Random.Range(15f, 35f);
                    float sizeFactor = UnityEngine.Random.Range(0.7f, 1f);
                    this.bubbles[this.bubblesCounter].alpha = 1f;
                    this.bubbles[this.bubblesCounter].dt = this.bubbles[this.bubblesCounter].alpha;
                    this.bubbles[this.bubblesCounter].realSizeX = this.bubblesSizes[this.bubblesCounter].x * sizeFactor;
                    this.bubbles[this.bubblesCounter].realSizeY = this.bubblesSizes[this.bubblesCounter].y * sizeFactor;
                }
            }
            else
            {
                if (leftCount <= 1)
                {
                    // Here the side bands stop at ±W/2, without the extra 50 units CreateBubbles
                    // allows.
                    this.bubblesPositions[this.bubblesCounter] = new Vector2(UnityEngine.Random.Range(-this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff), -this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff)), -this.bubbleDestroyLine);
                }
                else
                {
                    this.bubblesPositions[this.bubblesCounter] = new Vector2(UnityEngine.Random.Range(this.ConvertVisibleScreenWidth() / (4f * this.padTouchKoeff), this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff)), -this.bubbleDestroyLine);
                }
                this.bubbles[this.bubblesCounter].position = this.bubblesPositions[this.bubblesCounter];
                if (bubbleKind == 0)
                {
                    this.bubbles[this.bubblesCounter].depth = -790;
                    this.bubbleSpeed[this.bubblesCounter] = UnityEngine.Random.Range(25f, 50f);
                    float sizeFactor;
                    // Same 15-way size draw as in CreateBubbles: 80% of outcomes give a factor
                    // between 0.4 and 0.7.
                    switch (UnityEngine.Random.Range(0, 15))
                    {
                        case 0:
                            sizeFactor = UnityEngine.Random.Range(0.7f, 0.8f);
                            break;
                        case 1:
                            sizeFactor = UnityEngine.Random.Range(0.8f, 0.9f);
                            break;
                        case 2:
                            sizeFactor = UnityEngine.Random.Range(0.9f, 1f);
                            break;
                        default:
                            sizeFactor = UnityEngine.Random.Range(0.4f, 0.7f);
                            break;
                    }
                    this.bubbles[this.bubblesCounter].dt = 1f;
                    this.bubbles[this.bubblesCounter].realSizeX = this.bubblesSizes[this.bubblesCounter].x * sizeFactor;
                    this.bubbles[this.bubblesCounter].realSizeY = this.bubblesSizes[this.bubblesCounter].y * sizeFactor;
                }
                else
                {
                    this.bubbles[this.bubblesCounter].depth = -788 + (80 - this.bubblesCounter);
                    this.bubbleSpeed[this.bubblesCounter] = UnityEngine.Random.Range(15f, 30f);
                    float sizeFactor = UnityEngine.Random.Range(0.5f, 1f);
                    this.bubbles[this.bubblesCounter].alpha = 1f;
                    this.bubbles[this.bubblesCounter].dt = this.bubbles[this.bubblesCounter].alpha;
                    this.bubbles[this.bubblesCounter].realSizeX = this.bubblesSizes[this.bubblesCounter].x * sizeFactor;
                    this.bubbles[this.bubblesCounter].realSizeY = this.bubblesSizes[this.bubblesCounter].y * sizeFactor;
                }
            }
            this.bubbleScale[this.bubblesCounter] = UnityEngine.Random.Range(0.95f, 1.05f);
            if ((byte)UnityEngine.Random.Range(0, 2) == 0)
            {
                this.bubbleScaleUp[this.bubblesCounter] = true;
            }
            else
            {
                this.bubbleScaleUp[this.bubblesCounter] = false;
            }
            // currentBubble counts respawns modulo 5 and advances only when a bubble was actually
            // recycled.
            this.currentBubble += 1;
            if (this.currentBubble >= 5)
            {
                this.currentBubble = 0;
            }
        }
    }

    /// <summary>
    /// Builds all five fish sprites as jellyfish and fills every per-slot array at animation index
    /// 0, then calls CreateFish once per slot. The sprites created here are the ones CreateOFish,
    /// CreateJellyFish and CreateWhale later reuse, so this must run before them.
    /// </summary>
    private void CreateFishes()
    {
        for (int i = 0; i < 5; i++)
        {
            this.fishesAccelerationTimer[i] = 0f;
            // Alpha is the square of scale, and depth is derived from alpha. For scale 0.8, alpha
            // is 0.64, depthOffset is 1000 - 640 = 360, and depth becomes -700 + 360 = -340. At
            // scale 1 the offset is 0 and the depth is -700.
            float scale = UnityEngine.Random.Range(this.minFishScale, this.maxFishScale);
            float alphaValue = scale * scale;
            int depthOffset = 1000 - Mathf.RoundToInt(1000f * alphaValue);
            float startX = UnityEngine.Random.Range(-500f, 500f);
            // speedX draws from the minFishYSpeed to maxFishYSpeed range and is doubled, while
            // speedY draws from minFishSpeed up to half of maxFishSpeed. Both are multiplied by
            // the square root of scale; with scale 0.64 that factor is 0.8.
            float speedX = UnityEngine.Random.Range(this.minFishYSpeed, this.maxFishYSpeed);
            speedX *= 2f * Mathf.Sqrt(scale);
            float speedY = UnityEngine.Random.Range(this.minFishSpeed, this.maxFishSpeed * 0.5f);
            speedY *= Mathf.Sqrt(scale);
            this.fishesAccelerationTimer[i] = 0f;
            this.fishes[i] = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
            this.fishes[i]._spriteContainer = this.SharkTextures;
            this.fishes[i].frameName = "jellyFish";
            // animRealScale, animX, animY, animVX and animVY are indexed [slot][animation], and
            // only animation 0 is set. currentAnimation is reset to 0 below to match.
            this.animRealScale[i][0] = scale;
            this.fishes[i].depth = -700 + depthOffset;
            // realZ is the slot index, so the five slots get distinct values from 0 to 4.
            this.fishes[i].realZ = (float)i;
            this.fishes[i].frameRate = 60f;
            // maxDt and the last timers entry are both 88/60, about 1.47, and the middle entry is
            // half of that at 44/60. The OFish and whale follow the same pattern with 58 and 138
            // frames.
            this.fishes[i].maxDt = 88f / this.fishes[i].frameRate;
            this.fishes[i].dt = 0f;
            // The freshly created sprite's size is stored as the base for realSizeX and realSizeY.
            // Later spawns overwrite it with a fixed size for each kind.
            this.fishesSizes[i] = this.fishes[i].size;
            this.fishes[i].realSizeX = this.fishesSizes[i].x * scale;
            this.fishes[i].realSizeY = this.fishesSizes[i].y * scale;
            this.fishes[i].alpha = alphaValue;
            this.fishesAlphas[i] = this.fishes[i].alpha;
            this.fishes[i].currentAnimation = 0;
            this.timers[0][i][0] = 0f;
            this.timers[1][i][0] = 44f / this.fishes[i].frameRate;
            this.timers[2][i][0] = 88f / this.fishes[i].frameRate;
            this.animX[i][0] = startX;
            this.animVX[i][0] = speedX;
            // A coin flip picks the entry edge. On 0 the jellyfish starts below, at animY = -H/2 -
            // 100, with positive animVY. Otherwise it starts above, at H/2 + 100, with negative
            // animVY. In both cases fishesPositions uses 200 units beyond the edge instead of 100.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                this.animVY[i][0] = speedY;
                this.animY[i][0] = -this.screenHeight / (2f * this.padTouchKoeff) - 100f;
                this.fishesPositions[i] = new Vector2(startX, -this.screenHeight / (2f * this.padTouchKoeff) - 200f);
                this.fishes[i].position = this.fishesPositions[i];
            }
            else
            {
                this.animVY[i][0] = -speedY;
                this.animY[i][0] = this.screenHeight / (2f * this.padTouchKoeff) + 100f;
                this.fishesPositions[i] = new Vector2(startX, this.screenHeight / (2f * this.padTouchKoeff) + 200f);
                this.fishes[i].position = this.fishesPositions[i];
            }
            // The dXS, dYS, scaleXS, scaleYS and angleS tables are indexed [entry
            // 0–2][slot][animation], matching the three timers entries. For the jellyfish only
            // entry 1 differs, with a y offset of 5 and a y scale of 0.9; entries 0 and 2 are
            // neutral.
            this.dXS[0][i][0] = 0f;
            this.dYS[0][i][0] = 0f;
            this.dXS[1][i][0] = 0f;
            this.dYS[1][i][0] = 5f;
            this.dXS[2][i][0] = 0f;
            this.dYS[2][i][0] = 0f;
            this.scaleXS[0][i][0] = 1f;
            this.scaleYS[0][i][0] = 1f;
            this.scaleXS[1][i][0] = 1f;
            this.scaleYS[1][i][0] = 0.9f;
            this.scaleXS[2][i][0] = 1f;
            this.scaleYS[2][i][0] = 1f;
            this.angleS[0][i][0] = 0f;
            this.angleS[1][i][0] = 0f;
            this.angleS[2][i][0] = 0f;
        }
        // CreateFish is called only after the loop above has filled every per-slot array for all
        // five slots.
        for (int j = 0; j < 5; j++)
        {
            this.CreateFish();
        }
    }

    /// <summary>
    /// Recycles one fish slot as an OFish entering from the left or right edge. A slot is free when
    /// the x of its current animation lies beyond ±(W/2 + 200), or its y beyond ±fishDestroyLineY.
    /// The ring search from fishesCounter stops at the first such slot. If no slot is free, the
    /// method returns with nothing changed; otherwise fishesCounter moves to that slot and its
    /// sprite and animation state are rewritten.
    /// </summary>
    private void CreateOFish()
    {
        int freeCount = 0;
        // freeSlots holds a single entry, and the loop breaks as soon as freeCount reaches 1, so
        // at most one slot is recycled per call.
        int[] freeSlots = new int[1];
        for (int i = 0; i < 5; i++)
        {
            int index = this.fishesCounter + i;
            if (index >= 5)
            {
                index -= 5;
            }
            // The test reads animX and animY for the slot's current animation, not the sprite's
            // position or fishesPositions.
            if (this.animX[index][this.fishes[index].currentAnimation] < -this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff) - 200f || this.animX[index][this.fishes[index].currentAnimation] > this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff) + 200f || this.animY[index][this.fishes[index].currentAnimation] < -this.fishDestroyLineY || this.animY[index][this.fishes[index].currentAnimation] > this.fishDestroyLineY)
            {
                freeSlots[freeCount] = index;
                freeCount++;
                if (freeCount >= 1)
                {
                    break;
                }
            }
        }
        if (freeCount >= 1)
        {
            bool flip;
            float startY;
            float scale = UnityEngine.Random.Range(this.minFishScale, this.maxFishScale);
            float alphaValue = scale * scale;
            int depthOffset = 1000 - Mathf.RoundToInt(1000f * alphaValue);
            int quarter = 0;
            bool repeated = true;
            // Redraws until the value is not among the four stored in prevQuaters, so a new fish
            // never reuses a band recorded for any of the previous four OFish or whale spawns. The
            // loop can only end if maxQuaters leaves at least one value outside that history.
            while (repeated)
            {
                quarter = UnityEngine.Random.Range(0, this.maxQuaters);
                repeated = false;
                for (int j = 0; j < 4; j++)
                {
                    if (this.prevQuaters[j] == quarter)
                    {
                        repeated = true;
                    }
                }
            }
            // Shifts the history left by one, dropping prevQuaters[0], and stores the new band at
            // index 3.
            for (int k = 0; k < 3; k++)
            {
                this.prevQuaters[k] = this.prevQuaters[k + 1];
            }
            this.prevQuaters[3] = quarter;
            // The lower half of band numbers enter unflipped from the left, and the upper half
            // enter flipped from the right over the same vertical slices. Each slice is H/4 tall,
            // counted up from -H/2. For example, if maxQuaters were 8, band 1 spans -H/4 to 0 on
            // the left, and band 5 maps to that same slice on the right.
            if (quarter <= this.maxQuaters / 2 - 1)
            {
                startY = UnityEngine.Random.Range(-this.screenHeight / (2f * this.padTouchKoeff) + (float)quarter * this.screenHeight / (4f * this.padTouchKoeff), -this.screenHeight / (2f * this.padTouchKoeff) + (float)(quarter + 1) * this.screenHeight / (4f * this.padTouchKoeff));
                flip = false;
            }
            else
            {
                startY = UnityEngine.Random.Range(-this.screenHeight / (2f * this.padTouchKoeff) + (float)(quarter - this.maxQuaters / 2) * this.screenHeight / (4f * this.padTouchKoeff), -this.screenHeight / (2f * this.padTouchKoeff) + (float)(quarter - this.maxQuaters / 2 + 1) * this.screenHeight / (4f * this.padTouchKoeff));
                flip = true;
            }
            float speedY = UnityEngine.Random.Range(this.minFishYSpeed, this.maxFishYSpeed);
            speedY *= Mathf.Sqrt(scale);
            // Forces vertical drift toward the middle. A fish starting above 0 gets a speedY that
            // is not positive, and one starting at or below 0 gets one that is not negative,
            // whatever sign the random range produced.
            if (startY > 0f)
            {
                if (speedY > 0f)
                {
                    speedY *= -1f;
                }
            }
            else if (speedY < 0f)
            {
                speedY *= -1f;
            }
            float speedX = UnityEngine.Random.Range(this.minFishSpeed, this.maxFishSpeed);
            speedX *= Mathf.Sqrt(scale);
            // The found slot becomes the new fishesCounter, so the next search for any fish kind
            // starts from this slot.
            this.fishesCounter = freeSlots[0];
            this.fishesAccelerationTimer[this.fishesCounter] = 0f;
            this.fishes[this.fishesCounter].frameName = "newOFish";
            this.animRealScale[this.fishesCounter][0] = scale;
            this.fishes[this.fishesCounter].depth = -700 + depthOffset;
            this.fishes[this.fishesCounter].flipHorizontal = flip;
            // The OFish uses a fixed 96 by 72 base size, scaled by the random factor into
            // realSizeX and realSizeY.
            this.fishesSizes[this.fishesCounter] = new Vector2(96f, 72f);
            this.fishes[this.fishesCounter].size = this.fishesSizes[this.fishesCounter];
            // The start x is 100 units past the side edge, inside the ±(W/2 + 200) limit of the
            // free check, so the fish does not count as free on x at arrival. animX gets the same
            // value as the sprite position.
            if (!flip)
            {
                this.fishesPositions[this.fishesCounter] = new Vector2(-100f - this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff), startY);
                this.fishes[this.fishesCounter].position = this.fishesPositions[this.fishesCounter];
                this.animX[this.fishesCounter][0] = -100f - this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff);
            }
            else
            {
                this.fishesPositions[this.fishesCounter] = new Vector2(100f + this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff), startY);
                this.fishes[this.fishesCounter].position = this.fishesPositions[this.fishesCounter];
                this.animX[this.fishesCounter][0] = 100f + this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff);
            }
            this.fishes[this.fishesCounter].realZ = (float)this.fishesCounter;
            this.fishes[this.fishesCounter].frameRate = 60f;
            // Here the timing uses 58 frames at 60 per second; the timers below are 0, 29/60 and
            // 58/60.
            this.fishes[this.fishesCounter].maxDt = 58f / this.fishes[this.fishesCounter].frameRate;
            this.fishes[this.fishesCounter].dt = 0f;
            this.fishes[this.fishesCounter].realSizeX = this.fishesSizes[this.fishesCounter].x * scale;
            this.fishes[this.fishesCounter].realSizeY = this.fishesSizes[this.fishesCounter].y * scale;
            this.fishes[this.fishesCounter].alpha = alphaValue;
            this.fishesAlphas[this.fishesCounter] = this.fishes[this.fishesCounter].alpha;
            this.fishes[this.fishesCounter].currentAnimation = 0;
            this.timers[0][this.fishesCounter][0] = 0f;
            this.timers[1][this.fishesCounter][0] = 29f / this.fishes[this.fishesCounter].frameRate;
            this.timers[2][this.fishesCounter][0] = 58f / this.fishes[this.fishesCounter].frameRate;
            this.animY[this.fishesCounter][0] = startY;
            this.animVX[this.fishesCounter][0] = speedX;
            this.animVY[this.fishesCounter][0] = speedY;
            this.dXS[0][this.fishesCounter][0] = 0f;
            this.dYS[0][this.fishesCounter][0] = 0f;
            this.dXS[1][this.fishesCounter][0] = 0f;
            this.dYS[1][this.fishesCounter][0] = 0f;
            this.dXS[2][this.fishesCounter][0] = 0f;
            this.dYS[2][this.fishesCounter][0] = 0f;
            this.scaleXS[0][this.fishesCounter][0] = 1f;
            this.scaleYS[0][this.fishesCounter][0] = 1f;
            // For the OFish only entry 1 differs, with an x scale of 1.1; all offsets and angles
            // are 0.
            this.scaleXS[1][this.fishesCounter][0] = 1.1f;
            this.scaleYS[1][this.fishesCounter][0] = 1f;
            this.scaleXS[2][this.fishesCounter][0] = 1f;
            this.scaleYS[2][this.fishesCounter][0] = 1f;
            this.angleS[0][this.fishesCounter][0] = 0f;
            this.angleS[1][this.fishesCounter][0] = 0f;
            this.angleS[2][this.fishesCounter][0] = 0f;
        }
    }

    /// <summary>
    /// Recycles one fish slot as a jellyfish, using the same free-slot search as CreateOFish. It
    /// rewrites the slot with the same random scale, speed and three-entry values that CreateFishes
    /// uses, plus a fixed 52 by 60 base size. Unlike the side-entering kinds, it does not read or
    /// update prevQuaters.
    /// </summary>
    private void CreateJellyFish()
    {
        int freeCount = 0;
        int[] freeSlots = new int[1];
        for (int i = 0; i < 5; i++)
        {
            int index = this.fishesCounter + i;
            if (index >= 5)
            {
                index -= 5;
            }
            if (this.animX[index][this.fishes[index].currentAnimation] < -this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff) - 200f || this.animX[index][this.fishes[index].currentAnimation] > this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff) + 200f || this.animY[index][this.fishes[index].currentAnimation] < -this.fishDestroyLineY || this.animY[index][this.fishes[index].currentAnimation] > this.fishDestroyLineY)
            {
                freeSlots[freeCount] = index;
                freeCount++;
                if (freeCount >= 1)
                {
                    break;
                }
            }
        }
        if (freeCount >= 1)
        {
            float startX;
            float scale = UnityEngine.Random.Range(this.minFishScale, this.maxFishScale);
            float alphaValue = scale * scale;
            int depthOffset = 1000 - Mathf.RoundToInt(1000f * alphaValue);
            // Start x is anywhere from -500 to 500, independent of W; the coin flip below picks
            // entry from the bottom or the top.
            startX = UnityEngine.Random.Range(-500f, 500f);
            float speedX = UnityEngine.Random.Range(this.minFishYSpeed, this.maxFishYSpeed);
            speedX *= 2f * Mathf.Sqrt(scale);
            float speedY = UnityEngine.Random.Range(this.minFishSpeed, this.maxFishSpeed * 0.5f);
            speedY *= Mathf.Sqrt(scale);
            this.fishesCounter = freeSlots[0];
            this.fishesAccelerationTimer[this.fishesCounter] = 0f;
            this.fishes[this.fishesCounter].frameName = "jellyFish";
            this.animRealScale[this.fishesCounter][0] = scale;
            this.fishes[this.fishesCounter].depth = -700 + depthOffset;
            this.fishes[this.fishesCounter].realZ = (float)this.fishesCounter;
            this.fishesSizes[this.fishesCounter] = new Vector2(52f, 60f);
            this.fishes[this.fishesCounter].size = this.fishesSizes[this.fishesCounter];
            this.fishes[this.fishesCounter].frameRate = 60f;
            this.fishes[this.fishesCounter].maxDt = 88f / this.fishes[this.fishesCounter].frameRate;
            this.fishes[this.fishesCounter].dt = 0f;
            this.fishes[this.fishesCounter].realSizeX = this.fishesSizes[this.fishesCounter].x * scale;
            this.fishes[this.fishesCounter].realSizeY = this.fishesSizes[this.fishesCounter].y * scale;
            this.fishes[this.fishesCounter].alpha = alphaValue;
            this.fishesAlphas[this.fishesCounter] = this.fishes[this.fishesCounter].alpha;
            this.fishes[this.fishesCounter].currentAnimation = 0;
            this.timers[0][this.fishesCounter][0] = 0f;
            this.timers[1][this.fishesCounter][0] = 44f / this.fishes[this.fishesCounter].frameRate;
            this.timers[2][this.fishesCounter][0] = 88f / this.fishes[this.fishesCounter].frameRate;
            this.animX[this.fishesCounter][0] = startX;
            this.animVX[this.fishesCounter][0] = speedX;
            // Here animY and fishesPositions both start 100 units beyond the half-height edge,
            // with animVY pointing back toward the screen.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                this.animVY[this.fishesCounter][0] = speedY;
                this.animY[this.fishesCounter][0] = -this.screenHeight / (2f * this.padTouchKoeff) - 100f;
                this.fishesPositions[this.fishesCounter] = new Vector2(startX, -this.screenHeight / (2f * this.padTouchKoeff) - 100f);
                this.fishes[this.fishesCounter].position = this.fishesPositions[this.fishesCounter];
            }
            else
            {
                this.animVY[this.fishesCounter][0] = -speedY;
                this.animY[this.fishesCounter][0] = this.screenHeight / (2f * this.padTouchKoeff) + 100f;
                this.fishesPositions[this.fishesCounter] = new Vector2(startX, this.screenHeight / (2f * this.padTouchKoeff) + 100f);
                this.fishes[this.fishesCounter].position = this.fishesPositions[this.fishesCounter];
            }
            this.dXS[0][this.fishesCounter][0] = 0f;
            this.dYS[0][this.fishesCounter][0] = 0f;
            this.dXS[1][this.fishesCounter][0] = 0f;
            this.dYS[1][this.fishesCounter][0] = 5f;
            this.dXS[2][this.fishesCounter][0] = 0f;
            this.dYS[2][this.fishesCounter][0] = 0f;
            this.scaleXS[0][this.fishesCounter][0] = 1f;
            this.scaleYS[0][this.fishesCounter][0] = 1f;
            this.scaleXS[1][this.fishesCounter][0] = 1f;
            this.scaleYS[1][this.fishesCounter][0] = 0.9f;
            this.scaleXS[2][this.fishesCounter][0] = 1f;
            this.scaleYS[2][this.fishesCounter][0] = 1f;
            this.angleS[0][this.fishesCounter][0] = 0f;
            this.angleS[1][this.fishesCounter][0] = 0f;
            this.angleS[2][this.fishesCounter][0] = 0f;
        }
    }

    /// <summary>
    /// Recycles one slot as a whale, following CreateOFish step for step but with a 180 by 106 base
    /// size, a start 200 units past the side edge, and 138-frame timing.
    /// </summary>
    private void CreateWhale()
    {
        int freeCount = 0;
        int[] freeSlots = new int[1];
        for (int i = 0; i < 5; i++)
        {
            int index = this.fishesCounter + i;
            if (index >= 5)
            {
                index -= 5;
            }
            if (this.animX[index][this.fishes[index].currentAnimation] < -this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff) - 200f || this.animX[index][this.fishes[index].currentAnimation] > this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff) + 200f || this.animY[index][this.fishes[index].currentAnimation] < -this.fishDestroyLineY || this.animY[index][this.fishes[index].currentAnimation] > this.fishDestroyLineY)
            {
                freeSlots[freeCount] = index;
                freeCount++;
                if (freeCount >= 1)
                {
                    break;
                }
            }
        }
        if (freeCount >= 1)
        {
            bool flip;
            float startY;
            float scale = UnityEngine.Random.Range(this.minFishScale, this.maxFishScale);
            float alphaValue = scale * scale;
            int depthOffset = 1000 - Mathf.RoundToInt(1000f * alphaValue);
            int quarter = 0;
            bool repeated = true;
            while (repeated)
            {
                // prevQuaters is shared with CreateOFish, so whales and OFish together avoid the
                // last four bands used by either.
                quarter = UnityEngine.Random.Range(0, this.maxQuaters);
                repeated = false;
                for (int j = 0; j < 4; j++)
                {
                    if (this.prevQuaters[j] == quarter)
                    {
                        repeated = true;
                    }
                }
            }
            for (int k = 0; k < 3; k++)
            {
                this.prevQuaters[k] = this.prevQuaters[k + 1];
            }
            this.prevQuaters[3] = quarter;
            if (quarter <= this.maxQuaters / 2 - 1)
            {
                startY = UnityEngine.Random.Range(-this.screenHeight / (2f * this.padTouchKoeff) + (float)quarter * this.screenHeight / (4f * this.padTouchKoeff), -this.screenHeight / (2f * this.padTouchKoeff) + (float)(quarter + 1) * this.screenHeight / (4f * this.padTouchKoeff));
                flip = false;
            }
            else
            {
                startY = UnityEngine.Random.Range(-this.screenHeight / (2f * this.padTouchKoeff) + (float)(quarter - this.maxQuaters / 2) * this.screenHeight / (4f * this.padTouchKoeff), -this.screenHeight / (2f * this.padTouchKoeff) + (float)(quarter - this.maxQuaters / 2 + 1) * this.screenHeight / (4f * this.padTouchKoeff));
                flip = true;
            }
            float speedY = UnityEngine.Random.Range(this.minFishYSpeed, this.maxFishYSpeed);
            speedY *= Mathf.Sqrt(scale);
            if (startY > 0f)
            {
                if (speedY > 0f)
                {
                    speedY *= -1f;
                }
            }
            else if (speedY < 0f)
            {
                speedY *= -1f;
            }
            float speedX = UnityEngine.Random.Range(this.minFishSpeed, this.maxFishSpeed);
            speedX *= Mathf.Sqrt(scale);
            this.fishesCounter = freeSlots[0];
            this.fishesAccelerationTimer[this.fishesCounter] = 0f;
            this.fishes[this.fishesCounter].frameName = "newWhale";
            this.animRealScale[this.fishesCounter][0] = scale;
            this.fishes[this.fishesCounter].depth = -700 + depthOffset;
            this.fishes[this.fishesCounter].flipHorizontal = flip;
            this.fishesSizes[this.fishesCounter] = new Vector2(180f, 106f);
            this.fishes[this.fishesCounter].size = this.fishesSizes[this.fishesCounter];
            if (!flip)
            {
                // Starting 200 units out puts animX exactly on the ±(W/2 + 200) limit. The free
                // check uses strict comparisons, so the whale does not count as free on x at
                // spawn.
                this.fishesPositions[this.fishesCounter] = new Vector2(-200f - this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff), startY);
                this.fishes[this.fishesCounter].position = this.fishesPositions[this.fishesCounter];
                this.animX[this.fishesCounter][0] = -200f - this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff);
            }
            else
            {
                this.fishesPositions[this.fishesCounter] = new Vector2(200f + this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff), startY);
                this.fishes[this.fishesCounter].position = this.fishesPositions[this.fishesCounter];
                this.animX[this.fishesCounter][0] = 200f + this.ConvertVisibleScreenWidth() / (2f * this.padTouchKoeff);
            }
            this.fishes[this.fishesCounter].realZ = (float)this.fishesCounter;
            this.fishes[this.fishesCounter].frameRate = 60f;
            // 138/60 is 2.3, and the middle timer is half of that, 69/60 = 1.15.
            this.fishes[this.fishesCounter].maxDt = 138f / this.fishes[this.fishesCounter].frameRate;
            this.fishes[this.fishesCounter].dt = 0f;
            this.fishes[this.fishesCounter].realSizeX = this.fishesSizes[this.fishesCounter].x * scale;
            this.fishes[this.fishesCounter].realSizeY = this.fishesSizes[this.fishesCounter].y * scale;
            this.fishes[this.fishesCounter].alpha = alphaValue;
            this.fishesAlphas[this.fishesCounter] = this.fishes[this.fishesCounter].alpha;
            this.fishes[this.fishesCounter].currentAnimation = 0;
            this.timers[0][this.fishesCounter][0] = 0f;
            this.timers[1][this.fishesCounter][0] = 69f / this.fishes[this.fishesCounter].frameRate;
            this.timers[2][this.fishesCounter][0] = 138f / this.fishes[this.fishesCounter].frameRate;
            this.animY[this.fishesCounter][0] = startY;
            this.animVX[this.fishesCounter][0] = speedX;
            this.animVY[this.fishesCounter][0] = speedY;
            this.dXS[0][this.fishesCounter][0] = 0f;
            this.dYS[0][this.fishesCounter][0] = 0f;
            this.dXS[1][this.fishesCounter][0] = 0f;
            this.dYS[1][this.fishesCounter][0] = 0f;
            this.dXS[2][this.fishesCounter][0] = 0f;
            this.dYS[2][this.fishesCounter][0] = 0f;
            this.scaleXS[0][this.fishesCounter][0] = 1f;
            this.scaleYS[0][this.fishesCounter][0] = 1f;
            // As for the OFish, only entry 1 changes, stretching x to 1.1.
            this.scaleXS[1][this.fishesCounter][0] = 1.1f;
            this.scaleYS[1][this.fishesCounter][0] = 1f;
            this.scaleXS[2][this.fishesCounter][0] = 1f;
            this.scaleYS[2][this.fishesCounter][0] = 1f;
            this.angleS[0][this.fishesCounter][0] = 0f;
            this.angleS[1][this.fishesCounter][0] = 0f;
            this.angleS[2][this.fishesCounter][0] = 0f;
        }
    }
}
