using UnityEngine;

public partial class LevelsEditor
{
	/// <summary>
	/// Enemy type codes run contiguously from 1 to 56; each value must stay unique, since a code
	/// identifies one enemy kind.
	/// </summary>
	private const byte frogEnemy = 1;

	private const byte crabEnemy = 2;

	private const byte crabShieldEnemy = 3;

	private const byte crabKingEnemy = 4;

	private const byte octopusEnemy = 5;

	private const byte octopusHelmetEnemy = 6;

	private const byte octopusKingEnemy = 7;

	private const byte walrusEnemy = 8;

	private const byte lightFishEnemy = 9;

	private const byte dolphinEnemy = 10;

	private const byte carrotEnemy = 11;

	private const byte starEnemy = 12;

	private const byte toxicREnemy = 13;

	private const byte toxicYEnemy = 14;

	private const byte toxicPEnemy = 15;

	private const byte crystalBEnemy = 16;

	private const byte crystalPEnemy = 17;

	private const byte cogGEnemy = 18;

	private const byte cogREnemy = 19;

	private const byte cogBEnemy = 20;

	/// <summary>
	/// Shell codes 49 to 56 repeat the color order of the star codes 41 to 48, so a shell's color
	/// sits at the same offset as its matching star.
	/// </summary>
	private const byte chestEnemy = 21;

	private const byte sackREnemy = 22;

	private const byte sackYEnemy = 23;

	private const byte sackBEnemy = 24;

	private const byte bombEnemy = 25;

	private const byte flaskREnemy = 26;

	private const byte flaskBEnemy = 27;

	private const byte flaskPEnemy = 28;

	private const byte lockedEnemy = 29;

	private const byte boulderEnemy = 30;

	private const byte superCrabEnemy = 31;

	private const byte hedgehogEnemy = 32;

	private const byte unicornEnemy = 33;

	private const byte jellyFishEnemy = 34;

	private const byte walrusShieldEnemy = 35;

	private const byte lightFishShieldEnemy = 36;

	private const byte frogShieldEnemy = 37;

	private const byte hedgehogShieldEnemy = 38;

	private const byte unicornShieldEnemy = 39;

	private const byte jellyFishShieldEnemy = 40;

	private const byte redStarEnemy = 41;

	private const byte yellowStarEnemy = 42;

	private const byte blueStarEnemy = 43;

	private const byte greenStarEnemy = 44;

	private const byte purpleStarEnemy = 45;

	private const byte pinkStarEnemy = 46;

	private const byte azureStarEnemy = 47;

	private const byte orangeStarEnemy = 48;

	private const byte redShellEnemy = 49;

	private const byte yellowShellEnemy = 50;

	private const byte blueShellEnemy = 51;

	private const byte greenShellEnemy = 52;

	private const byte purpleShellEnemy = 53;

	private const byte pinkShellEnemy = 54;

	private const byte azureShellEnemy = 55;

	private const byte orangeShellEnemy = 56;

	/// <summary>
	/// Caps the number of levels at 250.
	/// </summary>
	private const int maximumLevels = 250;

	private const float shadowBugTime = 1f;

	/// <summary>
	/// The five static maps are shared by every LevelsEditor instance, so changing one changes what
	/// all instances see.
	/// </summary>
	public static bool[][] lavaMap;

	public static int[][] freezedMap;

	public static int[][] map;

	public static bool[][] lockedMap;

	public static byte numberOfColors;

	/// <summary>
	/// mapNumberOfColors and mapClosedSpace are fixed int markers; keep them apart from each other
	/// and from every enemy code.
	/// </summary>
	private const int mapNumberOfColors = 100;

	private const int mapClosedSpace = 9999;
}
