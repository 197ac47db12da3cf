/*
 * Creates and removes the free-swimming fish sprites in the farm scene, and redraws the visible
 * row of buildings along with the totals derived from them. Each free fish lives at one index
 * across a set of parallel lists: sprite, state, status sprite, speeds, destinations, final state,
 * type, animation origin and two direction flags. CreateFreeFish appends to every one of these
 * lists and RemoveFreeFish removes the same index from each, so a new list must be handled in both
 * places. RedrawBuildings maps eight reusable building sprites onto a scrolled window of the
 * building lists, then recomputes consumption, resource caps and the fish total fFishes.
 * CreateFreeFish refreshes fFishes with the same formula RedrawBuildings uses at its end.
 */
using UnityEngine;
using System;
using static GameLogicStart;


public partial class FarmScene : MonoBehaviour 
{

	/// <summary>
	/// Allocates five 20-by-10 jagged float tables. Every cell starts at 0 by the language default,
	/// so only the cells written below hold anything else. Rows 0 to 2 of columns 1 to 3 are then
	/// filled with one repeated pattern: timers 0, 0.5 and 1.0, offsets 0 and scales 1. Calling
	/// this again replaces all five tables and drops any values stored in them.
	/// </summary>
	void CreateFreeArrays()
	{
		// Each table is an array of 20 rows, and each row is allocated separately with 10 entries.
		// Indexing is therefore [row][column], with row below 20 and column below 10.
		freeTimers = new float[20][];
		for (int i = 0; i < 20; i++) freeTimers[i] = new float[10];
		freeDXS = new float[20][];
		for (int i = 0; i < 20; i++) freeDXS[i] = new float[10];
		freeDYS = new float[20][];
		for (int i = 0; i < 20; i++) freeDYS[i] = new float[10];
		freeScaleXS = new float[20][];
		for (int i = 0; i < 20; i++) freeScaleXS[i] = new float[10];
		freeScaleYS = new float[20][];
		for (int i = 0; i < 20; i++) freeScaleYS[i] = new float[10];

		// In column 1 only the timer changes across rows 0 to 2, rising 0, 0.5, 1.0. Both offsets
		// stay 0 and both scales stay 1.
		freeTimers[0][1] = 0.0f;
		freeTimers[1][1] = 0.5f;
		freeTimers[2][1] = 1.0f;
		freeDXS[0][1] = 0.0f;
		freeDYS[0][1] = 0.0f;
		freeDXS[1][1] = 0.0f;
		freeDYS[1][1] = 0.0f;
		freeDXS[2][1] = 0.0f;
		freeDYS[2][1] = 0.0f;
		freeScaleXS[0][1] = 1.0f;
		freeScaleYS[0][1] = 1.0f;
		freeScaleXS[1][1] = 1.0f;
		freeScaleYS[1][1] = 1.0f;
		freeScaleXS[2][1] = 1.0f;
		freeScaleYS[2][1] = 1.0f;

		// Column 2 gets exactly the same values as column 1.
		freeTimers[0][2] = 0.0f;
		freeTimers[1][2] = 0.5f;
		freeTimers[2][2] = 1.0f;
		freeDXS[0][2] = 0.0f;
		freeDYS[0][2] = 0.0f;
		freeDXS[1][2] = 0.0f;
		freeDYS[1][2] = 0.0f;
		freeDXS[2][2] = 0.0f;
		freeDYS[2][2] = 0.0f;
		freeScaleXS[0][2] = 1.0f;
		freeScaleYS[0][2] = 1.0f;
		freeScaleXS[1][2] = 1.0f;
		freeScaleYS[1][2] = 1.0f;
		freeScaleXS[2][2] = 1.0f;
		freeScaleYS[2][2] = 1.0f;

		// Column 3 repeats the pattern again. Columns 0 and 4 to 9, and rows 3 to 19 of every
		// column, keep the zero default, which includes zero scales.
		freeTimers[0][3] = 0.0f;
		freeTimers[1][3] = 0.5f;
		freeTimers[2][3] = 1.0f;
		freeDXS[0][3] = 0.0f;
		freeDYS[0][3] = 0.0f;
		freeDXS[1][3] = 0.0f;
		freeDYS[1][3] = 0.0f;
		freeDXS[2][3] = 0.0f;
		freeDYS[2][3] = 0.0f;
		freeScaleXS[0][3] = 1.0f;
		freeScaleYS[0][3] = 1.0f;
		freeScaleXS[1][3] = 1.0f;
		freeScaleYS[1][3] = 1.0f;
		freeScaleXS[2][3] = 1.0f;
		freeScaleYS[2][3] = 1.0f;
	}





	/// <summary>
	/// Returns a two-element pair whose components always add up to a random total z between 50 and
	/// 100. y is a percentage between 15 and freeFishesMaximumYPercent that sets the share of z
	/// given to element 1, and element 0 gets the rest. For example, z = 80 and y = 25 give 80 * 75
	/// / 100 = 60 and 80 * 25 / 100 = 20. Both values stay non-negative while
	/// freeFishesMaximumYPercent is at most 100.
	/// </summary>
	float[] GetNewFreeFishSpeed()
	{
		float[] res = new float[2];
		res[0] = 100.0f;
		res[1] = 50.0f;
		// UnityEngine.Random.Range with float arguments can return either bound, so z runs from 50
		// to 100 inclusive.
		float z = UnityEngine.Random.Range(50.0f,100.0f);
		float y = UnityEngine.Random.Range(15.0f,freeFishesMaximumYPercent);
		res[0] = z * (100.0f - y)/100.0f;
		res[1] = z * y/100.0f;
		return res;
	}


	/// <summary>
	/// Builds one free fish and appends all of its data at the same index in the parallel free-fish
	/// lists. That data is an animated sprite styled by state, a start position taken from the
	/// current menu or selection context, a companion status sprite, a random facing and vertical
	/// flag, and a random speed. type is only stored in freeFishesType, while state picks both the
	/// animation and the status frame. The new fish is the last entry, so its index is
	/// freeFishesList.Count - 1 after the call.
	/// </summary>
	void CreateFreeFish(int type, bool basePosition, int state)
	{
		OTAnimatingSprite freeFish = OT.CreateObject(OTObjectType.AnimatingSprite).GetComponent<OTAnimatingSprite>();
		freeFish._spriteContainer = SharkTextures;

        // State 0 uses the first animation with realZ 1. Every other state, including negative
        // values, shares animation2 with realZ 2.
        switch (state)
		{
		case 0:
			freeFish.animation = animation;
			freeFish.frameName = "tempFish0";
			freeFish.realZ = 1;
			break;
		default:
			freeFish.animation = animation2;
			freeFish.frameName = "sadFish0";
			freeFish.realZ = 2;
			break;
		}



		// Starting at a random frame keeps fish created together from animating in lockstep.
		freeFish.startAtRandomFrame = true;
		freeFish.playOnStart = true;
		freeFish.maxDt = 1.0f;

		// Width comes from tempFishSizeX while height is fixed at 80 units, so changing
		// tempFishSizeX alters the aspect ratio.
		freeFish.realSizeX = tempFishSizeX;

		freeFish.realSizeY = 80.0f;

		// Random.Range with ints excludes its upper bound, so the offset is -100 to 100 and depth
		// lands between -800 and -600. The status sprite later takes a depth one below this value.
		freeFish.depth = -700 + UnityEngine.Random.Range(-100, 101);


		// The start position is chosen in priority order. The first choice is a random spot in the
		// free area, then the building at superFreeFishIndex, then the fishRemnant sprite when
		// selectedUnusedFish is set. After those come the building at confirmationMenuIndex when
		// currentBuildingMenu is negative, and otherwise the building at currentBuildingMenu. The
		// building branches use that building's x and realBuildingPositionY, so the chosen index
		// must be valid in buildingPositionsX.
		if (basePosition)
		{
            // x is random between freeFishesRightBorder and the larger of freeFishesLeftBorder and
            // the first building's x plus 99.5. y is random between freeFishesBottomBorder and
            // 200.
            freeFish.position = new Vector2(UnityEngine.Random.Range(GetMaxValue(freeFishesLeftBorder, (buildingPositionsX[0] + 99.5f)), freeFishesRightBorder), UnityEngine.Random.Range(freeFishesBottomBorder, 200.0f));
		}
        else if (superFreeFishIndex != -1)
        {
            freeFish.position = new Vector2(buildingPositionsX[superFreeFishIndex], realBuildingPositionY);
        }
        else if (selectedUnusedFish != -1)
        {
            freeFish.position = new Vector2(fishRemnant.position.x, fishRemnant.position.y);
        }
        else if (currentBuildingMenu < 0)
        {
            freeFish.position = new Vector2(buildingPositionsX[confirmationMenuIndex], realBuildingPositionY);
        }
        else 
        { 
           freeFish.position = new Vector2(buildingPositionsX[currentBuildingMenu], realBuildingPositionY); 
        }



		freeFish.dt = 0.0f;

		// From here the fish is appended to every parallel list. RemoveFreeFish deletes the same
		// index from each of them, so a list appended here without a matching RemoveAt there would
		// fall out of alignment after the first removal.
		freeFishesList.Add(freeFish);
		freeFishesStatesList.Add(state);

		// Destination coordinates and the final state start at 0 for every new fish.
		freeFishesDestinationsX.Add(0.0f);
		freeFishesDestinationsY.Add(0.0f);
		freeFishesFinalStates.Add(0);


		// The status sprite is a separate plain sprite kept in freeFishesSpritesList at the fish's
		// index.
		OTSprite finalState = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		finalState._spriteContainer = SharkTextures;

		// This reads back the state just appended, which equals the state argument. State 0 gives
		// a hidden sleepState frame and state 1 a visible one. States 2 to 7 give a visible
		// resourcePlus frame, and any other value a hidden brick1 frame. Real size is copied from
		// the sprite size after the frame is set, so the frame's own dimensions apply, except in
		// the default branch, which forces 20 by 20 first.
		switch (freeFishesStatesList[freeFishesStatesList.Count - 1])
		{
		case 0:
			finalState.frameName = "sleepState";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = false;
			break;
		case 1:
			finalState.frameName = "sleepState";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		case 2:
			finalState.frameName = "resourcePlus";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		case 3:
			finalState.frameName = "resourcePlus";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		case 4:
			finalState.frameName = "resourcePlus";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		case 5:
			finalState.frameName = "resourcePlus";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		case 6:
			finalState.frameName = "resourcePlus";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		case 7:
			finalState.frameName = "resourcePlus";
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = true;
			break;
		default:
			finalState.frameName = "brick1";
			finalState.size = new Vector2(20f, 20f);
			finalState.realSizeX = finalState.size.x;
			finalState.realSizeY = finalState.size.y;
			finalState.gameObject.GetComponent<Renderer>().enabled = false;
			break;
		}



		// This uses the randomized fish depth from above, minus one, so the pair keeps a fixed
		// depth relation.
		finalState.depth = freeFish.depth - 1;


		// A coin flip (0 or 1 from the int Range) sets the facing. A result of 0 leaves the sprite
		// unflipped and records true in freeFishIsRight.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			freeFishIsRight.Add(true);
			freeFish.flipHorizontal = false;
		}
		else
		{
			freeFishIsRight.Add(false);
			freeFish.flipHorizontal = true;
		}

		// The status sprite goes 30 units above the fish and freeFishStateDX toward the side it
		// faces: right when unflipped, left when flipped. For example, a fish at (300, 100) facing
		// right with freeFishStateDX = 20 gets its status sprite at (320, 130).
		if (!freeFish.flipHorizontal)
		{
			finalState.position = new Vector2(freeFish.position.x + freeFishStateDX, freeFish.position.y + 30f);
		}
		else
		{
			finalState.position = new Vector2(freeFish.position.x - freeFishStateDX, freeFish.position.y + 30f);
		}
	



		freeFishesSpritesList.Add(finalState);


		// The pair from GetNewFreeFishSpeed replaces the array allocated on this line. Element 0
		// goes to freeFishesSpeedX and element 1 to freeFishesSpeedY.
		float[] AdditionalData = new float[2];
		AdditionalData = GetNewFreeFishSpeed();
		freeFishesSpeedX.Add(AdditionalData[0]);
		freeFishesSpeedY.Add(AdditionalData[1]);


		// Animation speed is the length of the velocity vector divided by 75. With speeds 60 and
		// 20 the length is sqrt(3600 + 400) ≈ 63.2, giving a speed of about 0.84.
		float len = 75f;
		freeFish.speed = Mathf.Sqrt(AdditionalData[0] * AdditionalData[0] + AdditionalData[1] * AdditionalData[1]) / len;



		// The spawn position is also recorded in freeAnimX and freeAnimY at this index.
		freeFishesType.Add(type);
		freeAnimX.Add(freeFish.position.x);
		freeAnimY.Add(freeFish.position.y);


		// A second, independent coin flip sets the vertical flag in freeFishIsDown.
		if (UnityEngine.Random.Range(0, 2) == 0)
		{
			freeFishIsDown.Add(true);
		}
		else
		{
			freeFishIsDown.Add(false);
		}


		// Sums the fish held in buildings, counting only buildings with a type above 0 among the
		// first maximumRealBuildings entries. buildingTypes and buildingCurrentFishes therefore
		// need at least that many entries.
		int k = 0;
		for (int i = 0; i < maximumRealBuildings; i++)
		{
			if (buildingTypes[i] > 0)
			{
                k += buildingCurrentFishes[i];
            }
		}


        // fFishes is the number of free fish, including the one just added, plus the fish inside
        // buildings.
        fFishes = freeFishesList.Count + k;



	}





	/// <summary>
	/// Deletes the free fish at index from every parallel list and destroys both of its
	/// GameObjects, the fish sprite and the status sprite. index must be valid for all of the
	/// lists. Afterwards every later fish sits one index lower, so a loop that removes while
	/// iterating should walk downward or adjust its counter. fFishes keeps its old value until
	/// CreateFreeFish or RedrawBuildings runs again.
	/// </summary>
	void RemoveFreeFish(int index)
	{
		// Removing an earlier fish shifts every later index down by one, so selectedFish is moved
		// down with them to keep pointing at the same fish; the removed fish is no longer selected.
		if ((selectedFish != -1) && (selectedFish > index))
		{
			selectedFish--;
		}
		else if (selectedFish == index)
		{
			selectedFish = -1;
		}



		// Destroy takes the GameObject away at the end of the current frame, while RemoveAt drops
		// the list reference at once.
		Destroy(freeFishesList[index].gameObject);
        freeFishesStatesList.RemoveAt(index);
		freeFishesList.RemoveAt(index);



		Destroy(freeFishesSpritesList[index].gameObject);
		freeFishesSpritesList.RemoveAt(index);



		// The remaining data lists lose the same index. Their order does not matter, only that
		// none is skipped.
		freeFishesSpeedX.RemoveAt(index);
		freeFishesSpeedY.RemoveAt(index);



		freeFishesDestinationsX.RemoveAt(index);
		freeFishesDestinationsY.RemoveAt(index);
		freeFishesFinalStates.RemoveAt(index);



		freeFishesType.RemoveAt(index);
		freeAnimX.RemoveAt(index);
		freeAnimY.RemoveAt(index);
		freeFishIsRight.RemoveAt(index);
		freeFishIsDown.RemoveAt(index);
	}



    /// <summary>
    /// Repositions and restyles the eight building sprites for the buildings in view, including
    /// their capacity texts, light overlays and resource icons, and places the unused fishes. It
    /// then recomputes energy and fresh consumption, the three resource caps, maximumFishes,
    /// fFishes and food consumption. The building lists must hold at least eight entries from the
    /// first visible building onward.
    /// </summary>
    void RedrawBuildings()
    {
        // Finds the last building index whose type is 0 or more, keeping 0 if none qualifies.
        int realIndex = 0;
        for (int i = 0; i < buildingPositionsX.Count; i++)
        {
            if (buildingTypes[i] >= 0)
            {
                realIndex = i;
            }
        }

        // The scroll limit is the smaller of two values, each reduced by the visible width divided
        // by padTouchKoeff: a fixed 2189, and six building widths past the last used building. A
        // negative result is clamped to 0, and then 574 is added. For example, realIndex 3,
        // realBuildingSizeX 200 and a scaled width of 1000 give min(1189, 800) = 800, so the limit
        // becomes 1374.
        float maximumPos = (realIndex + 6) * realBuildingSizeX;
        realBuildingsMaximumDX = GetMinValue(2189.0f - visibleScreenWidth / padTouchKoeff, maximumPos - visibleScreenWidth / padTouchKoeff);
        if (realBuildingsMaximumDX < 0.0f)
        {
            realBuildingsMaximumDX = 0.0f;
        }
        realBuildingsMaximumDX += 574.0f;
        

        // bufferIndex is the first building whose x lies right of minus half the scaled screen
        // width, less a further 199.5. It stays 0 when no building qualifies, and it is the
        // building shown in slot 0.
        int bufferIndex = 0;
        for (int i = 0; i < buildingPositionsX.Count; i++)
        {
            if (buildingPositionsX[i] > -visibleScreenWidth / (2.0f * padTouchKoeff) - 100.0f - 99.5f)
            {
                bufferIndex = i;
                break;
            }
        }


        // emptyIndex is the first building of type -1, or -1 when there is none. Only that
        // building gets the sale frame below.
        int emptyIndex = -1;
        for (int i = 0; i < buildingTypes.Count; i++)
        {
            if (buildingTypes[i] == -1)
            {
                emptyIndex = i;
                break;
            }
        }

        // greenIndex counts the light overlays used so far. It advances once for each slot whose
        // type has a case below, so overlays fill from 0 in order, and a slot with an unlisted
        // type takes none.
        int greenIndex = 0;

        for (int i = 0; i < 8; i++)
        {
                // Slot i always shows building i + bufferIndex.
                realBuildings[i].position = new Vector2(buildingPositionsX[i + bufferIndex], realBuildingPositionY);

            // The count text appears only for buildings with a nonzero maximum that are not of the
            // gates type. When decoded energy is 0 or below, any type other than 1, 2 and 5 to 10
            // shows a no-energy message in English or Russian instead. Otherwise a building
            // holding 3 of 5 fish shows "3/5".
            if (buildingMaximumFishes[i + bufferIndex] != 0)
            {
                if (buildingTypes[i + bufferIndex] != buildingGatesType)
                {
                    if ((DecodeIntVariable(energy) <= 0)&&(buildingTypes[i + bufferIndex] != 2) && (buildingTypes[i + bufferIndex] != 10) && (buildingTypes[i + bufferIndex] != 9) && (buildingTypes[i + bufferIndex] != 8) && (buildingTypes[i + bufferIndex] != 7) && (buildingTypes[i + bufferIndex] != 6) && (buildingTypes[i + bufferIndex] != 1) && (buildingTypes[i + bufferIndex] != 5))
                    {
                        if (isEnglish)
                        {
                            realBuildingsTexts[i].GetComponent<GUIText>().text = "Not enough energy";
                        }
                        else
                        {
                            realBuildingsTexts[i].GetComponent<GUIText>().text = "Нет энергии";
                        }
                    }
                    else
                    {
                        realBuildingsTexts[i].GetComponent<GUIText>().text = buildingCurrentFishes[i + bufferIndex] + "/" + buildingMaximumFishes[i + bufferIndex];
                    }
                }
                else
                {
                    realBuildingsTexts[i].GetComponent<GUIText>().text = "";
                }
                    }
                    else
                    {
                        realBuildingsTexts[i].GetComponent<GUIText>().text = "";
                    }
                    // The text goes to the building's screen position, raised by
                    // realBuildingTextDY and converted with WidthToScreen and HeightToScreen, at z
                    // -200.
                    realBuildingsTexts[i].GetComponent<GUIText>().transform.position = new UnityEngine.Vector3(WidthToScreen(realBuildings[i].position.x), HeightToScreen(realBuildings[i].position.y + realBuildingTextDY), -200f);
                    // Chooses the building frame and its light overlay by type. This runs after
                    // the text is placed, so the 99-unit shift for type -1 below leaves the text
                    // where it is.
                    switch (buildingTypes[i + bufferIndex])
                    {
                        case -1:

                        if ((i + bufferIndex) == emptyIndex)
                        {
                            realBuildings[i].frameName = "buildingLockedSale";
                        }
                        else
                        {
                            realBuildings[i].frameName = "buildingLocked";
                        }

                            realBuildings[i].alpha = 1.0f;
                        // Locked buildings are drawn 99 units right of their slot, and their
                        // hidden overlay is moved there with them.
                        realBuildings[i].position = new Vector2(realBuildings[i].position.x + 99f, realBuildings[i].position.y);
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;

                            break;

                        case 0:
                        // With currentBuilding at -1, an empty plot never shows a light. Otherwise
                        // it is lit with buildingGreenLight at depth -450 when it is building 2
                        // during helpState 2, or for any empty plot once helpState exceeds 4. The
                        // frame cycles with the building index modulo 3, so building 7 uses
                        // buildingEmpty1.
                        if (currentBuilding == -1)
                        {
                            switch ((i + bufferIndex) % 3)
                            {
                                case 0:
                                    realBuildings[i].frameName = "buildingEmpty0";
                                    break;

                                case 1:
                                    realBuildings[i].frameName = "buildingEmpty1";
                                    break;

                                case 2:
                                    realBuildings[i].frameName = "buildingEmpty2";
                                    break;

                                default:
                                    break;
                            }
                            realBuildings[i].alpha = 1.0f;
                            buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                            buildingGreenLightsList[greenIndex].alpha = 1.0f;
                            buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                            greenIndex++;
                        }
                        else
                        {
                            switch ((i + bufferIndex) % 3)
                            {
                                case 0:
                                    realBuildings[i].frameName = "buildingEmpty0";
                                    break;

                                case 1:
                                    realBuildings[i].frameName = "buildingEmpty1";
                                    break;

                                case 2:
                                    realBuildings[i].frameName = "buildingEmpty2";
                                    break;

                                default:
                                    break;
                            }
                            realBuildings[i].alpha = 1.0f;

                            if ((((i + bufferIndex) == 2) && (helpState == 2)) || (helpState > 4))
                            {
                                buildingGreenLightsList[greenIndex].frameName = "buildingGreenLight";
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].depth = -450;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                            }
                            else
                            {
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                            }
                            greenIndex++;
                        }
                        break;

                        // Production buildings light up while they hold fish, and types 3 and 4
                        // also need positive decoded energy. A lit overlay uses
                        // buildingGreenLightAlpha and depth -505. An unlit one is reset to full
                        // alpha and hidden.
                        case 2:
                            realBuildings[i].frameName = "buildingEnergy";
                            realBuildings[i].alpha = 1.0f;
                            if (buildingCurrentFishes[i + bufferIndex] > 0)
                            {
                                buildingGreenLightsList[greenIndex].frameName = "buildingPurpleLight";
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                                buildingGreenLightsList[greenIndex].depth = -505;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                                greenIndex++;
                            }
                            else
                            {
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                                greenIndex++;
                            }
                            break;

                        case 3:
                            realBuildings[i].frameName = "buildingFood";
                            realBuildings[i].alpha = 1.0f;
                            if ((buildingCurrentFishes[i + bufferIndex] > 0)&&(DecodeIntVariable(energy) > 0))
                            {
                                buildingGreenLightsList[greenIndex].frameName = "buildingGLight";
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                                buildingGreenLightsList[greenIndex].depth = -505;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                                greenIndex++;
                            }
                            else
                            {
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                                greenIndex++;
                            }
                            break;

                        case 4:
                            realBuildings[i].frameName = "buildingFresh";
                            realBuildings[i].alpha = 1.0f;
                            if ((buildingCurrentFishes[i + bufferIndex] > 0) && (DecodeIntVariable(energy) > 0))
                            {
                                buildingGreenLightsList[greenIndex].frameName = "buildingTealLight";
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                                buildingGreenLightsList[greenIndex].depth = -505;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                                greenIndex++;
                            }
                            else
                            {
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                                greenIndex++;
                            }
                            break;

                        case 1:
                            realBuildings[i].frameName = "buildingHouse";
                            realBuildings[i].alpha = 1.0f;
                            if (buildingCurrentFishes[i + bufferIndex] > 0)
                            {
                                buildingGreenLightsList[greenIndex].frameName = "buildingYellowLight";
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                                buildingGreenLightsList[greenIndex].depth = -505;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                                greenIndex++;
                            }
                            else
                            {
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                                greenIndex++;
                            }
                            break;

                        // Types 5 to 11 all share the hospital frame and pink light, lit whenever
                        // the building holds any fish.
                        case 5:
                            realBuildings[i].frameName = "buildingHospital";
                            realBuildings[i].alpha = 1.0f;
                            if (buildingCurrentFishes[i + bufferIndex] > 0)
                            {
                                buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                                buildingGreenLightsList[greenIndex].depth = -505;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                                greenIndex++;
                            }
                            else
                            {
                                buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                                buildingGreenLightsList[greenIndex].alpha = 1.0f;
                                buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                                greenIndex++;
                            }
                        break;

                case 6:
                    realBuildings[i].frameName = "buildingHospital";
                    realBuildings[i].alpha = 1.0f;
                    if (buildingCurrentFishes[i + bufferIndex] > 0)
                    {
                        buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                        buildingGreenLightsList[greenIndex].depth = -505;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                        greenIndex++;
                    }
                    else
                    {
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                    }
                    break;

                case 7:
                    realBuildings[i].frameName = "buildingHospital";
                    realBuildings[i].alpha = 1.0f;
                    if (buildingCurrentFishes[i + bufferIndex] > 0)
                    {
                        buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                        buildingGreenLightsList[greenIndex].depth = -505;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                        greenIndex++;
                    }
                    else
                    {
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                    }
                    break;

                case 8:
                    realBuildings[i].frameName = "buildingHospital";
                    realBuildings[i].alpha = 1.0f;
                    if (buildingCurrentFishes[i + bufferIndex] > 0)
                    {
                        buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                        buildingGreenLightsList[greenIndex].depth = -505;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                        greenIndex++;
                    }
                    else
                    {
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                    }
                    break;

                case 9:
                    realBuildings[i].frameName = "buildingHospital";
                    realBuildings[i].alpha = 1.0f;
                    if (buildingCurrentFishes[i + bufferIndex] > 0)
                    {
                        buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                        buildingGreenLightsList[greenIndex].depth = -505;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                        greenIndex++;
                    }
                    else
                    {
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                    }
                    break;

                case 10:
                    realBuildings[i].frameName = "buildingHospital";
                    realBuildings[i].alpha = 1.0f;
                    if (buildingCurrentFishes[i + bufferIndex] > 0)
                    {
                        buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                        buildingGreenLightsList[greenIndex].depth = -505;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                        greenIndex++;
                    }
                    else
                    {
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                    }
                    break;

                case 11:
                    realBuildings[i].frameName = "buildingHospital";
                    realBuildings[i].alpha = 1.0f;
                    if (buildingCurrentFishes[i + bufferIndex] > 0)
                    {
                        buildingGreenLightsList[greenIndex].frameName = "buildingPinkLight";
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = buildingGreenLightAlpha;
                        buildingGreenLightsList[greenIndex].depth = -505;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = true;
                        greenIndex++;
                    }
                    else
                    {
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                    }
                    break;

                // Gate buildings never show a light but still consume one overlay slot.
                case 999:
                            realBuildings[i].frameName = "buildingGate";
                            realBuildings[i].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].position = realBuildings[i].position;
                        buildingGreenLightsList[greenIndex].alpha = 1.0f;
                        buildingGreenLightsList[greenIndex].gameObject.GetComponent<Renderer>().enabled = false;
                        greenIndex++;
                            break;
                    }

                    // The resource icon shows only while the building's timer is between -0.1 and
                    // 0 inclusive. If the icon was hidden and its resource timer exceeds 1000, its
                    // tries, vertical offset and timer restart at 0, 0 and 3 before it appears.
                    // Type 2 shows the energy icon, 4 fresh, 3 food, and any other type the energy
                    // icon.
                    if ((buildingTimersList[i + bufferIndex] <= 0.0f)&&(buildingTimersList[i + bufferIndex] >= -0.1f))
                    {
                        if ((!realBuildingsResources[i].gameObject.GetComponent<Renderer>().enabled) && (realBuildingsResourcesTimer[i + bufferIndex] > 1000.0f))
                        {
                        realBuildingsResourcesTries[i + bufferIndex] = 0;
                        realBuildingsResourcesDY[i + bufferIndex] = 0.0f;
                        realBuildingsResourcesTimer[i + bufferIndex] = 3f;
                    }
                        
                        realBuildingsResources[i].gameObject.GetComponent<Renderer>().enabled = true;
                        switch (buildingTypes[i + bufferIndex])
                        {
                            case 2:
                                realBuildingsResources[i].frameName = "resourceEnergy";
                                break;
                            case 4:
                                realBuildingsResources[i].frameName = "resourceFresh";
                                break;
                            case 3:
                                realBuildingsResources[i].frameName = "resourceFood";
                                break;
                            default:
                                realBuildingsResources[i].frameName = "resourceEnergy";
                                break;
                        }
                    }
                    else
                    {
                        realBuildingsResources[i].gameObject.GetComponent<Renderer>().enabled = false;
                    }

                    // The icon sits 50 units above the building, plus that building's
                    // realBuildingsResourcesDY offset.
                    realBuildingsResources[i].position = new Vector2(realBuildings[i].position.x, realBuildings[i].position.y + 50.0f + realBuildingsResourcesDY[i + bufferIndex]);
        }








        // Unused fishes move to their stored coordinates, so both position lists must be at least
        // as long as unusedFishesList.
        for (int i = 0; i < unusedFishesList.Count; i++)
        {
            unusedFishesList[i].position = new Vector2(unusedFishesPositionsXList[i], unusedFishesPositionsYList[i]);
        }


        // The totals are rebuilt from zero on every call, so nothing accumulates between redraws.
        energyConsumption = 0;
        freshConsumption = 0;
        maximumFresh = 0;
        maximumFood = 0;
        maximumEnergy = 0;
        maximumFishes = 0;





        // For buildings with a type above 0, energy and fresh consumption come from the type and
        // level helpers, and the fish they hold are summed. Types 2, 3 and 4 add 100 per level to
        // the energy, food and fresh caps for levels 1 to 5. Type 1 adds 5 to maximumFishes at any
        // level from 1 to 5, so three such houses give 15. Other types and levels add nothing
        // here.
        int sum = 0;
        for (int i = 0; i < maximumRealBuildings; i++)
        {
            if (buildingTypes[i] > 0)
            {
                energyConsumption += GetEnergyConsumption(buildingTypes[i], buildingLevels[i]);
                freshConsumption += GetFreshConsumption(buildingTypes[i], buildingLevels[i]);
                sum += buildingCurrentFishes[i];
            }

            switch (buildingTypes[i])
            {
                case 2:
                    switch (buildingLevels[i])
                    {
                        case 1:
                            maximumEnergy += 100;
                            break;

                        case 2:
                            maximumEnergy += 200;
                            break;

                        case 3:
                            maximumEnergy += 300;
                            break;

                        case 4:
                            maximumEnergy += 400;
                            break;

                        case 5:
                            maximumEnergy += 500;
                            break;

                        default:
                            break;
                    }
                    break;

                case 3:
                    switch (buildingLevels[i])
                    {
                        case 1:
                            maximumFood += 100;
                            break;

                        case 2:
                            maximumFood += 200;
                            break;

                        case 3:
                            maximumFood += 300;
                            break;

                        case 4:
                            maximumFood += 400;
                            break;

                        case 5:
                            maximumFood += 500;
                            break;

                        default:
                            break;
                    }
                    break;

                case 4:
                    switch (buildingLevels[i])
                    {
                        case 1:
                            maximumFresh += 100;
                            break;

                        case 2:
                            maximumFresh += 200;
                            break;

                        case 3:
                            maximumFresh += 300;
                            break;

                        case 4:
                            maximumFresh += 400;
                            break;

                        case 5:
                            maximumFresh += 500;
                            break;

                        default:
                            break;
                    }
                    break;

                case 1:



                    switch (buildingLevels[i])
                    {
                        case 1:
                            maximumFishes += 5;
                            break;

                        case 2:
                        maximumFishes += 5;
                            break;

                        case 3:
                        maximumFishes += 5;
                            break;

                        case 4:
                        maximumFishes += 5;
                            break;

                        case 5:
                        maximumFishes += 5;
                            break;
                        default:
                            break;
                    }

                    break;

                case 5:

                    break;

                case 6:

                    break;

                case 7:

                    break;

                case 8:

                    break;

                case 9:

                    break;

                case 10:

                    break;

                case 11:

                    break;

                default:
                    break;
            }
        }

        // The three caps take a base of 500 at this point. The loop below adds each type-11
        // building's GetResourcesGeneration to all three, so two type-11 buildings generating 50
        // each give caps of 600.
        maximumFresh = 500;
        maximumFood = 500;
        maximumEnergy = 500;


        for (int i = 0; i < buildingTypes.Count; i++)
        {
            if (buildingTypes[i] == 11)
            {
                    maximumFresh += GetResourcesGeneration(buildingTypes[i], buildingLevels[i]);
                    maximumFood += GetResourcesGeneration(buildingTypes[i], buildingLevels[i]);
                    maximumEnergy += GetResourcesGeneration(buildingTypes[i], buildingLevels[i]);

                
            }
        }



        // Each fish, free or housed, costs 4 food and 4 fresh. With 3 free fish and 7 housed, food
        // consumption is 40, and 40 is added to fresh on top of the buildings' own consumption.
        fFishes = freeFishesList.Count + sum;
        freshConsumption += 4* (freeFishesList.Count + sum);
        foodConsumption = 4 * (freeFishesList.Count + sum);
    }


}
