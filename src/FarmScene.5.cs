/*
 * Holds the balance tables for buildings and two helpers that write or clear one building slot.
 * Each table is a nested switch, first on building type and then on level. Types 1 to 11 have
 * their own branches, and any other type takes the default branch. A level outside the listed
 * range falls out of the inner switch and reaches the method's final return, so the fallback value
 * depends on the method. CreateFakeBuilding fills slot `position` of the shared arrays
 * buildingTypes, buildingLevels, buildingMaximumFishes, buildingCurrentFishes and
 * buildingTimersList, using GetMaximumFishes and GetBuildingTimer. RemoveFakeBuilding resets those
 * same arrays and clears matching entries in freeFishesFinalStates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class FarmScene : MonoBehaviour
{
    /// <summary>
    /// Returns the energy cost for a building type at a level. Types 1 and 3 to 11 cost 12 at every
    /// level from 1 to 5, while type 2 and unknown types cost 0. For example, (3, 2) gives 12, and
    /// (3, 6) leaves the inner switch and gives 0.
    /// </summary>
    private int GetEnergyConsumption(int type, int level)
	{
		switch (type)
		{
			case 1:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			// Type 2 is the only listed type whose energy cost is 0.
			case 2:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 5:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 6:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 7:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 8:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 9:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 10:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			case 11:				
				switch (level)
				{
					case 1:
						return 12;
					case 2:
						return 12;
					case 3:
						return 12;
					case 4:
						return 12;
					case 5:
						return 12;
					default:													
						break;
				}
				break;
			// Unknown types, including type 0 written by RemoveFakeBuilding, cost nothing at any
			// level.
			default:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
		}
		// Any level outside 1 to 5 ends here for every type, so level 0 or 6 always yields 0.
		return 0;
	}
	
	/// <summary>
	/// Every branch, the default included, returns 3, so the cap is the same for all types. The
	/// level-based tables below still hold entries for levels 4 and 5.
	/// </summary>
	private int GetBuildingMaximumLevel(int type)
	{
		switch (type)
		{			
			case 2:												
				return 3;
			case 3:												
				return 3;
			case 4:								
				return 3;
			case 1:												
				return 3;
			case 5:												
				return 3;
			case 6:												
				return 3;
			case 7:																						
				return 3;
			case 8:												
				return 3;
			case 9:												
				return 3;
			case 10:												
				return 3;
			case 11:								
				return 3;
			default:
				return 3;
		}
	}
	
	/// <summary>
	/// Returns the fresh cost per type and level. Types 1 to 3 and 5 to 11 cost 4 at levels 1 to 5.
	/// Type 4 and unknown types cost 0, and so does any level outside 1 to 5. For example, (4, 3)
	/// gives 0 and (5, 3) gives 4.
	/// </summary>
	private int GetFreshConsumption(int type, int level)
	{
		switch (type)
		{
			case 1:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 2:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			// Type 4 is the only listed type that costs no fresh.
			case 4:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 5:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 6:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 7:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 8:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 9:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 10:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			case 11:				
				switch (level)
				{
					case 1:
						return 4;
					case 2:
						return 4;
					case 3:
						return 4;
					case 4:
						return 4;
					case 5:
						return 4;
					default:													
						break;
				}
				break;
			default:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// This table depends only on level. Levels 1 to 5 give 5, and every other level gives 3. That
	/// fallback is not zero, unlike most tables here, so level 0 gives 3.
	/// </summary>
	private int GetHouseProduction(int level)
	{				
		switch (level)
		{
			case 1:
				return 5;
			case 2:
				return 5;
			case 3:
				return 5;
			case 4:
				return 5;
			case 5:
				return 5;
			default:													
				break;
		}	
		return 3;
	}
	
	/// <summary>
	/// Lists only levels 1 to 4, so level 5 or higher returns 0 for every type. Types 2 to 4 and
	/// unknown types give 5, 5, buildingCinemaUnlockFishes and 20 for levels 1 to 4. Type 11 gives
	/// 100 at each of those levels. Types 1 and 5 to 10 give 0.
	/// </summary>
	private int GetNextProduction(int type, int level)
	{
		switch (type)
		{			
			case 1:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			case 2:				
				switch (level)
				{
					case 1:
						return 5;
					case 2:
						return 5;
					case 3:
						// Level 3 reads the field buildingCinemaUnlockFishes rather than a
						// constant. Changing that field changes the result for types 2, 3, 4 and
						// unknown types at level 3.
						return buildingCinemaUnlockFishes;
					case 4:
						return 20;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 5;
					case 2:
						return 5;
					case 3:
						return buildingCinemaUnlockFishes;
					case 4:
						return 20;
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return 5;
					case 2:
						return 5;
					case 3:
						return buildingCinemaUnlockFishes;
					case 4:
						return 20;
					default:													
						break;
				}
				break;
			case 5:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			case 6:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			case 7:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			case 8:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			case 9:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			case 10:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					default:													
						break;
				}
				break;
			// Type 11 is the only listed type with a value above 20 here.
			case 11:				
				switch (level)
				{
					case 1:
						return 100;
					case 2:
						return 100;
					case 3:
						return 100;
					case 4:
						return 100;
					default:													
						break;
				}
				break;
			// Unknown types repeat the row of types 2 to 4, including the read of
			// buildingCinemaUnlockFishes at level 3.
			default:				
				switch (level)
				{
					case 1:
						return 5;
					case 2:
						return 5;
					case 3:
						return buildingCinemaUnlockFishes;
					case 4:
						return 20;
					default:													
						break;
				}
				break;
		}	
		return 0;
	}
	
	/// <summary>
	/// Each price is a float literal rounded with Mathf.RoundToInt. That rounds to the nearest
	/// integer, and an exact .5 goes to the even neighbour. For type 1, 56.78 gives 57, 140.28
	/// gives 140, 390.78 gives 391, 741.48 gives 741 and 1409.48 gives 1409. Any level outside 1 to
	/// 5 returns 0.
	/// </summary>
	private int GetDestroyPrice(int type, int level)
	{
		switch (type)
		{
			case 1:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(56.78f);
					case 2:
						return Mathf.RoundToInt(140.28f);
					case 3:
						return Mathf.RoundToInt(390.78f);
					case 4:
						return Mathf.RoundToInt(741.48f);
					case 5:
						return Mathf.RoundToInt(1409.48f);
					default:													
						break;
				}
				break;
			// Types 2 to 4 and unknown types share one row. It rounds to 42, 125, 376, 726 and
			// 1394, since 726.44995 stays below the half and goes down.
			case 2:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(41.75f);
					case 2:
						return Mathf.RoundToInt(125.25f);
					case 3:
						return Mathf.RoundToInt(375.75f);
					case 4:
						return Mathf.RoundToInt(726.44995f);
					case 5:
						return Mathf.RoundToInt(1394.45f);
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(41.75f);
					case 2:
						return Mathf.RoundToInt(125.25f);
					case 3:
						return Mathf.RoundToInt(375.75f);
					case 4:
						return Mathf.RoundToInt(726.44995f);
					case 5:
						return Mathf.RoundToInt(1394.45f);
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(41.75f);
					case 2:
						return Mathf.RoundToInt(125.25f);
					case 3:
						return Mathf.RoundToInt(375.75f);
					case 4:
						return Mathf.RoundToInt(726.44995f);
					case 5:
						return Mathf.RoundToInt(1394.45f);
					default:													
						break;
				}
				break;
			// Types 5 to 11 share one row. It rounds to 100, 301, 902, 1252 and 1920, because the
			// halves 1252.5 and 1920.5 round to the even integer and so go down.
			case 5:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			case 6:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			case 7:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			case 8:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			case 9:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			case 10:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			case 11:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(100.2f);
					case 2:
						return Mathf.RoundToInt(300.6f);
					case 3:
						return Mathf.RoundToInt(901.8f);
					case 4:
						return Mathf.RoundToInt(1252.5f);
					case 5:
						return Mathf.RoundToInt(1920.5f);
					default:													
						break;
				}
				break;
			default:				
				switch (level)
				{
					case 1:
						return Mathf.RoundToInt(41.75f);
					case 2:
						return Mathf.RoundToInt(125.25f);
					case 3:
						return Mathf.RoundToInt(375.75f);
					case 4:
						return Mathf.RoundToInt(726.44995f);
					case 5:
						return Mathf.RoundToInt(1394.45f);
					default:													
						break;
				}
				break;
		}
		// This fallback is reached only by a level outside 1 to 5. Every type has a branch,
		// through the default.
		return 0;	
	}
	
	/// <summary>
	/// Returns generation per type and level. Types 2 to 4 give 20, 25, 30, 80 and 100 for levels 1
	/// to 5. Type 1 gives a flat 5, and types 5 to 10 and unknown types give 0. The case order,
	/// with 1 after 4, does not affect which branch matches.
	/// </summary>
	private int GetResourcesGeneration(int type, int level)
	{
		switch (type)
		{			
			case 2:				
				switch (level)
				{
					case 1:
						return 20;
					case 2:
						return 25;
					case 3:
						return 30;
					case 4:
						return 80;
					case 5:
						return 100;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 20;
					case 2:
						return 25;
					case 3:
						return 30;
					case 4:
						return 80;
					case 5:
						return 100;
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return 20;
					case 2:
						return 25;
					case 3:
						return 30;
					case 4:
						return 80;
					case 5:
						return 100;
					default:													
						break;
				}
				break;
			case 1:
				switch (level)
				{
					case 1:
						return 5;
					case 2:
						return 5;
					case 3:
						return 5;
					case 4:
						return 5;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 5:
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 6:
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 7:
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 8:
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 9:
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			case 10:
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			// Type 11 grows by 100 per level, from 100 at level 1 to 500 at level 5.
			case 11:				
				switch (level)
				{
					case 1:
						return 100;
					case 2:
						return 200;
					case 3:
						return 300;
					case 4:
						return 400;
					case 5:
						return 500;
					default:													
						break;
				}
				break;
			default:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
		}	
		// A level outside 1 to 5 gives 0 here, even for type 11.
		return 0;
	}
	
	/// <summary>
	/// Returns a float timer length per type, the same at every level from 1 to 5. Type 1 gives 20,
	/// types 2 to 4 and unknown types give 900, and types 5 to 11 give 1200. CreateFakeBuilding
	/// stores this value in buildingTimersList.
	/// </summary>
	private float GetBuildingTimer(int type, int level)
	{
		switch (type)
		{
			case 1:				
				switch (level)
				{
					case 1:
						return 20f;
					case 2:
						return 20f;
					case 3:
						return 20f;
					case 4:
						return 20f;
					case 5:
						return 20f;
					default:													
						break;
				}
				break;
			case 2:				
				switch (level)
				{
					case 1:
						return 900f;
					case 2:
						return 900f;
					case 3:
						return 900f;
					case 4:
						return 900f;
					case 5:
						return 900f;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 900f;
					case 2:
						return 900f;
					case 3:
						return 900f;
					case 4:
						return 900f;
					case 5:
						return 900f;
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return 900f;
					case 2:
						return 900f;
					case 3:
						return 900f;
					case 4:
						return 900f;
					case 5:
						return 900f;
					default:													
						break;
				}
				break;						
			case 5:
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			case 6:
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			case 7:
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			case 8:
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			case 9:
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			case 10:
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			case 11:				
				switch (level)
				{
					case 1:
						return 1200f;
					case 2:
						return 1200f;
					case 3:
						return 1200f;
					case 4:
						return 1200f;
					case 5:
						return 1200f;
					default:													
						break;
				}
				break;
			// Unknown types take the same 900 as types 2 to 4.
			default:				
				switch (level)
				{
					case 1:
						return 900f;
					case 2:
						return 900f;
					case 3:
						return 900f;
					case 4:
						return 900f;
					case 5:
						return 900f;
					default:													
						break;
				}
				break;
		}
		// A level outside 1 to 5 yields 100f rather than 0. For example, CreateFakeBuilding with
		// level 6 would store a timer of 100.
		return 100f;
	}
	
	/// <summary>
	/// Returns a price per type and level. Types 1 to 4 and unknown types give 250, 750, 1050, 2000
	/// and 2000 for levels 1 to 5. Types 5 to 11 give 600, 1800, 1050, 2000 and 2000, so from level
	/// 3 on both rows are equal. A level outside 1 to 5 returns 100.
	/// </summary>
	private int GetNextPrice(int type, int level)
	{
		switch (type)
		{			
			case 2:				
				switch (level)
				{
					case 1:
						return 250;
					case 2:
						return 750;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 250;
					case 2:
						return 750;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return 250;
					case 2:
						return 750;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 1:				
				switch (level)
				{
					case 1:
						return 250;
					case 2:
						return 750;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			// Types 5 to 11 differ from the first group only at levels 1 and 2. For example, (5,
			// 2) gives 1800 while (1, 2) gives 750.
			case 5:
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 6:
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 7:
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 8:
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 9:
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 10:				
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			case 11:				
				switch (level)
				{
					case 1:
						return 600;
					case 2:
						return 1800;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
			default:				
				switch (level)
				{
					case 1:
						return 250;
					case 2:
						return 750;
					case 3:
						return 1050;
					case 4:
						return 2000;
					case 5:
						return 2000;
					default:													
						break;
				}
				break;
		}
		return 100;
	}
	
	/// <summary>
	/// Returns the fish capacity of a slot. Types 1 and 5 to 10 hold as many fish as their level,
	/// so level 4 holds 4. Types 2 to 4 and unknown types hold 3 at any level from 1 to 5.
	/// CreateFakeBuilding stores this result in buildingMaximumFishes.
	/// </summary>
	private int GetMaximumFishes(int type, int level)
	{
		switch (type)
		{
			case 1:				
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 2:				
				switch (level)
				{
					case 1:
						return 3;
					case 2:
						return 3;
					case 3:
						return 3;
					case 4:
						return 3;
					case 5:
						return 3;
					default:													
						break;
				}
				break;
			case 3:				
				switch (level)
				{
					case 1:
						return 3;
					case 2:
						return 3;
					case 3:
						return 3;
					case 4:
						return 3;
					case 5:
						return 3;
					default:													
						break;
				}
				break;
			case 4:				
				switch (level)
				{
					case 1:
						return 3;
					case 2:
						return 3;
					case 3:
						return 3;
					case 4:
						return 3;
					case 5:
						return 3;
					default:													
						break;
				}
				break;	
			case 5:
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 6:
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 7:
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 8:
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 9:
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			case 10:
				switch (level)
				{
					case 1:
						return 1;
					case 2:
						return 2;
					case 3:
						return 3;
					case 4:
						return 4;
					case 5:
						return 5;
					default:													
						break;
				}
				break;
			// Type 11 holds no fish at any level.
			case 11:				
				switch (level)
				{
					case 1:
						return 0;
					case 2:
						return 0;
					case 3:
						return 0;
					case 4:
						return 0;
					case 5:
						return 0;
					default:													
						break;
				}
				break;
			default:				
				switch (level)
				{
					case 1:
						return 3;
					case 2:
						return 3;
					case 3:
						return 3;
					case 4:
						return 3;
					case 5:
						return 3;
					default:													
						break;
				}
				break;
		}
		// A level outside 1 to 5 gives a capacity of 1, not 0. For example, (1, 0) and (2, 6) both
		// return 1.
		return 1;
	}		
	
	/// <summary>
	/// Writes one building into slot `position` of the shared arrays. The index is not checked
	/// here, so it must be valid for every array touched. The type and level are stored as given,
	/// with no check against GetBuildingMaximumLevel.
	/// </summary>
	private void CreateFakeBuilding (int type, int position, int currentFishes, int level)
	{
		// Sound 44 plays only while isStartFakeBuilding is false. With the flag set, the slot is
		// filled silently.
		if (!isStartFakeBuilding)
		{
			PlaySound(44);
		}
		// A building of type buildingGatesType gets zero capacity and zero current fish. The
		// currentFishes argument is ignored for it.
		if (type == buildingGatesType)
		{
			buildingMaximumFishes[position] = 0;
	        buildingCurrentFishes[position] = 0;
		}
		else
		{
			// Capacity comes from the table, and currentFishes is stored as passed, with no
			// comparison to that capacity. For example, type 2 at level 1 gets capacity 3, and an
			// argument of 5 is still stored as 5.
			buildingMaximumFishes[position] = GetMaximumFishes (type, level);
	        buildingCurrentFishes[position] = currentFishes;
        }
    	// Type and level must be stored before the timer step, because GetBuildingTimer below
    	// reads them back from these arrays rather than from the parameters.
    	buildingTypes[position] = type;
	    buildingLevels[position] = level;
	
    	// The timer is written only when notFakeTimer is false. When it is true, the slot keeps
    	// whatever value buildingTimersList already held. For example, type 5 at level 2 with the
    	// flag false sets the timer to 1200.
    	if (!notFakeTimer)
	    {
    	    buildingTimersList[position] = GetBuildingTimer(buildingTypes[position], buildingLevels[position]);
        }
	}
	
	/// <summary>
	/// Clears slot `position` in the same arrays that CreateFakeBuilding fills. It also drops
	/// references to the slot from freeFishesFinalStates.
	/// </summary>
	private void RemoveFakeBuilding (int position)
	{			
	    // Entries in freeFishesFinalStates store a slot as position + 1. The offset keeps 0 apart
	    // from slot 0, and 0 is the value written here. For position 0, every entry equal to 1
	    // becomes 0, and all matches are cleared, not just the first.
	    for (int a = 0; a < freeFishesFinalStates.Count; a++)
        {
	        if (freeFishesFinalStates[a] == (position + 1))
	        {
		        freeFishesFinalStates[a] = 0;
	        }
        }
    	// Resets fish counts, type and level to 0. Type 0 then falls into the default branch of
    	// every lookup above.
    	buildingMaximumFishes[position] = 0;
    	buildingCurrentFishes[position] = 0;
    	buildingTypes[position] = 0;
    	buildingLevels[position] = 0;
    	// The timer is set to 99999f rather than 0, so the cleared slot holds a large value
    	// instead of one matching the 0 stored in the other arrays.
    	buildingTimersList[position] = 99999f;
	}
}
