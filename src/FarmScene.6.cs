/*
 * Builds the farm's building sprites and the top resource display, allocates the animation work
 * arrays, filters sound playback and removes the resource display again. CreateBuildings creates
 * eight sets of building sprite, backdrop and text. It loads saved per-building state from
 * PlayerPrefs into bTypes, bCurrentFishes, bLevels and bStateTimers, fills the parallel
 * per-building lists and then calls RedrawBuildings. CreateResourcesLabels creates the gold, fish,
 * energy, food and fresh sprites, texts and bars, whose fields RemoveResourcesLabels later
 * destroys. CreateArrays allocates zeroed jagged arrays of shape [200][3] and
 * [turtleMaxKeyFrames][200][3].
 */
using System;
using UnityEngine;
using static GameLogicStart;

public partial class FarmScene : MonoBehaviour
{
	/// <summary>
	/// Always creates eight visual sets, whatever maximumRealBuildings is. Every list here is
	/// appended to and never cleared, so a second call makes each list longer.
	/// </summary>
	private void CreateBuildings()
	{
		for (int i = 0; i < 8; i++)
		{
			// Each pass creates one building sprite, one backdrop sprite and one text object. They
			// are added at the same index to realBuildings, realBuildingsResources and
			// realBuildingsTexts, so the three lists stay aligned by building index.
			OTSprite tempSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			tempSprite._spriteContainer = SharkTextures;
			tempSprite.frameName = "buildingEmpty0";
			tempSprite.maxDt = 1.0f;
			tempSprite.depth = -500;
			
			tempSprite.position = new Vector2(-9999, 0);
			
			realBuildings.Add(tempSprite);
			
			OTSprite resourcesBackGround = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
			resourcesBackGround._spriteContainer = SharkTextures;
			resourcesBackGround.frameName = "fadeSquare";
			resourcesBackGround.depth = -523;
			// The backdrop starts with its renderer disabled, so it is not drawn until other code
			// enables it.
			resourcesBackGround.gameObject.GetComponent<Renderer>().enabled = false;
			resourcesBackGround.position = new Vector2(-9999, 0);
			
			realBuildingsResources.Add(resourcesBackGround);
			
			GameObject 	text = GameObject.Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity) as GameObject;
			
			// Font size scales with padTouchKoeff and fontSizeMultiplier and is truncated by the
			// int cast. For example, 32 * 1.5 * 1.1 = 52.8 becomes 52.
			text.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
			text.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(0.0f), HeightToScreen(0.0f), -200);
			text.gameObject.layer = 0;
			
			text.GetComponent<GUIText>().text = String.Empty;
			
			realBuildingsTexts.Add(text);
		}
		
		// Saved values are read under the key prefix plus the index. On a fresh save, the default
		// type is 0 for indices 1 to 5 and -1 for index 0 and for 6 and up: bTypes[0] = -1,
		// bTypes[3] = 0, bTypes[7] = -1.
		for (int i = 0; i < maximumRealBuildings; i++)
		{
			if (i < 6 && i > 0)
			{
				bTypes[i] = PlayerPrefs.GetInt(("BTypesZYC" + i), 0);
			}
			else
			{
				bTypes[i] = PlayerPrefs.GetInt(("BTypesZYC" + i), -1);
			}
			bCurrentFishes[i] = PlayerPrefs.GetInt(("BCurrentFishesZYC" + i), 0);
			bLevels[i] = PlayerPrefs.GetInt(("BLevelsZYC" + i), 0);
		}
		
		// Index 0 measures from preGatesDX, and every other index measures from 574. Both add i *
		// realBuildingSizeX + 99.5 and subtract half the visible width in scaled units. With
		// realBuildingSizeX 200, visibleScreenWidth 1024 and padTouchKoeff 1, i = 2 gives 574 +
		// 400 + 99.5 - 512 = 561.5.
		for (int i = 0; i < maximumRealBuildings; i++)
		{
			if (i == 0)
			{
				buildingPositionsX.Add (preGatesDX + (i * realBuildingSizeX) + 99.5f - visibleScreenWidth / (2.0f * padTouchKoeff));
			}
			else
			{
				buildingPositionsX.Add (574.0F + (i * realBuildingSizeX) + 99.5f - visibleScreenWidth / (2.0f * padTouchKoeff));
			}
			// One entry is appended per building to each parallel list, so index i in every list
			// refers to the same building as buildingPositionsX[i].
			buildingMaximumFishes.Add(0);
			buildingCurrentFishes.Add(0);
			realBuildingsResourcesDY.Add (0.0f);
				realBuildingsResourcesTimer.Add (99999.0f);
				realBuildingsResourcesTries.Add (0);
				realBuildingsResourcesGoingDown.Add (false);
			// Only a saved type of exactly 0 is copied. Any other saved type, including a positive
			// one, starts as -1 in buildingTypes, and buildingLevels starts at 0 whatever bLevels
			// holds.
			if (bTypes[i] == 0)
			{
				buildingTypes.Add (0); 	
			}
			else
			{
				buildingTypes .Add (-1); 
			}
			buildingLevels.Add (0);
		}
		
		// Exactly 39 timers are loaded, independent of maximumRealBuildings, so bStateTimers must
		// have at least 39 slots.
		for (int i = 0; i < 39; i++)
		{
			bStateTimers[i] = PlayerPrefs.GetFloat("BStateTimersZYC" + i, 0.0f);
		}
		
		// Runs last, after every list above has an entry for each building.
		RedrawBuildings();
	}
	
	
	/// <summary>
	/// Sound 22 is dropped while sound22Timer is above zero. Every other number, and 22 once the
	/// timer is zero or less, goes to sM.PlayRealSound with the same fixed extra arguments.
	/// </summary>
	private void PlaySound(int soundNumber)
	{
		if (sound22Timer > 0 && soundNumber == 22)
		{
		}
		else
		{
			sM.PlayRealSound(soundNumber, 1, 1, false, false, false, false);
		}
	}
	
	
	
	/// <summary>
	/// Allocates twelve [200][3] arrays and seven [turtleMaxKeyFrames][200][3] arrays, all starting
	/// at zero. Calling it again replaces them and discards their contents.
	/// </summary>
	private void CreateArrays() //вспомогательные массивы для различных анимаций
	{
		animFrameRate  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animFrameRate[i]  = new float[3];
		}
		
		animMaxDT  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animMaxDT[i] = new float[3];
		}
		
		animVX  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animVX[i] = new float[3];
		}
		
		animVY  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animVY[i] = new float[3];
		}
		
		animRealScale  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animRealScale[i] = new float[3];
		}
		
		animX  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animX[i] = new float[3];
		}
		
		animY  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animY[i] = new float[3];
		}
		
		animDX  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animDX[i] = new float[3];
		}
		
		animDY  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animDY[i] = new float[3];
		}
		
		animScaleX  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animScaleX[i] = new float[3];
		}
		
		animScaleY  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animScaleY[i] = new float[3];
		}
		
		animAngle  = new float[200][];
		for (int i = 0; i < 200; i++)
		{
			animAngle[i] = new float[3];
		}
		
		// C# jagged arrays allocate only the outer level, so every inner level is created here.
		// Without this, reading angleS[k][j][n] would throw a NullReferenceException.
		angleS = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < angleS.Length; i++)
		{
			angleS[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				angleS[i][j] = new float[3];
			}
		}
		
		alphaS = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < alphaS.Length; i++)
		{
			alphaS[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				alphaS[i][j] = new float[3];
			}
		}
		
		dXS = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < dXS.Length; i++)
		{
			dXS[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				dXS[i][j] = new float[3];
			}
		}
		
		dYS = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < dYS.Length; i++)
		{
			dYS[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				dYS[i][j] = new float[3];
			}
		}
		
		scaleXS = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < scaleXS.Length; i++)
		{
			scaleXS[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				scaleXS[i][j] = new float[3];
			}
		}
		
		scaleYS = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < scaleYS.Length; i++)
		{
			scaleYS[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				scaleYS[i][j] = new float[3];
			}
		}
		
		timers = new float[turtleMaxKeyFrames][][];
		for (int i = 0; i < timers.Length; i++)
		{
			timers[i] = new float[200][];
			
			for (int j = 0; j < 200; j++)
			{
				timers[i][j] = new float[3];
			}
		}
	}
	
	
	
	private void CreateResourcesLabels() //создание верхних ресурсов
	{
		resourcesSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		resourcesSprite._spriteContainer = SharkTextures;
		resourcesSprite.frameName = "resourceLabel";
		resourcesSprite.depth = -950;
		// The +4 and -4 cancel, so the resource strip sits at cameraHeight / 2 - 23.
		resourcesSprite.position = new Vector2(0, cameraHeight / 2 - 23 + 4.0f - 4.0f);
		
		
		
		goldSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		goldSprite._spriteContainer = SharkTextures;
		goldSprite.frameName = "goldLabel";
		goldSprite.realSizeX = goldSprite.size.x;
		goldSprite.realSizeY = goldSprite.size.y;
		goldSprite.depth = -994;
		// Right-aligns the gold sprite so its right edge is 20 units in from the right edge of the
		// visible width.
		goldSprite.position = new Vector2(visibleScreenWidth / (2.0f * padTouchKoeff) - 20 - goldSprite.size.x / 2,
			cameraHeight / 2 - 105);
		
		
		
		goldText = GameObject.Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity) as GameObject;
		
		goldText.GetComponent<GUIText>().fontSize = (int)(32f * padTouchKoeff * fontSizeMultiplier);
		goldText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(goldSprite.position.x + 20.0f),
			HeightToScreen(goldSprite.position.y - 4.0f), -200);
			
		// The shown amount passes through DecodeIntVariable rather than using gold directly.
		goldText.GetComponent<GUIText>().text = String.Empty + DecodeIntVariable(gold);
		
		
		
		// Sets three slot centres at y = cameraHeight / 2 - 23: energy 87 units in from the
		// strip's left edge, food at x 0, and fresh 87 units in from the strip's right edge.
		energySpritePosition = new Vector2(
			resourcesSprite.position.x - resourcesSprite.size.x / 2.0f + 85.0f + 2,
			cameraHeight / 2 - 19.0f - 4);
		foodSpritePosition = new Vector2(0, cameraHeight / 2 - 19.0f - 4);
		freshSpritePosition = new Vector2(resourcesSprite.position.x + resourcesSprite.size.x / 2.0f - 85.0f - 2,
			cameraHeight / 2 - 19.0f - 4);
		
		fishesSprite = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		fishesSprite._spriteContainer = SharkTextures;
		fishesSprite.frameName = "fishesLabel";
		
		fishesSprite.depth = -800;
		fishesSprite.position = new Vector2(
			-visibleScreenWidth / (2.0f * padTouchKoeff) + 17 + fishesSprite.size.x / 2.0f,
			cameraHeight / 2 - 1 - fishesSprite.size.y / 2.0f);
		
		
		
		energyText = GameObject.Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity) as GameObject;
		
		energyText.GetComponent<GUIText>().fontSize = (int)(18f * padTouchKoeff * fontSizeMultiplier);
		// Each value text sits 21.25 units right of its slot centre, with world units converted
		// through WidthToScreen and HeightToScreen.
		energyText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(energySpritePosition.x + 21.25f),
			HeightToScreen(energySpritePosition.y), -200);
			
		energyText.GetComponent<GUIText>().text = String.Empty + fEnergy + "/" + maximumEnergy;
		
		
		
		foodText = GameObject.Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity) as GameObject;
		
		foodText.GetComponent<GUIText>().fontSize = (int)(18f * padTouchKoeff * fontSizeMultiplier);
		foodText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(foodSpritePosition.x + 21.25f),
			HeightToScreen(foodSpritePosition.y), -200);
			
		foodText.GetComponent<GUIText>().text = String.Empty + fFood + "/" + maximumFood;
		
		
		
		freshText = GameObject.Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity) as GameObject;
		
		freshText.GetComponent<GUIText>().fontSize = (int)(18f * padTouchKoeff * fontSizeMultiplier);
		freshText.GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(freshSpritePosition.x + 21.25f),
			HeightToScreen(freshSpritePosition.y), -200);
			
		freshText.GetComponent<GUIText>().text = String.Empty + fFresh + "/" + maximumFresh;
		
		
		
		fishesText = GameObject.Instantiate(textPrefab, new Vector3(-999, 0, -200), Quaternion.identity) as GameObject;
		
		fishesText.GetComponent<GUIText>().fontSize = (int)(28f * padTouchKoeff * fontSizeMultiplier);
		fishesText.GetComponent<GUIText>().transform.position = new Vector3(
			WidthToScreen(fishesSprite.position.x + fishesSprite.size.x / 8.0f + 10),
			HeightToScreen(fishesSprite.position.y - 2.0f), -200);
			
		fishesText.GetComponent<GUIText>().text = String.Empty + fFishes + "/" + maximumFishes;
		
		
		
		// Bar rules apply in this order. A maximum of 0 gives a full bar when the value is above
		// 0, else width 0. A value above the maximum gives a full green bar. A value of 0 gives a
		// full-width red bar at redResourcesAlpha. Anything else gives a green bar in proportion
		// to the value.
		foodLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		foodLabel._spriteContainer = TempTextures;
		foodLabel.frameName = "fadeSquare";
		
		foodLabel.depth = -801;
		foodLabel.size = new Vector2(foodLabel.size.x, 20);
		foodLabel.realSizeX = resourceLabelSizeX;
		foodLabel.realSizeY = foodLabel.size.y;
		if (maximumFood == 0 || fFood > maximumFood)
		{
			if (maximumFood == 0)
			{
				if (fFood > 0)
				{
					foodLabel.size = new Vector2(foodLabel.realSizeX, foodLabel.realSizeY);
				}
				else
				{
					foodLabel.size = new Vector2(0, foodLabel.realSizeY);
				}
			}
			else
			{
				foodLabel.size = new Vector2(foodLabel.realSizeX, foodLabel.realSizeY);
			}
			foodLabel.tintColor = new Color(0, 1, 0);
				foodLabel.alpha = 1;
		}
		else if (fFood == 0)
		{
			foodLabel.alpha = redResourcesAlpha;
			foodLabel.tintColor = new Color(1, 0, 0);
				foodLabel.size = new Vector2(foodLabel.realSizeX, foodLabel.realSizeY);
		}
		else
		{
			foodLabel.alpha = 1;
			foodLabel.tintColor = new Color(0, 1, 0);
			
			// The float casts force float division. With fFood 30, maximumFood 120 and
			// resourceLabelSizeX 100, the width is 100 * 0.25 = 25 rather than 0.
			foodLabel.size = new Vector2((foodLabel.realSizeX * ((float)fFood / (float)maximumFood)), foodLabel.realSizeY);
		}
		// The bar's left edge is fixed 85 units left of the slot centre and its centre moves by
		// half its width, so it fills rightward. A width of 25 at slot x 0 puts the centre at
		// -72.5.
		foodLabel.position = new Vector2(foodSpritePosition.x - 85.0f + foodLabel.size.x / 2, foodSpritePosition.y);
		
		
		
		energyLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		energyLabel._spriteContainer = TempTextures;
		energyLabel.frameName = "fadeSquare";
		
		energyLabel.depth = -801;
		// Energy sets its green tint before the branch, but every branch below sets the tint
		// again.
		energyLabel.tintColor = new Color(0, 1, 0);
		energyLabel.size = new Vector2(energyLabel.size.x, 20);
		energyLabel.realSizeX = resourceLabelSizeX;
		energyLabel.realSizeY = energyLabel.size.y;
		if (maximumEnergy == 0 || fEnergy > maximumEnergy)
		{
			if (maximumEnergy == 0)
			{
				if (fEnergy > 0)
				{
					energyLabel.size = new Vector2(energyLabel.realSizeX, energyLabel.realSizeY);
				}
				else
				{
					energyLabel.size = new Vector2(0, energyLabel.realSizeY);
				}
			}
			else
			{
				energyLabel.size = new Vector2(energyLabel.realSizeX, energyLabel.realSizeY);
			}
			energyLabel.tintColor = new Color(0, 1, 0);
				energyLabel.alpha = 1;
		}
		else if (fEnergy == 0)
		{
			energyLabel.alpha = redResourcesAlpha;
			energyLabel.tintColor = new Color(1, 0, 0);
				energyLabel.size = new Vector2(energyLabel.realSizeX, energyLabel.realSizeY);
		}
		else
		{
			energyLabel.alpha = 1;
			energyLabel.tintColor = new Color(0, 1, 0);
			
			energyLabel.size = new Vector2((energyLabel.realSizeX * ((float)fEnergy / (float)maximumEnergy)), energyLabel.realSizeY);
		}
		energyLabel.position = new Vector2(energySpritePosition.x - 85.0f + energyLabel.size.x / 2, energySpritePosition.y);
		
		
		
		// Same bar rules as food and energy, applied to fFresh and maximumFresh.
		freshLabel = OT.CreateObject(OTObjectType.Sprite).GetComponent<OTSprite>();
		freshLabel._spriteContainer = TempTextures;
		freshLabel.frameName = "fadeSquare";
		
		freshLabel.depth = -801;
		freshLabel.size = new Vector2(freshLabel.size.x, 20);
		freshLabel.realSizeX = resourceLabelSizeX;
		freshLabel.realSizeY = freshLabel.size.y;
		if (maximumFresh == 0 || fFresh > maximumFresh)
		{
			if (maximumFresh == 0)
			{
				if (fFresh > 0)
				{
					freshLabel.size = new Vector2(freshLabel.realSizeX, freshLabel.realSizeY);
				}
				else
				{
					freshLabel.size = new Vector2(0, freshLabel.realSizeY);
				}
			}
			else
			{
				freshLabel.size = new Vector2(freshLabel.realSizeX, freshLabel.realSizeY);
			}
			freshLabel.tintColor = new Color(0, 1, 0);
				freshLabel.alpha = 1;
		}
		else if (fFresh == 0)
		{
			freshLabel.alpha = redResourcesAlpha;
			freshLabel.tintColor = new Color(1, 0, 0);
				freshLabel.size = new Vector2(freshLabel.realSizeX, freshLabel.realSizeY);
		}
		else
		{
			freshLabel.alpha = 1;
			freshLabel.tintColor = new Color(0, 1, 0);
			
			freshLabel.size = new Vector2((freshLabel.realSizeX * ((float)fFresh / (float)maximumFresh)), freshLabel.realSizeY);
		}
		freshLabel.position = new Vector2(freshSpritePosition.x - 85.0f + freshLabel.size.x / 2, freshSpritePosition.y);
	}
	
	
	
	/// <summary>
	/// Every field is checked before it is destroyed, so this can run before or after
	/// CreateResourcesLabels. goldText and fishesText are destroyed only along with their sprites.
	/// </summary>
	private void RemoveResourcesLabels()
	{
		// Destroying a sprite's gameObject removes the whole sprite object, not only its
		// component. Unity defers the destruction to the end of the frame, and the fields keep
		// their references afterwards.
		if (resourcesSprite != null) Destroy (resourcesSprite.gameObject);
		if (goldSprite != null)
		{
			Destroy (goldSprite.gameObject);
			Destroy (goldText);
		}

		// energyText, foodText and freshText have no sprite of their own, so each is checked and
		// destroyed on its own.
		if (energyText != null)
		{
			Destroy (energyText);
		}
		
		if (fishesSprite != null)
		{
			Destroy (fishesSprite.gameObject);
			Destroy (fishesText);
		}
		
		if (foodText != null)
		{
			Destroy (foodText);
		}
		
		if (freshText != null)
		{
			Destroy (freshText);
		}
		
		// The three bars are destroyed last. Together with the steps above, every object
		// CreateResourcesLabels creates is covered.
		if (foodLabel != null) Destroy (foodLabel.gameObject);
		if (energyLabel != null) Destroy (energyLabel.gameObject);
		if (freshLabel != null) Destroy (freshLabel.gameObject);
	}
}
