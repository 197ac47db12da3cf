/*
 * Fills the building shop strip with one card per visible slot, each showing the building's image,
 * price, title, text and buy button. It first finds the first catalog entry whose X position is
 * near the left edge of the screen and treats it as the scroll offset. It then counts the city's
 * fishes, both free ones and those inside placed buildings, and uses that total to decide whether
 * each card is unlocked or locked. The card content is chosen by the catalog's building type and
 * by the isEnglish flag. Finally it positions each card's parts relative to the card, taking the
 * buy button's renderer state as the locked or unlocked flag.
 */
using UnityEngine;
using System;

public partial class FarmScene : MonoBehaviour
{
	/// <summary>
	/// Building kinds, compared as plain ints with the integer arrays buildingTypes and
	/// buildingsShopTypes, so the order of the members sets their stored numbers.
	/// </summary>
	public enum BuildingType
	{
		/// <summary>
		/// Value 0 marks an empty slot: the fish count below only sums slots whose type is greater
		/// than NONE.
		/// </summary>
		NONE,
		HOUSE,
		ENERGY,
		FOOD,
		FRESH,
		HOSPITAL,
		TEMPLE,
		FITNESSCLUB,
		BEAUTYSALON,
		CINEMA,
		THEATER,
		CIRCUS,
		/// <summary>
		/// MUSEUM and MUSEUM2 have no case of their own in RedrawBuildingsShop, so catalog entries
		/// of these types fall through to its default branch.
		/// </summary>
		MUSEUM,
		MUSEUM2,
	}

	/// <summary>
	/// Rewrites the text, frame, visibility and position of every shop card from the current scroll
	/// positions and fish count; it does not change game state apart from fFishes, which it
	/// recomputes here.
	/// </summary>
	void RedrawBuildingsShop()
	{
		// k is the index of the first catalog entry that is still on screen; it becomes the offset
		// between card slot i and catalog entry i + k, and stays 0 if none of the first 12 entries
		// pass the test.
		int k = 0;
		// Only the first 12 catalog positions are examined, so buildingsShopPositionsX is indexed
		// at 0 through 11 here.
		for(int n = 0; n < 12; n++)
		{
			// An entry counts as visible once its X lies right of half the visible width, scaled
			// by padTouchKoeff, plus a 200 margin; for example a width of 1024 and a factor of 2
			// give a threshold of -256 - 200 = -456.
			if(buildingsShopPositionsX[n] > -visibleScreenWidth/2 / padTouchKoeff - 100f - 100f)
			{
				k = n;
				break;
			}
		}
		
		// Fishes living in placed buildings are summed over real building slots only, skipping
		// empty ones.
		int allCurrentFishes = 0;
		for(int i = 0; i < maximumRealBuildings; i++)
		{
			if(buildingTypes[i] > (int)BuildingType.NONE)
				allCurrentFishes += buildingCurrentFishes[i];
		}
		// fFishes is the city population used by every unlock check below: free fishes plus those
		// housed in buildings, e.g. 4 free and 9 housed give 13.
		fFishes = freeFishesList.Count + allCurrentFishes;
		
		// Each card slot i shows catalog entry i + k; bShopBuildings sets the slot count and the
		// other bShop lists are indexed in parallel with it.
		for(int i = 0; i < bShopBuildings.Count; i++)
		{			
			// Slots past the end of the catalog get placeholder content in the else branch and are
			// moved off screen further down.
			if(i + k < buildingsShopPositionsX.Count)
			{	
				// Each branch sets the frame, the price, whether the buy button is drawn, and the
				// title and body texts; the body text goes into bShopNames and the title into
				// bShopDescriptions.
				switch(buildingsShopTypes[i + k])
				{
					// The basic buildings ENERGY, FOOD, FRESH and HOUSE use a threshold of 0
					// fishes and cost 125, except HOUSE, whose price comes from
					// buildingHousePriceLevel1.
					case (int)BuildingType.ENERGY:
						if(fFishes >= 0)
						{
							bShopBuildings[i].frameName = "buildingEnergy";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 125;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Energy station";
								bShopNames[i].GetComponent<GUIText>().text = "Produces energy\nfor other buildings";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Энергостанция";
								bShopNames[i].GetComponent<GUIText>().text = "Создает энергию\nдля построек";
							}
						}
						else
						{
							// Locked form of a basic building: locked frame, empty price, hidden
							// buy button and an N/A title; the Russian body text names an unlock
							// level instead of a fish count.
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							bShopDescriptions[i].GetComponent<GUIText>().text = "N/A";
							if(isEnglish)
							{
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopNames[i].GetComponent<GUIText>().text = "Станет доступным\nпосле прохождения\nN уровня";
							}
						}
					break;
					case (int)BuildingType.FOOD:
						if(fFishes >= 0)
						{
							bShopBuildings[i].frameName = "buildingFood";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 125;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Cafe";
								bShopNames[i].GetComponent<GUIText>().text = "Produces food\nfor all your fishes";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Закусочная";
								bShopNames[i].GetComponent<GUIText>().text = "Готовит еду\nдля жителей";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							bShopDescriptions[i].GetComponent<GUIText>().text = "N/A";
							if(isEnglish)
							{
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopNames[i].GetComponent<GUIText>().text = "Станет доступным\nпосле прохождения\nN уровня";
							}
						}
					break;
					case (int)BuildingType.FRESH:
						if(fFishes >= 0)
						{
							bShopBuildings[i].frameName = "buildingFresh";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 125;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Refinery";
								bShopNames[i].GetComponent<GUIText>().text = "Produces fresh\nto keep your city clean";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Очистные\nсооружения";
								bShopNames[i].GetComponent<GUIText>().text = "Очищает воду\nот загрязнений";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							bShopDescriptions[i].GetComponent<GUIText>().text = "N/A";
							if(isEnglish)
							{
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopNames[i].GetComponent<GUIText>().text = "Станет доступным\nпосле прохождения\nN уровня";
							}
						}
					break;
					// The house card's price is read from buildingHousePriceLevel1 each redraw, so
					// a change to that field shows on the next call.
					case (int)BuildingType.HOUSE:
						if(fFishes >= 0)
						{
							bShopBuildings[i].frameName = "buildingHouse";
							bShopPrices[i].GetComponent<GUIText>().text = "" + buildingHousePriceLevel1;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "House";
								bShopNames[i].GetComponent<GUIText>().text = "Increases number\nof maximum allowed\nfishes in your city";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Домик для рыб";
								bShopNames[i].GetComponent<GUIText>().text = "Увеличивает\nмаксимальное число\nжителей";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							bShopDescriptions[i].GetComponent<GUIText>().text = "N/A";
							if(isEnglish)
							{
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopNames[i].GetComponent<GUIText>().text = "Станет доступным\nпосле прохождения\nN уровня";
							}
						}
					break;
					// The service buildings cost 300; HOSPITAL, TEMPLE and FITNESSCLUB unlock at
					// fixed counts of 10, 20 and 30 fishes, e.g. 13 fishes unlock the hospital but
					// leave the temple locked.
					case (int)BuildingType.HOSPITAL:	
					if(fFishes >= 10)
					{
						bShopBuildings[i].frameName = "buildingHospital";
						bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
						bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
						if(isEnglish)
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Hospital";
							bShopNames[i].GetComponent<GUIText>().text = "Cures from all diseases";
						}
						else
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Больница";
							bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
						}
					}
					else
					{
						// Unlike the basic buildings, a locked service card keeps its real title
						// and shows the fish count still needed, built from the same number as the
						// check above.
						bShopBuildings[i].frameName = "buildingShopLocked";
						bShopPrices[i].GetComponent<GUIText>().text = "";
						bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
						if(isEnglish)
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Hospital";
							bShopNames[i].GetComponent<GUIText>().text = "You need " + 10 + " fishes\nto unlock this building";
						}
						else
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Больница";
							bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + 10 + " жителей";
						}
					}
					break;
					case (int)BuildingType.TEMPLE:
					if(fFishes >= 20)
					{	
						// TEMPLE and the later service buildings reuse the "buildingHospital"
						// frame when unlocked.
						bShopBuildings[i].frameName = "buildingHospital";
						bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
						bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
						if(isEnglish)
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Temple";
							bShopNames[i].GetComponent<GUIText>().text = "N/A";
						}
						else
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Храм";
							bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
						}
					}
					else
					{
						bShopBuildings[i].frameName = "buildingShopLocked";
						bShopPrices[i].GetComponent<GUIText>().text = "";
						bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
						if(isEnglish)
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Temple";
							bShopNames[i].GetComponent<GUIText>().text = "You need " + 20 + " fishes\nto unlock this building";
						}
						else
						{
							bShopDescriptions[i].GetComponent<GUIText>().text = "Храм";
							bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + 20 + " жителей";
						}
					}
					break;
					case (int)BuildingType.FITNESSCLUB:
						if(fFishes >= 30)
						{	
							bShopBuildings[i].frameName = "buildingHospital";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Fitness club";
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Фитнес-клуб";
								bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Fitness club";
								bShopNames[i].GetComponent<GUIText>().text = "You need " + 30 + " fishes\nto unlock this building";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Фитнес-клуб";
								bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + 30 + " жителей";
							}
						}
					break;
					case (int)BuildingType.BEAUTYSALON:
						// The unlock count for BEAUTYSALON comes from
						// buildingBeautyShopUnlockFishes, and the same field fills in the locked
						// text, so the check and the text stay in step.
						if(fFishes >= buildingBeautyShopUnlockFishes)
						{	
							bShopBuildings[i].frameName = "buildingHospital";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Beauty club";
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Салон красоты";
								bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Beauty club";
								bShopNames[i].GetComponent<GUIText>().text = "You need " + buildingBeautyShopUnlockFishes + " fishes\nto unlock this building";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Салон красоты";
								bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + buildingBeautyShopUnlockFishes + " жителей";
							}
						}
					break;
					case (int)BuildingType.CINEMA:
						// CINEMA reads its threshold and its locked text from
						// buildingCinemaUnlockFishes.
						if(fFishes >= buildingCinemaUnlockFishes)
						{
							bShopBuildings[i].frameName = "buildingHospital";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Cinema";
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Кино";
								bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Cinema";
								bShopNames[i].GetComponent<GUIText>().text = "You need " + buildingCinemaUnlockFishes + " fishes\nto unlock this building";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Кино";
								bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + buildingCinemaUnlockFishes + " жителей";
							}
						}
						
					break;
					case (int)BuildingType.THEATER:
						// THEATER reads its threshold and locked text from
						// buildingMallUnlockFishes.
						if(fFishes >= buildingMallUnlockFishes)
						{
							bShopBuildings[i].frameName = "buildingHospital";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Theater";
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Театр";
								bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Theater";
								bShopNames[i].GetComponent<GUIText>().text = "You need " + buildingMallUnlockFishes + " fishes\nto unlock this building";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Театр";
								bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + buildingMallUnlockFishes + " жителей";
							}
						}
					break;
					case (int)BuildingType.CIRCUS:
						// CIRCUS reads its threshold and locked text from
						// buildingStorageUnlockFishes.
						if(fFishes >= buildingStorageUnlockFishes)
						{
							bShopBuildings[i].frameName = "buildingHospital";
							bShopPrices[i].GetComponent<GUIText>().text = "" + 300;
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Circus";
								bShopNames[i].GetComponent<GUIText>().text = "N/A";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Цирк";
								bShopNames[i].GetComponent<GUIText>().text = "Лечит жителей\nот болезней";
							}
						}
						else
						{
							bShopBuildings[i].frameName = "buildingShopLocked";
							bShopPrices[i].GetComponent<GUIText>().text = "";
							bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
							if(isEnglish)
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Circus";
								bShopNames[i].GetComponent<GUIText>().text = "You need " + buildingStorageUnlockFishes + " fishes\nto unlock this building";
							}
							else
							{
								bShopDescriptions[i].GetComponent<GUIText>().text = "Цирк";
								bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + buildingStorageUnlockFishes + " жителей";
							}
						}
					break;
					// Type 999 is not a BuildingType member; it shows a gates card at the house
					// price with the buy button drawn, fixed English text, and no fish check.
					case 999:
					bShopBuildings[i].frameName = "buildingGates";
					bShopPrices[i].GetComponent<GUIText>().text = "" + buildingHousePriceLevel1;
					bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = true;
					bShopDescriptions[i].GetComponent<GUIText>().text = "House\ndescription";
					bShopNames[i].GetComponent<GUIText>().text = "House";
					break;
					// Any other type value, including NONE, MUSEUM and MUSEUM2, yields a locked
					// card whose title and threshold come from the catalog index, not from the
					// type.
					default:
						bShopBuildings[i].frameName = "buildingShopLocked";
						bShopPrices[i].GetComponent<GUIText>().text = "";
						if(isEnglish)
						{
							// The title is picked by the entry's offset from catalog index 5;
							// offsets outside 0 to 6 leave whatever title the card showed before.
							switch(i + k - 5)
							{
								case 0:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Cinema";
									break;
								case 1:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Fitness club";
									break;
								case 2:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Theater";
									break;
								case 3:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Circus";
									break;
								case 4:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Beauty club";
									break;
								case 5:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Museum";
									break;
								case 6:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Museum";
									break;
							}
						}
						else
						{
							// The Russian titles follow the same offsets as the English ones
							// above.
							switch(i + k - 5)
							{
								case 0:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Кино";
									break;
								case 1:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Фитнес-клуб";
									break;
								case 2:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Театр";
									break;
								case 3:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Цирк";
									break;
								case 4:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Салон красоты";
									break;
								case 5:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Музей";
									break;
								case 6:
									bShopDescriptions[i].GetComponent<GUIText>().text = "Музей";
									break;
							}
						}
						bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled = false;
						// The shown requirement rises by 10 per catalog index from 20 at index 5,
						// e.g. index 7 gives 20 + 2 * 10 = 40 fishes; index 3 would give 0.
						int unlockLevel = 20 + (i + k - 5)*10;
						if(isEnglish)
						{
							bShopNames[i].GetComponent<GUIText>().text = "You need " + unlockLevel + " fishes\nto unlock this building";
						}
						else
						{
							bShopNames[i].GetComponent<GUIText>().text = "Откроется\nкогда в городе\nбудет " + unlockLevel + " жителей";
						}
					break;
				}
			}
			else
			{
				// Out-of-range slots get energy placeholder content, and their buy button renderer
				// is left in its previous state.
				bShopBuildings[i].frameName = "buildingEnergy";
				bShopPrices[i].GetComponent<GUIText>().text = "" + 125;
				bShopDescriptions[i].GetComponent<GUIText>().text = "Energy\ndescription";
				bShopNames[i].GetComponent<GUIText>().text = "Energy";
			}
			
			// Cards are placed by the catalog X of their entry, so scrolling is done by changing
			// buildingsShopPositionsX and calling this method again.
			if(i + k < buildingsShopPositionsX.Count)
			{
				bShopBuildings[i].position = new Vector2(buildingsShopPositionsX[i + k], 50f);
			}
			else
			{
				// Slots with no catalog entry are parked far off screen at -9999 instead of being
				// hidden.
				bShopBuildings[i].position = new Vector2(-9999f, 0f);
			}
			
			// The label and buy button follow the card's position, offset by the
			// buildingsShopSmallLabelsDY and buildingsShopButtonDY settings; the button sits 40
			// units left of the card's X.
			bShopLabels[i].position = new Vector2(bShopBuildings[i].position.x, bShopBuildings[i].position.y + buildingsShopSmallLabelsDY);
			bShopBuyButtons[i].position = new Vector2(bShopBuildings[i].position.x + -40f, bShopBuildings[i].position.y + buildingsShopButtonDY);

			// The GUIText items live in screen space, so the card's coordinates pass through
			// WidthToScreen and HeightToScreen; the price is shifted 10 units right and the title
			// sits 112 units above the card.
			bShopPrices[i].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(bShopBuildings[i].position.x + 10f), HeightToScreen(bShopBuildings[i].position.y + buildingsShopPriceDY), -200f);
			bShopDescriptions[i].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(bShopBuildings[i].position.x), HeightToScreen(bShopBuildings[i].position.y + 112f), -200f);
			
			// The buy button's renderer state set in the switch above serves as the unlocked flag
			// here, so this check must come after the switch.
			if(bShopBuyButtons[i].gameObject.GetComponent<Renderer>().enabled)
			{
				bShopNames[i].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(bShopBuildings[i].position.x), HeightToScreen(bShopBuildings[i].position.y + buildingsShopNameDY), -200f);
			}
			else
			{
				// On locked cards the body text sits 22 units lower, since no buy button is drawn.
				bShopNames[i].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(bShopBuildings[i].position.x), HeightToScreen(bShopBuildings[i].position.y + buildingsShopNameDY - 22f), -200f);
			}
		}
			
	}
}
