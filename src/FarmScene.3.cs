/*
 * Builds and removes the booster shop popup, handles string messages from native code, starts
 * in-app purchases and saves progress. CreateBoostersShopLabel builds the popup's sprites and
 * GUIText labels for the booster in currentShoppingBooster. For page 1 it records them in the
 * secondBoostersShop lists, which RemoveBoostersShopLabel destroys and clears. The CallUnityFrom
 * handlers each take one string, and several of them store the result in PlayerPrefs. BuyProduct
 * maps a product index to a store id passed to MyNDK.BuyItem, while SaveAllTimers and SaveAllStars
 * write fixed-size arrays to PlayerPrefs under indexed keys.
 */
using UnityEngine;
using System;
using zUnity;

public partial class FarmScene : MonoBehaviour {

	/// <summary>
	/// Starts the pink popup appear animation, then builds the popup only when shopSpritesList is
	/// empty. Text depends on isEnglish, isGiftState, isOnline and openedLevel. With
	/// createShopAtZero every object is placed at its final spot; otherwise it is parked at x -9999
	/// to be moved in later.
	/// </summary>
	private void CreateBoostersShopLabel(int page) {
		pinkIsAnimating = true;
		pinkIsAnimatingUp = true;
		pinkAnimationCurrentScale = pinkAnimationBaseScale;
		pinkAnimationCurrentAlpha = 0.0f;
		pinkIsAppearing = true;

		// When shopSpritesList has entries, the only extra step is resetting
		// currentShoppingBooster to 0; no fade, sprites or texts are created.
		if (shopSpritesList.Count > 0) {
			currentShoppingBooster = 0;
		}else{
			// The fade covers the visible width scaled by bubblesSuperAnimationSpeed and divided
			// by padTouchKoeff, e.g. width 1024, speed 2, koeff 2 gives 1024 across and twice
			// cameraHeight down.
			blackFade.size = new Vector2((ConvertVisibleScreenWidth() * bubblesSuperAnimationSpeed) / padTouchKoeff, cameraHeight * bubblesSuperAnimationSpeed);
			blackFade.gameObject.GetComponent<Renderer>().enabled = true;
			isBlackFading = true;
			isBlackFadingIn = true;
			blackFade.depth = -10;

			// Overrides the appear setup above so the popup starts at full scale and alpha instead
			// of growing in from alpha 0.
			if (createShopAtZero) {
				pinkIsAnimating = true;
				pinkIsAnimatingUp = false;
				pinkIsAppearing = true;
				pinkAnimationCurrentScale = 1.0f;
				pinkAnimationCurrentAlpha = 1.0f;
			}

			// Page 1 gives window value 2; the cast to byte wraps for page values of 255 and
			// above.
			currentBoosterWindow = (byte)(page + 1);

			OTSprite xSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			
			xSprite._spriteContainer = SharkTextures;
			xSprite.frameName = "shopButtonClose";
			xSprite.depth = -996;
			if (createShopAtZero) {
				// Places the close button 20 units in from the right and top edges, measured from
				// its centre by half its size, plus an extra 999 vertically.
				xSprite.position = new Vector2 (visibleScreenWidth / 2.0f - 20.0f - xSprite.size.x / 2.0f, cameraHeight / 2.0f - 20.0f - xSprite.size.y / 2.0f + 999.0f);
			}else{
				// Off-screen parking spot; objects stay there until moved.
				xSprite.position = new Vector2(-9999.0f, 0.0f);
			}
			xSprite.gameObject.layer = 8;

			OTSprite _shopButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			
			_shopButton._spriteContainer = SharkTextures;
			// Booster 6 uses a different button frame; every other value gets the green shop
			// button.
			if(currentShoppingBooster == 6){
				_shopButton.frameName = "superSaleButtonEng";
			}
			else
				_shopButton.frameName = "shopButtonGreen";
			// Stores the sprite's current size as its real size, the same step the loop at the end
			// repeats for every recorded sprite.
			_shopButton.realSizeX = _shopButton.size.x;
			_shopButton.realSizeY = _shopButton.size.y;
			_shopButton.depth = -996;
			if (createShopAtZero) {
				_shopButton.position = new Vector2 (0.0f, -130.0f);
			}else{
				_shopButton.position = new Vector2(-9999.0f, 0.0f);
			}
			_shopButton.gameObject.layer = 8;

			OTSprite iconSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			// Only values 1 to 6 set a container and frame, so any other booster value leaves the
			// icon sprite without either.
			switch(currentShoppingBooster){
			case 1:
				iconSprite._spriteContainer = SharkTextures;
				iconSprite.frameName = "hammer";
				break;
			case 2:
				iconSprite._spriteContainer = SharkTextures;
				iconSprite.frameName = "brush";
				break;
			case 3:
				iconSprite._spriteContainer = SharkTextures;
				iconSprite.frameName = "bucket";
				break;
			case 4:
				if(isGiftState){
					iconSprite._spriteContainer = SharkTextures;
					iconSprite.frameName = "bigMovesLabel";
				}else{
					iconSprite._spriteContainer = SharkTextures;
					iconSprite.frameName = "bigMovesLabel";
				}
				break;
			case 5:
				if(isGiftState){
					iconSprite._spriteContainer = SharkTextures;
					iconSprite.frameName = "rubies420";
				}else{
					iconSprite._spriteContainer = SharkTextures;
					iconSprite.frameName = "bigMovesLabel";
				}
				break;
			case 6:
				if(isGiftState){
					iconSprite._spriteContainer = SharkTextures;
					iconSprite.frameName = "rubies420";
				}else{
					iconSprite._spriteContainer = SharkTextures;
					iconSprite.frameName = "bigMovesLabel";
				}
				break;
			}
			// Booster 6 keeps its icon object but hides its renderer, so the label sprite shows
			// alone.
			if(currentShoppingBooster == 6)
				iconSprite.gameObject.GetComponent<Renderer>().enabled = false;
			iconSprite.depth = -996;
			if (createShopAtZero) {
				iconSprite.position = new Vector2 (0.0f, 62.0f);
			}else{
				iconSprite.position = new Vector2(-9999.0f, 0.0f);
			}
			iconSprite.gameObject.layer = 8;

			OTSprite dskSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			
			dskSprite._spriteContainer = SharkTextures;
			if(currentShoppingBooster == 6){
				dskSprite.frameName = "superSaleLabel";
			}
			else
				dskSprite.frameName = "shopLabelBack";
			// The label background gets depth -995, one step from the -996 used by the close
			// button, shop button and icon.
			dskSprite.depth = -995;
			if (createShopAtZero) {
				dskSprite.position = new Vector2 (0.0f, 0.0f);
			}else{
				dskSprite.position = new Vector2(-9999.0f, 0.0f);
			}
			dskSprite.gameObject.layer = 8;

			// Only page 1 records the sprites and creates the texts, so RemoveBoostersShopLabel
			// can find and destroy only those objects.
			if (page == 1) { 
				secondBoostersShopSpritesList.Add(xSprite);
				secondBoostersShopSpritesList.Add(_shopButton);
				secondBoostersShopSpritesList.Add(iconSprite);
				secondBoostersShopSpritesList.Add(dskSprite);
			
				// Each text starts at x -999 and is then moved with WidthToScreen and
				// HeightToScreen, which turn scene coordinates into GUIText screen positions.
				GameObject mainTextX = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
				// Font size is the base size times padTouchKoeff and fontSizeMultiplier, truncated
				// to int: base 50, koeff 2, multiplier 1.1 gives 110.
				mainTextX.GetComponent<GUIText>().fontSize = (int) (50.0f * padTouchKoeff * fontSizeMultiplier);
				// The sizes list holds one base size per text in secondBoostersShopTextsList and
				// is filled in the same order, four entries per build.
				secondBoostersShopTextsSizesList.Add(50);
				if (createShopAtZero) {
					mainTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildMenuHeaderDY), -200.0f);
				}else{
					mainTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
				}
				mainTextX.gameObject.layer = 8;
				mainTextX.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				if (isEnglish) {
					switch(currentShoppingBooster){
					case 1:
						mainTextX.GetComponent<GUIText>().text = "Magic Hammer";
						break;
					case 2:
						mainTextX.GetComponent<GUIText>().text = "Magic Brush";
						break;
					case 3:
						mainTextX.GetComponent<GUIText>().text = "Magic Blob";
						break;
					case 4:
						mainTextX.GetComponent<GUIText>().text = "Extra Moves";
						break;
					case 5:
						if(isOnline)
							mainTextX.GetComponent<GUIText>().text = "Thank you for your purchase!";
						else{
							mainTextX.GetComponent<GUIText>().fontSize = (int) (48.0f * padTouchKoeff * fontSizeMultiplier);
							// Overwrites the base size just added so the sizes list keeps matching
							// the smaller 48 font used for the offline case.
							secondBoostersShopTextsSizesList[secondBoostersShopTextsSizesList.Count - 1] = 48;
							mainTextX.GetComponent<GUIText>().text = "Limited time";
						}
						break;
					case 6:
						mainTextX.GetComponent<GUIText>().text = string.Empty;
						break;
					}
				}else{
					switch(currentShoppingBooster){
					case 1:
						mainTextX.GetComponent<GUIText>().text = "Волшебный Молоток";
						break;
					case 2:
						mainTextX.GetComponent<GUIText>().text = "Волшебная Кисть";
						break;
					case 3:
						mainTextX.GetComponent<GUIText>().text = "Волшебная Капля";
						break;
					case 4:
						mainTextX.GetComponent<GUIText>().text = "Дополнительные ходы";
						break;
					case 5:
						mainTextX.GetComponent<GUIText>().text = "Сверкающие рубины";
						break;
					case 6:
						mainTextX.GetComponent<GUIText>().text = string.Empty;
						break;
					}
				}
				secondBoostersShopTextsList.Add(mainTextX);

				// The count label shows "x 3" except in gift state or for booster 5, where it is
				// empty; its position is the same in both branches.
				GameObject xTextX = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
				xTextX.GetComponent<GUIText>().fontSize = (int) (45.0f * padTouchKoeff * fontSizeMultiplier);
				secondBoostersShopTextsSizesList.Add(45);
				xTextX.gameObject.layer = 8;
				xTextX.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				if(currentShoppingBooster == 5){
					xTextX.GetComponent<GUIText>().text = string.Empty;
					if (createShopAtZero) {
						xTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (84.0f), HeightToScreen (40.0f), -200.0f);
					}else{
						xTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f); 
					}
				}else{
					if(isGiftState)
						xTextX.GetComponent<GUIText>().text = string.Empty;
					else
						xTextX.GetComponent<GUIText>().text = "x 3";
					if (createShopAtZero) {
						xTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (84.0f), HeightToScreen (40.0f), -200.0f);
					}else{
						xTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f); 
					}
				}
				secondBoostersShopTextsList.Add(xTextX);

				// Caption for the shop button: "Next" in gift state in English, "OK" for booster 5
				// while offline, otherwise a play label.
				GameObject shopTextX = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
				shopTextX.GetComponent<GUIText>().fontSize = (int) (45.0f * padTouchKoeff * fontSizeMultiplier);
				secondBoostersShopTextsSizesList.Add(45);
				if (createShopAtZero) {
					shopTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildMenuResoursesTextDX), -200.0f);
				}else{
					shopTextX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f); 
				}
				shopTextX.gameObject.layer = 8;
				shopTextX.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				if (isEnglish) {
					if(isGiftState)
						shopTextX.GetComponent<GUIText>().text = "Next";
					else{
						if(currentShoppingBooster == 5 && !isOnline)
							shopTextX.GetComponent<GUIText>().text = "OK";
						else
							shopTextX.GetComponent<GUIText>().text = "Play On";
					}
				}else{
					if(isGiftState){
						// In the non-English gift state booster 6 gets an empty caption, matching
						// its sale button frame.
						if(currentShoppingBooster == 6)
							shopTextX.GetComponent<GUIText>().text = string.Empty;
						else
							shopTextX.GetComponent<GUIText>().text = "Классно";
					}else{
						if(currentShoppingBooster == 5 && !isOnline)
							shopTextX.GetComponent<GUIText>().text = "OK";
						else
							shopTextX.GetComponent<GUIText>().text = "Играть";
					}
				}
				secondBoostersShopTextsList.Add(shopTextX);

				GameObject textX = (GameObject)Instantiate(textPrefab, new Vector3(-999.0f, 0.0f, -200.0f), Quaternion.identity);
				// Booster 6 uses a 28 base size for the body text, others 32; the sizes list
				// records the same base value.
				if(currentShoppingBooster == 6){
					textX.GetComponent<GUIText>().fontSize = (int) (28.0f * padTouchKoeff * fontSizeMultiplier);
					secondBoostersShopTextsSizesList.Add(28);
				}
				else{
					textX.GetComponent<GUIText>().fontSize = (int) (32.0f * padTouchKoeff * fontSizeMultiplier);
					secondBoostersShopTextsSizesList.Add(32);
				}
				textX.gameObject.layer = 8;
				textX.GetComponent<GUIText>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
				if (isEnglish) {
					if(isGiftState){
						textX.GetComponent<GUIText>().text = "Congratulations!\nNow you have the new Magic Item!";
						if (createShopAtZero) {
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (-54.0f), -200.0f);
						}else{
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
						}
					}else{
						if (createShopAtZero) {
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildingsShopSmallLabelsDY), -200.0f);
						}else{
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
						}
						// This switch has no case for 6, so the body text stays as the prefab's
						// text, at the position set just above.
						switch(currentShoppingBooster){
						case 1:
							textX.GetComponent<GUIText>().text = "You have bought 3 Magic Hammers!";
							break;
						case 2:
							textX.GetComponent<GUIText>().text = "You have bought 3 Magic Brushes!";
							break;
						case 3:
							textX.GetComponent<GUIText>().text = "You have bought 3 Magic Blobs!";
							break;
						case 4:
							textX.GetComponent<GUIText>().text = "You have bought 3 Extra Moves!";
							break;
						case 5:
							if(isOnline)
								textX.GetComponent<GUIText>().text = "You've made the RIGHT choice!";
							else{
								textX.GetComponent<GUIText>().fontSize = (int) (45.0f * padTouchKoeff * fontSizeMultiplier);
								// As with the header, the last sizes entry is overwritten so it
								// matches the 45 font set for the offline message.
								secondBoostersShopTextsSizesList[secondBoostersShopTextsSizesList.Count - 1] = 45;
								textX.GetComponent<GUIText>().text = "No internet\nconnection!";
							}
							break;
						}
					}
				}else if(isGiftState){
					switch(currentShoppingBooster){
					case 4:
						if (createShopAtZero) {
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildingsShopSmallLabelsDY), -200.0f);
						}else{
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
						}
						textX.GetComponent<GUIText>().text = "Поздравляем!\nВы получили 5 дополнительных ходов";
						break;
					case 5:
						if (createShopAtZero) {
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildingsShopSmallLabelsDY), -200.0f);
						}else{
							textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
						}
						textX.GetComponent<GUIText>().text = "Поздравляем!\nВы нашли 3 рубина!";
						break;
					case 6:
							if (createShopAtZero) {
								textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildingsShopSmallLabelsDY), -200.0f);
							}else{
								textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
							}
							// Booster 6 shows a time-formatted string in the body slot.
							textX.GetComponent<GUIText>().text = "0:00:00";
							break;
					default:
							// Levels above 10 get the "received" wording, levels up to 10 the
							// "opened" wording; both sit at -54.
							if(openedLevel > 10){
								textX.GetComponent<GUIText>().text = "Поздравляем!\nВы получили магию!";
								if (createShopAtZero) {
									textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (-54.0f), -200.0f);
								}else{
									textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
								}
							}else{
								textX.GetComponent<GUIText>().text = "Поздравляем!\nВы открыли новую магию!";
								if (createShopAtZero) {
									textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (-54.0f), -200.0f);
								}else{
									textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
								}
							}
							break;
					}
				}else{
					if (createShopAtZero) {
						textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (0.0f), HeightToScreen (buildingsShopSmallLabelsDY), -200.0f);
					}else{
						textX.GetComponent<GUIText>().transform.position = new Vector3 (WidthToScreen (-9999.0f), HeightToScreen (0.0f), -200.0f);
					}
					switch(currentShoppingBooster){
					case 1:
						textX.GetComponent<GUIText>().text = "Вы купили Волшебный Молоток!";
						break;
					case 2:
						textX.GetComponent<GUIText>().text = "Вы купили Волшебную Кисть!";
						break;
					case 3:
						textX.GetComponent<GUIText>().text = "Вы купили Волшебную Каплю!";
						break;
					case 4:
						textX.GetComponent<GUIText>().text = "Поздравляем!\nВы получили\n3 дополнительных хода";
						break;
					case 5:
						if(isOnline)
							textX.GetComponent<GUIText>().text = "Вы приобрели стартовый набор";
						else{
							textX.GetComponent<GUIText>().fontSize = (int) (45.0f * padTouchKoeff * fontSizeMultiplier);
							secondBoostersShopTextsSizesList[secondBoostersShopTextsSizesList.Count - 1] = 45;
							textX.GetComponent<GUIText>().text = "Нет соединения\nс интернетом!";
						}
						break;
					}
				}
				secondBoostersShopTextsList.Add(textX);

				// Runs over the whole list, so any sprites still recorded from an earlier build
				// without a removal in between are updated too.
				for (int a = 0; a < secondBoostersShopSpritesList.Count; a++){
					secondBoostersShopSpritesList[a].realSizeX = secondBoostersShopSpritesList[a].size.x;
					secondBoostersShopSpritesList[a].realSizeY = secondBoostersShopSpritesList[a].size.y;
				}
			}
		}
	}

	/// <summary>
	/// Undoes a page 1 build: destroys each recorded sprite's GameObject and each text GameObject;
	/// other page values do nothing.
	/// </summary>
	private void RemoveBoostersShopLabel(int page) {
		if (page == 1) {
			for (int a = 0; a < secondBoostersShopSpritesList.Count; a++){
				Destroy (secondBoostersShopSpritesList[a].gameObject);
			}

			for (int a = 0; a < secondBoostersShopTextsList.Count; a++){
				Destroy (secondBoostersShopTextsList[a]);
			}

			// Clearing all three lists, including the sizes list, keeps them in step for the next
			// build.
			secondBoostersShopSpritesList.Clear();
			secondBoostersShopTextsList.Clear();
			secondBoostersShopTextsSizesList.Clear();
		}
	}

	public void CallUnityFromFakePurchases (string message) {
	}

	public void CallUnityFromInApp (string message) {
		// The message must hold two parts split by "@#$"; both parts are read unconditionally and
		// passed to VerifyPurchase.
		string[] pauseStr = message.Split (new string[] { "@#$" }, StringSplitOptions.None);
		if (!isEditor) {
			// In the editor the split still runs but no verification call is made.
			MyNDK.VerifyPurchase ("YOUR_LICENSE_PUBLIC_KEY", pauseStr [0], pauseStr [1]);
		}
	}

	public void CallUnityFromDeviceModel (string message) {
		deviceModel = message;
	}

	public void CallUnityFromLanguage (string message) {
		// Only the exact strings "RU", "ru" and "Ru" select non-English text; anything else,
		// including "rU" or a region suffix, selects English.
		if (message == "RU" || message == "ru" || message == "Ru")
			isEnglish = false;
		else
			isEnglish = true;
	}

	public void CallUnityFromIOSCurrentVersion (string message) {
		int value = 0;
		// A message that is not an integer leaves value at 0, so baseVersion becomes 0.
		int.TryParse (message, out value);
		baseVersion = value;
	}
	
	private void CreateBuildButton() {
		buildButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		
		buildButton._spriteContainer = SharkTextures;
		buildButton.frameName = "buildButton";
		buildButton.depth = -9;
		// Both buttons sit 20 units in from the left edge: visibleScreenWidth 1024, padTouchKoeff
		// 1 and width 100 give x = -512 + 20 + 50 = -442.
		buildButton.position = new Vector2(-visibleScreenWidth / (2.0f * padTouchKoeff) + 20.0f + buildButton.size.x / 2.0f, cameraHeight / 2.0f - 238.0f);
		buildButton.gameObject.layer = 8;

		mapButton = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		
		mapButton._spriteContainer = SharkTextures;
		mapButton.frameName = "exitButton";
		mapButton.depth = -984;
		mapButton.position = new Vector2(-visibleScreenWidth / (2.0f * padTouchKoeff) + 20.0f + mapButton.size.x / 2.0f, cameraHeight / 2.0f - 143.0f);
		// Unlike the build button, the map button stays on layer 0.
		mapButton.gameObject.layer = 0;

	}

	private void RemoveBuildButton() {
		// Each button is checked separately, so a missing one does not stop the other from being
		// destroyed; the fields keep their references.
		if (buildButton != null) {
			Destroy(buildButton.gameObject);
		}
		
		if (mapButton != null) {
			Destroy(mapButton.gameObject);
		}
	}

	public void CallUnityFromIOSReadAd (string message) {
	}

	public void CallUnityFromIOSRead (string message) {
	}

	public void CallUnityFromLevels (string message) {
		// int.TryParse writes 0 to levelsId on a bad message, and that 0 is then saved.
		int.TryParse (message, out levelsId);
		PlayerPrefs.SetInt( "LevelsIdZZC", levelsId);
	}

	public void CallUnityFromGG (string message) {
		// Same pattern as the levels handler: a message that does not parse stores and saves 0.
		int.TryParse (message, out ggID);
		PlayerPrefs.SetInt( "GGIDZZC", ggID);
	}

	public void CallUnityFromIOS (string message) {
		int temp = -1;
		// A message that is not a number is no id and is ignored.
		if(int.TryParse (message, out temp) && temp != playerID){
			// A new id is taken only if none was accepted before (pIDChanges 0) or the current id
			// is -1; e.g. after accepting 42, a later 57 is ignored.
			if(pIDChanges == 0 || playerID == -1){
				pIDChanges++;
				PlayerPrefs.SetInt( "PIDChangesZYC", pIDChanges);
				playerID = temp;
				PlayerPrefs.SetInt( "PlayerIDZZC", playerID);
				// Resets maxDatabaseLevel and writes a level entry of 0 using the current
				// levelsId, so a levels message handled earlier supplies that value.
				if(!isEditor && playerID != -1){
					maxDatabaseLevel = 0;
					MyNDK.WriteToLevels(levelsId, playerID, uniqueID, 0);
				}
			}
		}
	}

	public void CallUnityFromIOSDate (string message) {
		firstDate = message;
		PlayerPrefs.SetString("FirstDateZYC", firstDate);
	}

	public void CallUnityFromIOSRetention (string message) {
		retention = message;
		PlayerPrefs.SetString("RetentionZYC", retention);
	}

	// 0 - brush, 1 - bucket, 2 - hammer, 3 - moves, 4 - lives, 5 - rubies1, 6 - rubies2, 7 - rubies3, 8 - rubies6, 9 - vip rubies, 10 - sale, 11-16 - superSale
	private void BuyProduct(byte productIndex){
		// Indices 0 to 9 set notNewSession; the sale indices 10 to 16 leave it unchanged.
		if(productIndex >= 0 && productIndex <= 9){
			notNewSession = true;
		}

		// Counted before the switch, so an index above 16, which matches no case, still increments
		// totalBuyLaunches.
		totalBuyLaunches++;

		switch(productIndex){
		case 0:
			MyNDK.BuyItem("com.lantanor.magicseasaga.brushes", "YOUR_PURCHASE_KEY");
			break;
		case 1:
			MyNDK.BuyItem("com.lantanor.magicseasaga.buckets", "YOUR_PURCHASE_KEY");
			break;
		case 2:
			MyNDK.BuyItem("com.lantanor.magicseasaga.hammers", "YOUR_PURCHASE_KEY");
			break;
		case 3:
			MyNDK.BuyItem("com.lantanor.magicseasaga.moves", "YOUR_PURCHASE_KEY");
			break;
		case 4:
			MyNDK.BuyItem("com.lantanor.magicseasaga.lives", "YOUR_PURCHASE_KEY");
			break;
		case 5:
			MyNDK.BuyItem("com.lantanor.magicseasaga.rubies1", "YOUR_PURCHASE_KEY");
			break;
		case 6:
			MyNDK.BuyItem("com.lantanor.magicseasaga.rubies2", "YOUR_PURCHASE_KEY");
			break;
		case 7:
			MyNDK.BuyItem("com.lantanor.magicseasaga.rubies3", "YOUR_PURCHASE_KEY");
			break;
		case 8:
			MyNDK.BuyItem("com.lantanor.magicseasaga.rubies6", "YOUR_PURCHASE_KEY");
			break;
		case 9:
			MyNDK.BuyItem("com.lantanor.magicseasaga.viprubies", "YOUR_PURCHASE_KEY");
			break;
		case 10:
			MyNDK.BuyItem("com.lantanor.magicseasaga.sale", "YOUR_PURCHASE_KEY");
			break;
		case 11:
			MyNDK.BuyItem("com.lantanor.magicseasaga.supersale1", "YOUR_PURCHASE_KEY");
			break;
		case 12:
			MyNDK.BuyItem("com.lantanor.magicseasaga.supersale2", "YOUR_PURCHASE_KEY");
			break;
		case 13:
			MyNDK.BuyItem("com.lantanor.magicseasaga.supersale3", "YOUR_PURCHASE_KEY");
			break;
		case 14:
			MyNDK.BuyItem("com.lantanor.magicseasaga.supersale4", "YOUR_PURCHASE_KEY");
			break;
		case 15:
			MyNDK.BuyItem("com.lantanor.magicseasaga.supersale5", "YOUR_PURCHASE_KEY");
			break;
		case 16:
			MyNDK.BuyItem("com.lantanor.magicseasaga.supersale6", "YOUR_PURCHASE_KEY");
			break;
		}
	}

	private void SaveAllTimers(){
		// Writes 24 entries with keys built from the index, so hoursTimers must have at least 24
		// elements.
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
		PlayerPrefs.SetFloat("HoursTimers12ZYC", hoursTimers[12]);
		PlayerPrefs.SetFloat("HoursTimers13ZYC", hoursTimers[13]);
		PlayerPrefs.SetFloat("HoursTimers14ZYC", hoursTimers[14]);
		PlayerPrefs.SetFloat("HoursTimers15ZYC", hoursTimers[15]);
		PlayerPrefs.SetFloat("HoursTimers16ZYC", hoursTimers[16]);
		PlayerPrefs.SetFloat("HoursTimers17ZYC", hoursTimers[17]);
		PlayerPrefs.SetFloat("HoursTimers18ZYC", hoursTimers[18]);
		PlayerPrefs.SetFloat("HoursTimers19ZYC", hoursTimers[19]);
		PlayerPrefs.SetFloat("HoursTimers20ZYC", hoursTimers[20]);
		PlayerPrefs.SetFloat("HoursTimers21ZYC", hoursTimers[21]);
		PlayerPrefs.SetFloat("HoursTimers22ZYC", hoursTimers[22]);
		PlayerPrefs.SetFloat("HoursTimers23ZYC", hoursTimers[23]);
	}
	private void SaveAllStars(){
		// Saves stars for levels 0 to 199 under "StarsOnLevelZYC" plus the index; starsOnLevel
		// must hold at least 200 entries.
		for (int a = 0; a < 200; a++) {
			PlayerPrefs.SetInt("StarsOnLevelZYC" + a, starsOnLevel[a]);
		}
	}

}
