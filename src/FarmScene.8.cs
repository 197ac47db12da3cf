/*
 * Builds or refreshes the info panel for one farm building: a background label, a close button,
 * three worker slots, a resource icon, upgrade and sell buttons, and GUIText lines for the header,
 * status, countdown and yield. The first call creates every sprite and text object and appends
 * them to the buildMenu lists in a fixed order. Later calls find those lists filled and reuse
 * element 0, or the first three or four elements, so the lists must keep that creation order. What
 * each piece shows depends on the building's type code, its current and maximum fish counts, its
 * level, the decoded energy value and fFood. On both paths the upgrade controls are hidden at the
 * end when the building has already reached its maximum level.
 */
using UnityEngine;
using static GameLogicStart;

public partial class FarmScene : MonoBehaviour {
	/// <summary>
	/// index selects one building across the parallel arrays buildingTypes, buildingCurrentFishes,
	/// buildingMaximumFishes, buildingLevels and buildingTimersList. It is stored in
	/// currentBuildingMenu straight away, so reads through index and through currentBuildingMenu
	/// later in this method refer to the same building.
	/// </summary>
	private void CreateBuildingMenu(int index) {
		// Shows the full-screen fade sprite and flags it as fading in. Its depth is set to -10,
		// which is well apart from the -888 and -890 used for the panel pieces below.
		blackFade.gameObject.GetComponent<Renderer>().enabled = true;
		isBlackFading = true;
		isBlackFadingIn = true;
		blackFade.depth = -10;
		currentBuildingMenu = index;
		// An empty label list marks the first call, which creates every object. After that, each
		// call takes the else branch, which indexes into all the other buildMenu lists and so
		// relies on this branch having filled them in the same call.
		if(buildMenuLabelsList.Count == 0) {
			OTSprite label = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			label._spriteContainer = SharkTextures;
			label.frameName = "shopLabelBack";
			label.depth = -888;
			label.gameObject.layer = 8;
			label.position = new Vector2(0.0f, 0.0f);
			buildMenuLabelsList.Add(label);
			OTSprite closeButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			closeButton._spriteContainer = SharkTextures;
			closeButton.frameName = "shopButtonClose";
			closeButton.depth = -890;
			closeButton.gameObject.layer = 8;
			// Places the close button 10 units in from the label's corner on the positive x and y
			// sides. It is computed from the label's size, so it moves with the label's frame.
			closeButton.position = new Vector2(label.position.x + label.size.x / 2.0f - 10.0f, label.position.y + label.size.y / 2.0f - 10.0f);
			buildMenuCloseButtonList.Add(closeButton);
			// Creates three worker slots. Slot i shows a fish when i is below the current fish
			// count, an empty slot when i is below the maximum, and a lock otherwise. For example,
			// 1 current and 2 maximum gives fish, empty, lock; a maximum of 0 locks all three.
			for(int i = 0; i < 3; i++) {
				OTSprite fishSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
				fishSprite._spriteContainer = SharkTextures;
				if(i < buildingCurrentFishes[index]) {
					// Types 1 and 5 through 10 use the house-style fish frame; every other type,
					// 11 included, uses the plain fish frame.
					if(buildingTypes[index] == 10 || buildingTypes[index] == 9 || buildingTypes[index] == 8 || buildingTypes[index] == 7 || buildingTypes[index] == 6 || buildingTypes[index] == 1 || buildingTypes[index] == 5) {
						fishSprite.frameName = "bMHouseFishLabel";
					} else {
						fishSprite.frameName = "bMFishLabel";
					}
				} else if(i < buildingMaximumFishes[index]) {
					fishSprite.frameName = "bMNoFishLabel";
				} else {
					fishSprite.frameName = "bMLocked";
				}
				fishSprite.depth = -890;
				fishSprite.gameObject.layer = 8;
				// Slots sit at one height, buildMenuFishesBaseDY from the label centre. They are
				// spaced buildMenuFishesDX apart, starting buildMenuFishesBaseDX from the centre.
				fishSprite.position = new Vector2(label.position.x + buildMenuFishesBaseDX + i * buildMenuFishesDX, label.position.y + buildMenuFishesBaseDY);
				buildMenuFishesList.Add(fishSprite);
			}
			OTSprite resoursesSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			resoursesSprite._spriteContainer = SharkTextures;
			// Chooses the icon for what the building yields. Type 2 shows it once it has workers.
			// Types 3 and 4 also need decoded energy above zero. Types 1 and 5 to 11 always hide
			// it. Any other code gets the brick1 frame with the renderer left in whatever state
			// the new sprite was created with.
			switch(buildingTypes[index]) {
			case 2:
				resoursesSprite.frameName = "smallIconEnergy";
				if(buildingCurrentFishes[index] == 0) {
					resoursesSprite.gameObject.GetComponent<Renderer>().enabled = false;
				} else {
					resoursesSprite.gameObject.GetComponent<Renderer>().enabled = true;
				}
				break;
			case 4:
				resoursesSprite.frameName = "smallIconFresh";
				if(buildingCurrentFishes[index] == 0 || DecodeIntVariable(energy) <= 0) {
					resoursesSprite.gameObject.GetComponent<Renderer>().enabled = false;
				} else {
					resoursesSprite.gameObject.GetComponent<Renderer>().enabled = true;
				}
				break;
			case 3:
				resoursesSprite.frameName = "smallIconFood";
				if(buildingCurrentFishes[index] == 0 || DecodeIntVariable(energy) <= 0) {
					resoursesSprite.gameObject.GetComponent<Renderer>().enabled = false;
				} else {
					resoursesSprite.gameObject.GetComponent<Renderer>().enabled = true;
				}
				break;
			case 1:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
				resoursesSprite.frameName = "brick1";
				resoursesSprite.gameObject.GetComponent<Renderer>().enabled = false;
				break;
			default:
				resoursesSprite.frameName = "brick1";
				break;
			}
			resoursesSprite.depth = -890;
			resoursesSprite.gameObject.layer = 8;
			resoursesSprite.position = new Vector2(label.position.x + buildMenuResoursesDX, label.position.y + buildMenuResoursesDY);
			buildMenuResoursesList.Add(resoursesSprite);
			// Creates two rows of two sprites, added in the order yellow, red, coin, coin. The
			// button captions and the maximum-level check at the end read these by index: 0 is the
			// yellow button, 1 the red one, 2 the coin beside the yellow one.
			for(int i = 0; i < 2; i++) {
				for(int j = 0; j < 2; j++) {
					OTSprite buttonSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
					buttonSprite._spriteContainer = SharkTextures;
					if(i == 0) {
						if(j == 0) {
							buttonSprite.frameName = "bMButtonYellow";
						} else {
							buttonSprite.frameName = "bMButtonRed";
						}
					} else {
						// Every type takes the same hidden shopCoinLabel frame here, so the type
						// does not change the result.
						switch(buildingTypes[index]) {
						case 2:
							buttonSprite.frameName = "shopCoinLabel";
							buttonSprite.gameObject.GetComponent<Renderer>().enabled = false;
							break;
						case 4:
							buttonSprite.frameName = "shopCoinLabel";
							buttonSprite.gameObject.GetComponent<Renderer>().enabled = false;
							break;
						case 3:
							buttonSprite.frameName = "shopCoinLabel";
							buttonSprite.gameObject.GetComponent<Renderer>().enabled = false;
							break;
						default:
							buttonSprite.frameName = "shopCoinLabel";
							buttonSprite.gameObject.GetComponent<Renderer>().enabled = false;
							break;
						}
					}
					buttonSprite.depth = -890;
					if(i == 1) {
						// Only the second-row coin sprites are resized, to 40 by 40.
						buttonSprite.size = new Vector2(40.0f, 40.0f);
					}
					buttonSprite.gameObject.layer = 8;
					// The yellow button sits at +buildMenuButtonsDX from the label centre and the
					// red one at -buildMenuButtonsDX - 50. The first coin goes 50 right of the
					// yellow button; the second works out to -buildMenuButtonsDX, because -50 + 50
					// cancels.
					if(i == 0) {
						if(j == 0) {
							buttonSprite.position = new Vector2(label.position.x + buildMenuButtonsDX, label.position.y + buildMenuButtonsDY);
						} else {
							buttonSprite.position = new Vector2(label.position.x - buildMenuButtonsDX - 50.0f, label.position.y + buildMenuButtonsDY);
						}
					} else if(j == 0) {
						buttonSprite.position = new Vector2(label.position.x + buildMenuButtonsDX + 50.0f, label.position.y + buildMenuButtonsDY);
					} else {
						buttonSprite.position = new Vector2(label.position.x - buildMenuButtonsDX - 50.0f + 50.0f, label.position.y + buildMenuButtonsDY);
					}
					buildMenuButtonsList.Add(buttonSprite);
				}
			}
			// Text objects are spawned at x -999 and then moved into place. GUIText takes its
			// position in viewport space, so each sprite coordinate is passed through
			// WidthToScreen and HeightToScreen before use.
			GameObject headerText = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
			// Each font size scales a base value by padTouchKoeff and fontSizeMultiplier, then
			// truncates to int. With a base of 46 and factors of 1.5 and 1, the size is 69.
			headerText.GetComponent<GUIText>().fontSize = (int)(46.0f * padTouchKoeff * fontSizeMultiplier);
			headerText.GetComponent<GUIText>().lineSpacing = pinkAnimationDisappearMinimumScale;
			headerText.transform.position = new Vector3(WidthToScreen(label.position.x), HeightToScreen(label.position.y + buildMenuHeaderDY), -200.0f);
			// The header names the building group: codes 2, 4, 3 and 1 each have their own name, 5
			// to 11 share one, and any other code shows N/A. When isEnglish is false, Russian
			// strings are used instead.
			if(isEnglish) {
				switch(buildingTypes[index]) {
				case 2:
					headerText.GetComponent<GUIText>().text = "Energy station";
					break;
				case 4:
					headerText.GetComponent<GUIText>().text = "Refinery";
					break;
				case 3:
					headerText.GetComponent<GUIText>().text = "Cafe";
					break;
				case 1:
					headerText.GetComponent<GUIText>().text = "House";
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
					headerText.GetComponent<GUIText>().text = "Hospital";
					break;
				default:
					headerText.GetComponent<GUIText>().text = "N/A";
					break;
				}
			} else {
				switch(buildingTypes[index]) {
				case 2:
					headerText.GetComponent<GUIText>().text = "Энергостанция";
					break;
				case 4:
					headerText.GetComponent<GUIText>().text = "Очистные сооружения";
					break;
				case 3:
					headerText.GetComponent<GUIText>().text = "Закусочная";
					break;
				case 1:
					headerText.GetComponent<GUIText>().text = "Домик для рыб";
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
					headerText.GetComponent<GUIText>().text = "Больница";
					break;
				default:
					headerText.GetComponent<GUIText>().text = "N/A";
					break;
				}
			}
			headerText.layer = 8;
			buildMenuHeadersList.Add(headerText);
			// Creates three texts just under the fish slots, each 4 units left of its slot. They
			// must be created after the slot sprites because they read buildMenuFishesList[0] to
			// [2] for their positions.
			for(int i = 0; i < 3; i++) {
				GameObject fishEnergyText = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
				fishEnergyText.GetComponent<GUIText>().fontSize = (int)(postGatesDX * padTouchKoeff * fontSizeMultiplier);
				fishEnergyText.transform.position = new Vector3(WidthToScreen(buildMenuFishesList[i].position.x - 4.0f), HeightToScreen(buildMenuFishesList[i].position.y + buildMenuFishesTextsDY), -200.0f);
				// Both branches set an empty string, so the slot count does not change what this
				// text shows.
				if(i < buildingCurrentFishes[index]) {
					fishEnergyText.GetComponent<GUIText>().text = string.Empty;
				} else {
					fishEnergyText.GetComponent<GUIText>().text = string.Empty;
				}
				// Left enabled only for types 1 and 5 through 11; for every other type the text is
				// disabled as well as empty.
				if(buildingTypes[index] != 10 && buildingTypes[index] != 9 && buildingTypes[index] != 8 && buildingTypes[index] != 7 && buildingTypes[index] != 6 && buildingTypes[index] != 1 && buildingTypes[index] != 5 && buildingTypes[index] != 11) {
					fishEnergyText.GetComponent<GUIText>().enabled = false;
				}
				fishEnergyText.layer = 8;
				buildMenuFishesTextsList.Add(fishEnergyText);
			}
			GameObject descriptionText = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
			descriptionText.GetComponent<GUIText>().fontSize = (int)(56.0f * padTouchKoeff * fontSizeMultiplier);
			if(isEnglish) {
				// Types 1 and 5 to 11 get fixed lines. For all other types the checks run in
				// order, so missing energy is reported before missing workers; type 2 is exempt
				// from the energy check. For example, a type 3 building with 0 fishes and energy 0
				// shows Not enough energy.
				switch(buildingTypes[currentBuildingMenu]) {
				case 1:
					descriptionText.GetComponent<GUIText>().text = "Resting place";
					descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
					descriptionText.GetComponent<GUIText>().text = "Heals your fishes";
					descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				default:
					if(DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2) {
						descriptionText.GetComponent<GUIText>().text = "Not enough energy";
						descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
						descriptionText.GetComponent<GUIText>().text = "Add a few fishes\nto start production";
						descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else {
						// Only the Produces line sits at label.y - 4. Every other message sits 32
						// units lower, at label.y - 36.
						descriptionText.GetComponent<GUIText>().text = "Produces";
						descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f), -200.0f);
					}
					break;
				}
			} else {
				// Uses the same cases, order and positions as the English branch, with Russian
				// text.
				switch(buildingTypes[currentBuildingMenu]) {
				case 1:
					descriptionText.GetComponent<GUIText>().text = "Тут отдыхают рыбки";
					descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
					descriptionText.GetComponent<GUIText>().text = "Тут лечатся рыбки";
					descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				default:
					if(DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2) {
						descriptionText.GetComponent<GUIText>().text = "Нет энергии";
						descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
						descriptionText.GetComponent<GUIText>().text = "Нет работников";
						descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else {
						descriptionText.GetComponent<GUIText>().text = "Принесет";
						descriptionText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f), -200.0f);
					}
					break;
				}
			}
			descriptionText.layer = 8;
			buildMenuDescriptionsList.Add(descriptionText);
			// The countdown text is placed 112 right of and 72 below the label centre, the same
			// height as the yield number.
			GameObject fullTimerText = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
			fullTimerText.GetComponent<GUIText>().fontSize = (int)(jellyFishX * padTouchKoeff * fontSizeMultiplier);
			fullTimerText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(label.position.x + 112.0f), HeightToScreen(label.position.y - 72.0f), -200.0f);
			// The countdown in seconds is the building's timer divided by its worker count. When
			// fFood is not positive, the divisor is halved to fishes * 0.5 and the text turns red.
			// With 600 on the timer and 2 fishes, it shows 300 normally and 600 without food. A
			// count of 0 or less uses 1 or 0.5 instead, so the divisor is never zero.
			int timeLeft0 = 0;
			if(fFood <= 0) {
				if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
					timeLeft0 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu] / 0.5f);
				} else {
					timeLeft0 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu] / (buildingCurrentFishes[currentBuildingMenu] * 0.5f));
				}
				fullTimerText.GetComponent<GUIText>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
			} else {
				if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
					timeLeft0 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu]);
				} else {
					timeLeft0 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu] / buildingCurrentFishes[currentBuildingMenu]);
				}
				fullTimerText.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			// The timer is hidden for types 1 and 5 to 10. For any other type, it is hidden when
			// there are no workers or, except for type 2, when decoded energy is 0 or less. The
			// yield text and the in: label below repeat the same three-way rule.
			if(buildingTypes[currentBuildingMenu] == 10 || buildingTypes[currentBuildingMenu] == 9 || buildingTypes[currentBuildingMenu] == 8 || buildingTypes[currentBuildingMenu] == 7 || buildingTypes[currentBuildingMenu] == 6 || buildingTypes[currentBuildingMenu] == 1 || buildingTypes[currentBuildingMenu] == 5) {
				fullTimerText.GetComponent<GUIText>().enabled = false;
			} else if(buildingCurrentFishes[currentBuildingMenu] == 0 || (DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2)) {
				fullTimerText.GetComponent<GUIText>().enabled = false;
			} else {
				fullTimerText.GetComponent<GUIText>().enabled = true;
			}
			// Hours come from dividing by 3600. Minutes and seconds use buildingMallUnlockFishes
			// as both divisor and modulus. Hours are not wrapped, so 100 or more hours prints with
			// three digits.
			int tempHours0 = timeLeft0 / 3600;
			int tempMinutes0 = timeLeft0 / buildingMallUnlockFishes % buildingMallUnlockFishes;
			int tempSeconds0 = timeLeft0 % buildingMallUnlockFishes;
			fullTimerText.GetComponent<GUIText>().text = string.Empty;
			// Each field below 10 gets a leading 0, so 2 hours prints as 02 before its colon.
			if(tempHours0 < 10) {
				fullTimerText.GetComponent<GUIText>().text += "0";
			}
			fullTimerText.GetComponent<GUIText>().text += tempHours0 + ":";
			if(tempMinutes0 < 10) {
				fullTimerText.GetComponent<GUIText>().text += "0";
			}
			fullTimerText.GetComponent<GUIText>().text += tempMinutes0 + ":";
			if(tempSeconds0 < 10) {
				fullTimerText.GetComponent<GUIText>().text += "0";
			}
			fullTimerText.GetComponent<GUIText>().text += tempSeconds0;
			fullTimerText.layer = 8;
			buildMenuTimesList.Add(fullTimerText);
			GameObject resoursesText = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
			resoursesText.GetComponent<GUIText>().fontSize = (int)(46.0f * padTouchKoeff * fontSizeMultiplier);
			// The MiddleRight anchor keeps the number's right edge fixed at
			// buildMenuResoursesTextDX from the label centre, whatever its digit count.
			resoursesText.GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
			resoursesText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(label.position.x + buildMenuResoursesTextDX), HeightToScreen(label.position.y - 72.0f), -200.0f);
			// The yield is GetResourcesGeneration for the building's type and level, turned into
			// text by concatenating it with an empty string.
			resoursesText.GetComponent<GUIText>().text = string.Empty + GetResourcesGeneration(buildingTypes[currentBuildingMenu], buildingLevels[currentBuildingMenu]);
			resoursesText.layer = 8;
			if(buildingTypes[currentBuildingMenu] == 10 || buildingTypes[currentBuildingMenu] == 9 || buildingTypes[currentBuildingMenu] == 8 || buildingTypes[currentBuildingMenu] == 7 || buildingTypes[currentBuildingMenu] == 6 || buildingTypes[currentBuildingMenu] == 1 || buildingTypes[currentBuildingMenu] == 5) {
				resoursesText.GetComponent<GUIText>().enabled = false;
			} else if(buildingCurrentFishes[currentBuildingMenu] == 0 || (DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2)) {
				resoursesText.GetComponent<GUIText>().enabled = false;
			} else {
				resoursesText.GetComponent<GUIText>().enabled = true;
			}
			buildMenuResoursesTextList.Add(resoursesText);
			// This caption sits 32 left of the label centre at buildMenuSmallDescriptionsDY and
			// labels the countdown. It has English and Russian variants.
			GameObject fullTimerTextSmall = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
			fullTimerTextSmall.GetComponent<GUIText>().fontSize = (int)(44.0f * padTouchKoeff * fontSizeMultiplier);
			fullTimerTextSmall.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(label.position.x - 32.0f), HeightToScreen(label.position.y + buildMenuSmallDescriptionsDY), -200.0f);
			if(isEnglish) {
				fullTimerTextSmall.GetComponent<GUIText>().text = "in:";
			} else {
				fullTimerTextSmall.GetComponent<GUIText>().text = "через:";
			}
			if(buildingTypes[currentBuildingMenu] == 10 || buildingTypes[currentBuildingMenu] == 9 || buildingTypes[currentBuildingMenu] == 8 || buildingTypes[currentBuildingMenu] == 7 || buildingTypes[currentBuildingMenu] == 6 || buildingTypes[currentBuildingMenu] == 1 || buildingTypes[currentBuildingMenu] == 5) {
				fullTimerTextSmall.GetComponent<GUIText>().enabled = false;
			} else if(buildingCurrentFishes[currentBuildingMenu] == 0 || (DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2)) {
				fullTimerTextSmall.GetComponent<GUIText>().enabled = false;
			} else {
				fullTimerTextSmall.GetComponent<GUIText>().enabled = true;
			}
			fullTimerTextSmall.layer = 8;
			buildMenuSmallDescriptionsList.Add(fullTimerTextSmall);
			// Adds captions for the first two button sprites, the yellow and the red, each placed
			// 2 units below its sprite's centre. The order matters: caption 0 is the one blanked
			// at maximum level.
			for(int i = 0; i < 2; i++) {
				GameObject buttonText = GameObject.Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity) as GameObject;
				buttonText.GetComponent<GUIText>().fontSize = (int)(40.0f * padTouchKoeff * fontSizeMultiplier);
				buttonText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuButtonsList[i].position.x), HeightToScreen(buildMenuButtonsList[i].position.y - 2.0f), -200.0f);
				if(isEnglish) {
					if(i == 0) {
						buttonText.GetComponent<GUIText>().text = "Upgrade";
					} else {
						buttonText.GetComponent<GUIText>().text = "Sell";
					}
				} else {
					if(i == 0) {
						buttonText.GetComponent<GUIText>().text = "Улучшить";
					} else {
						buttonText.GetComponent<GUIText>().text = "Продать";
					}
				}
				buttonText.layer = 8;
				buildMenuButtonsTextsList.Add(buttonText);
			}
		} else {
			// The label is reset to the origin first, because every other position below is
			// computed from buildMenuLabelsList[0].
			buildMenuLabelsList[0].depth = -888;
			buildMenuLabelsList[0].gameObject.layer = 8;
			buildMenuLabelsList[0].position = new Vector2(0.0f, 0.0f);
			buildMenuCloseButtonList[0].depth = -890;
			buildMenuCloseButtonList[0].gameObject.layer = 8;
			buildMenuCloseButtonList[0].position = new Vector2(buildMenuLabelsList[0].position.x + buildMenuLabelsList[0].size.x / 2.0f - 10.0f, buildMenuLabelsList[0].position.y + buildMenuLabelsList[0].size.y / 2.0f - 10.0f);
			// Applies the same fish, empty or locked rule as on creation, this time to the three
			// existing slot sprites.
			for(int i = 0; i < 3; i++) {
				if(i < buildingCurrentFishes[index]) {
					if(buildingTypes[index] == 10 || buildingTypes[index] == 9 || buildingTypes[index] == 8 || buildingTypes[index] == 7 || buildingTypes[index] == 6 || buildingTypes[index] == 1 || buildingTypes[index] == 5) {
						buildMenuFishesList[i].frameName = "bMHouseFishLabel";
					} else {
						buildMenuFishesList[i].frameName = "bMFishLabel";
					}
				} else if(i < buildingMaximumFishes[index]) {
					buildMenuFishesList[i].frameName = "bMNoFishLabel";
				} else {
					buildMenuFishesList[i].frameName = "bMLocked";
				}
				buildMenuFishesList[i].depth = -890;
				buildMenuFishesList[i].gameObject.layer = 8;
				buildMenuFishesList[i].position = new Vector2(buildMenuLabelsList[0].position.x + buildMenuFishesBaseDX + i * buildMenuFishesDX, buildMenuLabelsList[0].position.y + buildMenuFishesBaseDY);
			}
			// Applies the same icon rule. For an unlisted type only the frame is set, so the
			// renderer keeps whatever state it had after the previous call.
			switch(buildingTypes[index]) {
			case 2:
				buildMenuResoursesList[0].frameName = "smallIconEnergy";
				if(buildingCurrentFishes[index] == 0) {
					buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = false;
				} else {
					buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = true;
				}
				break;
			case 4:
				buildMenuResoursesList[0].frameName = "smallIconFresh";
				if(buildingCurrentFishes[index] == 0 || DecodeIntVariable(energy) <= 0) {
					buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = false;
				} else {
					buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = true;
				}
				break;
			case 3:
				buildMenuResoursesList[0].frameName = "smallIconFood";
				if(buildingCurrentFishes[index] == 0 || DecodeIntVariable(energy) <= 0) {
					buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = false;
				} else {
					buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = true;
				}
				break;
			case 1:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
				buildMenuResoursesList[0].frameName = "brick1";
				buildMenuResoursesList[0].gameObject.GetComponent<Renderer>().enabled = false;
				break;
			default:
				buildMenuResoursesList[0].frameName = "brick1";
				break;
			}
			buildMenuResoursesList[0].depth = -890;
			buildMenuResoursesList[0].gameObject.layer = 8;
			buildMenuResoursesList[0].position = new Vector2(buildMenuLabelsList[0].position.x + buildMenuResoursesDX, buildMenuLabelsList[0].position.y + buildMenuResoursesDY);
			// Rewrites the description's font size, text and position using the same cases and
			// order as the creation path.
			buildMenuDescriptionsList[0].GetComponent<GUIText>().fontSize = (int)(56.0f * padTouchKoeff * fontSizeMultiplier);
			if(isEnglish) {
				switch(buildingTypes[currentBuildingMenu]) {
				case 1:
					buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Resting place";
					buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
					buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Heals your fishes";
					buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				default:
					if(DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2) {
						buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Not enough energy";
						buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
						buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Add a few fishes\nto start production";
						buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else {
						buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Produces";
						buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f), -200.0f);
					}
					break;
				}
			} else {
				switch(buildingTypes[currentBuildingMenu]) {
				case 1:
					buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Тут отдыхают рыбки";
					buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
					buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Тут лечатся рыбки";
					buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					break;
				default:
					if(DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2) {
						buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Нет энергии";
						buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
						buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Нет работников";
						buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f - 32.0f), -200.0f);
					} else {
						buildMenuDescriptionsList[0].GetComponent<GUIText>().text = "Принесет";
						buildMenuDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x), HeightToScreen(buildMenuLabelsList[0].position.y - 4.0f), -200.0f);
					}
					break;
				}
			}
			buildMenuDescriptionsList[0].layer = 8;
			
			// Refreshes the countdown size and position before recomputing its value.
			buildMenuTimesList[0].GetComponent<GUIText>().fontSize = (int)(jellyFishX * padTouchKoeff * fontSizeMultiplier);
			buildMenuTimesList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x + 112.0f), HeightToScreen(buildMenuLabelsList[0].position.y - 72.0f), -200.0f);
			// Computes the same countdown as timeLeft0. For example, a timer of 900 with 3 fishes
			// gives 300 when fFood is positive, and 600 in red when fFood is 0.
			int timeLeft1 = 0;
			if(fFood <= 0) {
				if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
					timeLeft1 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu] / 0.5f);
				} else {
					timeLeft1 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu] / (buildingCurrentFishes[currentBuildingMenu] * 0.5f));
				}
				buildMenuTimesList[0].GetComponent<GUIText>().color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
			} else {
				if(buildingCurrentFishes[currentBuildingMenu] <= 0) {
					timeLeft1 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu]);
				} else {
					timeLeft1 = Mathf.RoundToInt(buildingTimersList[currentBuildingMenu] / buildingCurrentFishes[currentBuildingMenu]);
				}
				buildMenuTimesList[0].GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			}
			// Applies the same visibility rule as the first timer: hidden for types 1 and 5 to 10,
			// then for no workers, then for no energy unless type 2.
			if(buildingTypes[currentBuildingMenu] == 10 || buildingTypes[currentBuildingMenu] == 9 || buildingTypes[currentBuildingMenu] == 8 || buildingTypes[currentBuildingMenu] == 7 || buildingTypes[currentBuildingMenu] == 6 || buildingTypes[currentBuildingMenu] == 1 || buildingTypes[currentBuildingMenu] == 5) {
				buildMenuTimesList[0].GetComponent<GUIText>().enabled = false;
			} else if(buildingCurrentFishes[currentBuildingMenu] == 0 || (DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2)) {
				buildMenuTimesList[0].GetComponent<GUIText>().enabled = false;
			} else {
				buildMenuTimesList[0].GetComponent<GUIText>().enabled = true;
			}
			// Uses the same split and zero padding as above. For example, 2 hours produces the
			// prefix 02.
			int tempHours1 = timeLeft1 / 3600;
			int tempMinutes1 = timeLeft1 / buildingMallUnlockFishes % buildingMallUnlockFishes;
			int tempSeconds1 = timeLeft1 % buildingMallUnlockFishes;
			buildMenuTimesList[0].GetComponent<GUIText>().text = string.Empty;
			if(tempHours1 < 10) {
				buildMenuTimesList[0].GetComponent<GUIText>().text += "0";
			}
			buildMenuTimesList[0].GetComponent<GUIText>().text += tempHours1 + ":";
			if(tempMinutes1 < 10) {
				buildMenuTimesList[0].GetComponent<GUIText>().text += "0";
			}
			buildMenuTimesList[0].GetComponent<GUIText>().text += tempMinutes1 + ":";
			if(tempSeconds1 < 10) {
				buildMenuTimesList[0].GetComponent<GUIText>().text += "0";
			}
			buildMenuTimesList[0].GetComponent<GUIText>().text += tempSeconds1;
			buildMenuTimesList[0].layer = 8;
			
			// Refreshes the yield number with its right anchor and recomputes it from the current
			// type and level.
			buildMenuResoursesTextList[0].GetComponent<GUIText>().fontSize = (int)(46.0f * padTouchKoeff * fontSizeMultiplier);
			buildMenuResoursesTextList[0].GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
			buildMenuResoursesTextList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x + buildMenuResoursesTextDX), HeightToScreen(buildMenuLabelsList[0].position.y - 72.0f), -200.0f);
			buildMenuResoursesTextList[0].GetComponent<GUIText>().text = string.Empty + GetResourcesGeneration(buildingTypes[currentBuildingMenu], buildingLevels[currentBuildingMenu]);
			buildMenuResoursesTextList[0].layer = 8;
			if(buildingTypes[currentBuildingMenu] == 10 || buildingTypes[currentBuildingMenu] == 9 || buildingTypes[currentBuildingMenu] == 8 || buildingTypes[currentBuildingMenu] == 7 || buildingTypes[currentBuildingMenu] == 6 || buildingTypes[currentBuildingMenu] == 1 || buildingTypes[currentBuildingMenu] == 5) {
				buildMenuResoursesTextList[0].GetComponent<GUIText>().enabled = false;
			} else if(buildingCurrentFishes[currentBuildingMenu] == 0 || (DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2)) {
				buildMenuResoursesTextList[0].GetComponent<GUIText>().enabled = false;
			} else {
				buildMenuResoursesTextList[0].GetComponent<GUIText>().enabled = true;
			}
			
			// Refreshes the in: caption's size, position, language and visibility using the same
			// rule as the timer.
			buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().fontSize = (int)(44.0f * padTouchKoeff * fontSizeMultiplier);
			buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(buildMenuLabelsList[0].position.x - 32.0f), HeightToScreen(buildMenuLabelsList[0].position.y + buildMenuSmallDescriptionsDY), -200.0f);
			if(isEnglish) {
				buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().text = "in:";
			} else {
				buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().text = "через:";
			}
			if(buildingTypes[currentBuildingMenu] == 10 || buildingTypes[currentBuildingMenu] == 9 || buildingTypes[currentBuildingMenu] == 8 || buildingTypes[currentBuildingMenu] == 7 || buildingTypes[currentBuildingMenu] == 6 || buildingTypes[currentBuildingMenu] == 1 || buildingTypes[currentBuildingMenu] == 5) {
				buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().enabled = false;
			} else if(buildingCurrentFishes[currentBuildingMenu] == 0 || (DecodeIntVariable(energy) <= 0 && buildingTypes[currentBuildingMenu] != 2)) {
				buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().enabled = false;
			} else {
				buildMenuSmallDescriptionsList[0].GetComponent<GUIText>().enabled = true;
			}
			buildMenuSmallDescriptionsList[0].layer = 8;
		}
		// Runs on both paths. When the level equals the type's maximum level, this hides sprite 0
		// (the yellow button) and sprite 2 (the coin beside it) and blanks caption 0.
		if(buildingLevels[currentBuildingMenu] == GetBuildingMaximumLevel(buildingTypes[currentBuildingMenu])) {
			buildMenuButtonsList[0].gameObject.GetComponent<Renderer>().enabled = false;
			buildMenuButtonsList[2].gameObject.GetComponent<Renderer>().enabled = false;
			buildMenuButtonsTextsList[0].GetComponent<GUIText>().text = string.Empty;
		}
	}
}
