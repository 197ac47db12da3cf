/*
 * Spawns swimming fish into reusable slots of the scene's parallel per-fish arrays and advances
 * them for a head start when the scene starts. Each spawner first looks for a slot whose fish has
 * left the visible area, then picks a scale, a vertical band and a direction. It writes start
 * position, speeds and a three-key animation (timers, offsets, scales, angles) into that slot.
 * CreateFish picks a spawner at random, and PreGenerateFishes calls it on a simulated clock. The
 * per-fish step then interpolates each fish's keys to set its drawn position and size.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class FarmScene : MonoBehaviour
{
	/// <summary>
	/// Spawns a light fish in a reused slot; nothing changes if no free slot is found.
	/// </summary>
	private void CreateLightFish()
	{
		// Scans slots starting at fishesCounter and records the first whose current animation
		// position lies beyond half the visible width plus 200, or beyond ±fishDestroyLineY;
		// freeSlots holds one entry, so the scan stops at the first hit.
		int _numberOldFish = 0;
		int[] freeSlots = new int[1];
		for (int i = 0; i < 0; i++)
		{
			int index = fishesCounter + i;
			if (animX[index][fishes[index].currentAnimation] < -ConvertVisibleScreenWidth() / (2f * padTouchKoeff) - 200f || animX[index][fishes[index].currentAnimation] > ConvertVisibleScreenWidth() / (2f * padTouchKoeff) + 200f || animY[index][fishes[index].currentAnimation] < -fishDestroyLineY || animY[index][fishes[index].currentAnimation] > fishDestroyLineY)
			{
				freeSlots[_numberOldFish] = index;
				_numberOldFish++;
				if (_numberOldFish >= 1)
				{
					break;
				}
			}
		}
		// Returning here before any random draw leaves prevQuaters and fishesCounter untouched.
		if (_numberOldFish < 1)
		{
			return;
		}
		bool flipped;
		// Alpha is the square of the scale and depth falls as alpha grows; for example scale 0.8
		// gives alpha 0.64, depthOffset 360 and depth -340.
		var fscale = UnityEngine.Random.Range(minFishScale, maxFishScale);
		float alpha = fscale * fscale;
		int depthOffset = 1000 - Mathf.RoundToInt(1000f * alpha);
		float startY;
		int quater = 0;
		// Redraws the band until it is none of the last four stored in prevQuaters, so the loop
		// only ends if maxQuaters offers a value outside that history.
		bool repeated = true;
		while (repeated)
		{
			quater = UnityEngine.Random.Range(0, maxQuaters);
			repeated = false;
			for (int j = 0; j < 4; j++)
			{
				if (prevQuaters[j] == quater)
				{
					repeated = true;
				}
			}
		}
		// Shifts the four-entry history left and appends the new band, dropping the oldest.
		for (int fishsIndex = 0; fishsIndex < 3; fishsIndex++)
		{
			prevQuaters[fishsIndex] = prevQuaters[fishsIndex + 1];
		}
		prevQuaters[3] = quater;
		// Lower half of the band indices spawns on the left moving right; the upper half reuses
		// the same bands but spawns flipped on the right. For example, with maxQuaters 8 and
		// quater 5, the band is 1 and startY lies between -H/2 + H/4 and -H/2 + H/2, where H is
		// screenHeight / padTouchKoeff.
		if (quater <= maxQuaters / 2 - 1)
		{
			startY = UnityEngine.Random.Range(-screenHeight / (2f * padTouchKoeff) + (float)quater * screenHeight / (4f * padTouchKoeff), -screenHeight / (2f * padTouchKoeff) + (float)(quater + 1) * screenHeight / (4f * padTouchKoeff));
			flipped = false;
		}
		else
		{
			startY = UnityEngine.Random.Range(-screenHeight / (2f * padTouchKoeff) + (float)(quater - maxQuaters / 2) * screenHeight / (4f * padTouchKoeff), -screenHeight / (2f * padTouchKoeff) + (float)(quater - maxQuaters / 2 + 1) * screenHeight / (4f * padTouchKoeff));
			flipped = true;
		}
		// Speeds grow with the square root of the scale, and the vertical speed's sign is forced
		// toward y = 0 so fish above center drift down and those below drift up.
		float ySpeed = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
		ySpeed *= Mathf.Sqrt(fscale);
		if (startY > 0f)
		{
			if (ySpeed > 0f)
			{
				ySpeed *= -1f;
			}
		}
		else if (ySpeed < 0f)
		{
			ySpeed *= -1f;
		}
		float xSpeed = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
		xSpeed *= Mathf.Sqrt(fscale);
		// From here the chosen slot is overwritten, and fishesCounter points at it so the next
		// scan starts there.
		fishesCounter = freeSlots[0];
		fishesAccelerationTimer[fishesCounter] = 0f;
		fishes[fishesCounter].frameName = "newLightFish";
		animRealScale[fishesCounter][0] = fscale;
		fishes[fishesCounter].depth = -700 + depthOffset;
		fishes[fishesCounter].flipHorizontal = flipped;
		fishesSizes[fishesCounter] = new Vector2(88f, 100f);
		fishes[fishesCounter].size = fishesSizes[fishesCounter];
		if (!flipped)
		{
			// Starts 100 units beyond the visible edge on the side the fish swims from, so it
			// enters off screen.
			fishesPositions[fishesCounter] = new Vector2(-100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff), startY);
			fishes[fishesCounter].position = fishesPositions[fishesCounter];
			animX[fishesCounter][0] = -100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
		}
		else
		{
			fishesPositions[fishesCounter] = new Vector2(100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff), startY);
			fishes[fishesCounter].position = fishesPositions[fishesCounter];
			animX[fishesCounter][0] = 100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
		}
		// realZ takes the slot index.
		fishes[fishesCounter].realZ = fishesCounter;
		fishes[fishesCounter].frameRate = 60f;
		// maxDt equals the last key time, so the per-fish step wraps dt at the final key and the
		// key search always stops by key 2.
		fishes[fishesCounter].maxDt = 58f / fishes[fishesCounter].frameRate;
		fishes[fishesCounter].dt = 0f;
		fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * fscale;
		fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * fscale;
		fishes[fishesCounter].alpha = alpha;
		fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
		fishes[fishesCounter].currentAnimation = 0;
		// Three keys at 0, 29/60 and 58/60 seconds; the middle key stretches width by 1.1 and the
		// first and last match, so the cycle loops without a jump.
		timers[0][fishesCounter][0] = 0f;
		timers[1][fishesCounter][0] = 29f / fishes[fishesCounter].frameRate;
		timers[2][fishesCounter][0] = 58f / fishes[fishesCounter].frameRate;
		animY[fishesCounter][0] = startY;
		animVX[fishesCounter][0] = xSpeed;
		animVY[fishesCounter][0] = ySpeed;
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

	/// <summary>
	/// Spawns a YB fish with the same slot search, band choice and speed rules as CreateLightFish,
	/// differing in sprite, size and animation timing.
	/// </summary>
	private void CreateYBFish()
	{
		int _numberOldFish = 0;
		int[] freeSlots = new int[1];
		for (int i = 0; i < 0; i++)
		{
			int index = fishesCounter + i;
			if (animX[index][fishes[index].currentAnimation] < -ConvertVisibleScreenWidth() / (2f * padTouchKoeff) - 200f || animX[index][fishes[index].currentAnimation] > ConvertVisibleScreenWidth() / (2f * padTouchKoeff) + 200f || animY[index][fishes[index].currentAnimation] < -fishDestroyLineY || animY[index][fishes[index].currentAnimation] > fishDestroyLineY)
			{
				freeSlots[_numberOldFish] = index;
				_numberOldFish++;
				if (_numberOldFish >= 1)
				{
					break;
				}
			}
		}
		if (_numberOldFish < 1)
		{
			return;
		}
		bool flipped;
		var fscale = UnityEngine.Random.Range(minFishScale, maxFishScale);
		float alpha = fscale * fscale;
		int depthOffset = 1000 - Mathf.RoundToInt(1000f * alpha);
		float startY;
		int quater = 0;
		bool repeated = true;
		while (repeated)
		{
			quater = UnityEngine.Random.Range(0, maxQuaters);
			repeated = false;
			for (int j = 0; j < 4; j++)
			{
				if (prevQuaters[j] == quater)
				{
					repeated = true;
				}
			}
		}
		for (int fishsIndex = 0; fishsIndex < 3; fishsIndex++)
		{
			prevQuaters[fishsIndex] = prevQuaters[fishsIndex + 1];
		}
		prevQuaters[3] = quater;
		if (quater <= maxQuaters / 2 - 1)
		{
			startY = UnityEngine.Random.Range(-screenHeight / (2f * padTouchKoeff) + (float)quater * screenHeight / (4f * padTouchKoeff), -screenHeight / (2f * padTouchKoeff) + (float)(quater + 1) * screenHeight / (4f * padTouchKoeff));
			flipped = false;
		}
		else
		{
			startY = UnityEngine.Random.Range(-screenHeight / (2f * padTouchKoeff) + (float)(quater - maxQuaters / 2) * screenHeight / (4f * padTouchKoeff), -screenHeight / (2f * padTouchKoeff) + (float)(quater - maxQuaters / 2 + 1) * screenHeight / (4f * padTouchKoeff));
			flipped = true;
		}
		float ySpeed = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
		ySpeed *= Mathf.Sqrt(fscale);
		if (startY > 0f)
		{
			if (ySpeed > 0f)
			{
				ySpeed *= -1f;
			}
		}
		else if (ySpeed < 0f)
		{
			ySpeed *= -1f;
		}
		float xSpeed = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
		xSpeed *= Mathf.Sqrt(fscale);
		// Overwrites the found slot and moves fishesCounter to it.
		fishesCounter = freeSlots[0];
		fishesAccelerationTimer[fishesCounter] = 0f;
		fishes[fishesCounter].frameName = "newYBFish";
		animRealScale[fishesCounter][0] = fscale;
		fishes[fishesCounter].depth = -700 + depthOffset;
		fishes[fishesCounter].flipHorizontal = flipped;
		fishesSizes[fishesCounter] = new Vector2(92f, 80f);
		fishes[fishesCounter].size = fishesSizes[fishesCounter];
		if (!flipped)
		{
			fishesPositions[fishesCounter] = new Vector2(-100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff), startY);
			fishes[fishesCounter].position = fishesPositions[fishesCounter];
			animX[fishesCounter][0] = -100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
		}
		else
		{
			fishesPositions[fishesCounter] = new Vector2(100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff), startY);
			fishes[fishesCounter].position = fishesPositions[fishesCounter];
			animX[fishesCounter][0] = 100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
		}
		fishes[fishesCounter].realZ = fishesCounter;
		fishes[fishesCounter].frameRate = 60f;
		// A shorter 28-frame cycle; the middle key at 14/60 seconds again widens the sprite by
		// 1.1.
		fishes[fishesCounter].maxDt = 28f / fishes[fishesCounter].frameRate;
		fishes[fishesCounter].dt = 0f;
		fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * fscale;
		fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * fscale;
		fishes[fishesCounter].alpha = alpha;
		fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
		fishes[fishesCounter].currentAnimation = 0;
		timers[0][fishesCounter][0] = 0f;
		timers[1][fishesCounter][0] = 14f / fishes[fishesCounter].frameRate;
		timers[2][fishesCounter][0] = 28f / fishes[fishesCounter].frameRate;
		animY[fishesCounter][0] = startY;
		animVX[fishesCounter][0] = xSpeed;
		animVY[fishesCounter][0] = ySpeed;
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

	/// <summary>
	/// Spawns a shark with the shared slot, band and speed logic but a larger base size and its own
	/// animation keys.
	/// </summary>
	private void CreateShark()
	{
		int _numberOldFish = 0;
		int[] freeSlots = new int[1];
		for (int i = 0; i < 0; i++)
		{
			int index = fishesCounter + i;
			if (animX[index][fishes[index].currentAnimation] < -ConvertVisibleScreenWidth() / (2f * padTouchKoeff) - 200f || animX[index][fishes[index].currentAnimation] > ConvertVisibleScreenWidth() / (2f * padTouchKoeff) + 200f || animY[index][fishes[index].currentAnimation] < -fishDestroyLineY || animY[index][fishes[index].currentAnimation] > fishDestroyLineY)
			{
				freeSlots[_numberOldFish] = index;
				_numberOldFish++;
				if (_numberOldFish >= 1)
				{
					break;
				}
			}
		}
		if (_numberOldFish < 1)
		{
			return;
		}
		bool flipped;
		var fscale = UnityEngine.Random.Range(minFishScale, maxFishScale);
		float alpha = fscale * fscale;
		int depthOffset = 1000 - Mathf.RoundToInt(1000f * alpha);
		float startY;
		int quater = 0;
		bool repeated = true;
		while (repeated)
		{
			quater = UnityEngine.Random.Range(0, maxQuaters);
			repeated = false;
			for (int j = 0; j < 4; j++)
			{
				if (prevQuaters[j] == quater)
				{
					repeated = true;
				}
			}
		}
		for (int fishsIndex = 0; fishsIndex < 3; fishsIndex++)
		{
			prevQuaters[fishsIndex] = prevQuaters[fishsIndex + 1];
		}
		prevQuaters[3] = quater;
		if (quater <= maxQuaters / 2 - 1)
		{
			startY = UnityEngine.Random.Range(-screenHeight / (2f * padTouchKoeff) + (float)quater * screenHeight / (4f * padTouchKoeff), -screenHeight / (2f * padTouchKoeff) + (float)(quater + 1) * screenHeight / (4f * padTouchKoeff));
			flipped = false;
		}
		else
		{
			startY = UnityEngine.Random.Range(-screenHeight / (2f * padTouchKoeff) + (float)(quater - maxQuaters / 2) * screenHeight / (4f * padTouchKoeff), -screenHeight / (2f * padTouchKoeff) + (float)(quater - maxQuaters / 2 + 1) * screenHeight / (4f * padTouchKoeff));
			flipped = true;
		}
		float ySpeed = UnityEngine.Random.Range(minFishYSpeed, maxFishYSpeed);
		ySpeed *= Mathf.Sqrt(fscale);
		if (startY > 0f)
		{
			if (ySpeed > 0f)
			{
				ySpeed *= -1f;
			}
		}
		else if (ySpeed < 0f)
		{
			ySpeed *= -1f;
		}
		float xSpeed = UnityEngine.Random.Range(minFishSpeed, maxFishSpeed);
		xSpeed *= Mathf.Sqrt(fscale);
		// Overwrites the found slot and moves fishesCounter to it.
		fishesCounter = freeSlots[0];
		fishesAccelerationTimer[fishesCounter] = 0f;
		fishes[fishesCounter].frameName = "newShark";
		animRealScale[fishesCounter][0] = fscale;
		fishes[fishesCounter].depth = -700 + depthOffset;
		fishes[fishesCounter].flipHorizontal = flipped;
		fishesSizes[fishesCounter] = new Vector2(222f, 148f);
		fishes[fishesCounter].size = fishesSizes[fishesCounter];
		if (!flipped)
		{
			fishesPositions[fishesCounter] = new Vector2(-100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff), startY);
			fishes[fishesCounter].position = fishesPositions[fishesCounter];
			animX[fishesCounter][0] = -100f - ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
		}
		else
		{
			fishesPositions[fishesCounter] = new Vector2(100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff), startY);
			fishes[fishesCounter].position = fishesPositions[fishesCounter];
			animX[fishesCounter][0] = 100f + ConvertVisibleScreenWidth() / (2f * padTouchKoeff);
		}
		fishes[fishesCounter].realZ = fishesCounter;
		fishes[fishesCounter].frameRate = 60f;
		// A 60-frame cycle with keys at 0, 0.5 and 1 second.
		fishes[fishesCounter].maxDt = 60f / fishes[fishesCounter].frameRate;
		fishes[fishesCounter].dt = 0f;
		fishes[fishesCounter].realSizeX = fishesSizes[fishesCounter].x * fscale;
		fishes[fishesCounter].realSizeY = fishesSizes[fishesCounter].y * fscale;
		fishes[fishesCounter].alpha = alpha;
		fishesAlphas[fishesCounter] = fishes[fishesCounter].alpha;
		fishes[fishesCounter].currentAnimation = 0;
		timers[0][fishesCounter][0] = 0f;
		timers[1][fishesCounter][0] = 30f / fishes[fishesCounter].frameRate;
		timers[2][fishesCounter][0] = 60f / fishes[fishesCounter].frameRate;
		animY[fishesCounter][0] = startY;
		animVX[fishesCounter][0] = xSpeed;
		animVY[fishesCounter][0] = ySpeed;
		dXS[0][fishesCounter][0] = 0f;
		dYS[0][fishesCounter][0] = 0f;
		// At the middle key the sprite shifts -5 in x, scaled by animRealScale and mirrored for
		// flipped fish in the per-fish step, while its width narrows.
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

	// Generates a random pick between shark whale jellyfish and lightfish.
	private void CreateFish()
	{
		// The draw is in [0, buildingMallUnlockFishes), so the ranges 0–5, 6–19, 20 up to
		// buildingBeautyShopUnlockFishes, and the rest up to buildingMallUnlockFishes pick the
		// spawner; a range whose upper bound is below its start is never chosen.
		int newFishType = UnityEngine.Random.Range(0, buildingMallUnlockFishes);
		if (newFishType < 6)
		{
			CreateWhale();
		} else if (newFishType < 20)
		{
			CreateShark();
		} else if (newFishType < buildingBeautyShopUnlockFishes)
		{
			CreateLightFish();
		} else if (newFishType < buildingMallUnlockFishes)
		{
			CreateJellyFish();
		}
	}

	/// <summary>
	/// Runs five simulated steps of 4 seconds each on the spawn clock, spawning whenever it reaches
	/// zero, then resetting it to a random interval.
	/// </summary>
	private void PreGenerateFishes()
	{
		for (int i = 0; i < 5; i++)
		{
			currentGenerationTime -= 4f;
			if (currentGenerationTime <= 0f)
			{
				CreateFish();
				currentGenerationTime = UnityEngine.Random.Range(minGenerationTime, maxGenerationTime);
			}
			// Per-fish step: moves the fish by twice its velocity, with x reversed for flipped
			// fish, advances its animation clock by 0.02 and wraps it into the cycle.
			for (int j = 0; j < 0; j++)
			{
				int currentAnimation = fishes[j].currentAnimation;
				if (fishes[j].flipHorizontal)
				{
					animX[j][currentAnimation] = animX[j][currentAnimation] - animVX[j][currentAnimation] * 2f;
					animY[j][currentAnimation] = animY[j][currentAnimation] + animVY[j][currentAnimation] * 2f;
				}
				else
				{
					animX[j][currentAnimation] = animX[j][currentAnimation] + animVX[j][currentAnimation] * 2f;
					animY[j][currentAnimation] = animY[j][currentAnimation] + animVY[j][currentAnimation] * 2f;
				}
				fishes[j].dt += 0.02f;
				// Subtracting maxDt repeatedly keeps dt in (0, maxDt] even after a large jump.
				while (fishes[j].dt > fishes[j].maxDt)
				{
					fishes[j].dt -= fishes[j].maxDt;
				}
				// Finds the first key whose time is at or after dt. At dt 0 the first key matches
				// with keyIndex -1, clamped to 0. For the light fish at dt 0.6, keys 0 and 0.483
				// fail and key 0.967 matches, giving keyIndex 1.
				int keyIndex = -1;
				bool found = false;
				while (!found)
				{
					if (timers[keyIndex + 1][j][currentAnimation] >= fishes[j].dt)
					{
						found = true;
					}
					else
					{
						keyIndex++;
					}
				}
				if (keyIndex == -1)
				{
					keyIndex = 0;
				}
				// Linear interpolation between keyIndex and the next key; in the light fish
				// example, segmentTime 0.117 over length 0.483 gives scaleX about 1.1 - 0.1 ×
				// 0.242 ≈ 1.076.
				float segmentLength = timers[keyIndex + 1][j][currentAnimation] - timers[keyIndex][j][currentAnimation];
				float segmentTime = fishes[j].dt - timers[keyIndex][j][currentAnimation];
				animDX[j][currentAnimation] = dXS[keyIndex][j][currentAnimation] + (dXS[keyIndex + 1][j][currentAnimation] - dXS[keyIndex][j][currentAnimation]) * segmentTime / segmentLength;
				animDY[j][currentAnimation] = dYS[keyIndex][j][currentAnimation] + (dYS[keyIndex + 1][j][currentAnimation] - dYS[keyIndex][j][currentAnimation]) * segmentTime / segmentLength;
				animScaleX[j][currentAnimation] = scaleXS[keyIndex][j][currentAnimation] + (scaleXS[keyIndex + 1][j][currentAnimation] - scaleXS[keyIndex][j][currentAnimation]) * segmentTime / segmentLength;
				animScaleY[j][currentAnimation] = scaleYS[keyIndex][j][currentAnimation] + (scaleYS[keyIndex + 1][j][currentAnimation] - scaleYS[keyIndex][j][currentAnimation]) * segmentTime / segmentLength;
				// Offsets are scaled by the fish's real scale, and the x offset is mirrored for
				// flipped fish; size is the interpolated scale times the real size set at spawn.
				if (fishes[j].flipHorizontal)
				{
					fishesPositions[j] = new Vector2(animX[j][currentAnimation] - animDX[j][currentAnimation] * animRealScale[j][currentAnimation], animY[j][currentAnimation] + animDY[j][currentAnimation] * animRealScale[j][currentAnimation]);
					fishes[j].position = fishesPositions[j];
					fishesSizes[j] = new Vector2(animScaleX[j][currentAnimation] * fishes[j].realSizeX, animScaleY[j][currentAnimation] * fishes[j].realSizeY);
					fishes[j].size = fishesSizes[j];
				}
				else
				{
					fishesPositions[j] = new Vector2(animX[j][currentAnimation] + animDX[j][currentAnimation] * animRealScale[j][currentAnimation], animY[j][currentAnimation] + animDY[j][currentAnimation] * animRealScale[j][currentAnimation]);
					fishes[j].position = fishesPositions[j];
					fishesSizes[j] = new Vector2(animScaleX[j][currentAnimation] * fishes[j].realSizeX, animScaleY[j][currentAnimation] * fishes[j].realSizeY);
					fishes[j].size = fishesSizes[j];
				}
			}
		}
	}
}
