/*
 * Holds the byte codes for enemy kinds, static map state and the level loader. CreateLevel resets
 * the counters and arrays of the level being built, then scans every row of levelsPath whose first
 * field equals the level number. From that row it reads the color count, the colors, the
 * generation rate and 24 per-kind maximums, and it hands each enemy and line entry to NewEnemy and
 * NewLine. The maximums reach the static fields only after the scan, so a level without a matching
 * row gets zero for all of them.
 */
using UnityEngine;

public partial class LevelsEditor
{
	/// <summary>
	/// Enemy kind codes run from 1 to 56 in steps of one, and no kind here uses 0.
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

	private const int maximumLevels = 250;

	private const float shadowBugTime = 1f;

	public static bool[][] lavaMap;

	public static int[][] freezedMap;

	public static int[][] map;

	public static bool[][] lockedMap;

	public static byte numberOfColors;

	private const int mapNumberOfColors = 100;

	private const int mapClosedSpace = 9999;

	/// <summary>
	/// The level data read by CreateLevel, one row a level (see the file's header).
	/// </summary>
	public static string levelsPath = System.IO.Path.Combine(System.AppContext.BaseDirectory, "levels.txt");

	/// <summary>
	/// Builds level i from its row in levelsPath; a level without a row is built empty. The second
	/// argument is not used.
	/// </summary>
	private static void CreateLevel(int i, int unused)
	{
		// This state is static and shared between levels, so it is reset before reading; otherwise
		// entries from the previous level would survive.
		numberOfColors = 0;
		enemyGenerationRate = 0;
		enemiesCounter = 0;
		enemyArrayCounter = 0;
		lineArrayCounter = 0;
		System.Array.Clear(enemyArray, 0, enemyArray.Length);
		System.Array.Clear(enemyTypeArray, 0, enemyTypeArray.Length);
		System.Array.Clear(enemyAdditionalArray, 0, enemyAdditionalArray.Length);
		System.Array.Clear(lineArray, 0, lineArray.Length);
		System.Array.Clear(lineColorArray, 0, lineColorArray.Length);
		System.Array.Clear(lineRainbowArray, 0, lineRainbowArray.Length);
		System.Array.Clear(lineSpecialArray, 0, lineSpecialArray.Length);
		// Six color slots are set to -1, so a row listing fewer colors leaves the remaining slots
		// at -1.
		for (int j = 0; j < 6; j++)
		{
			colorsArray[j] = -1;
		}
		// Twenty-four zeros serve as the maximums when no row matches.
		int[] m = new int[24];
		foreach (string row in System.IO.File.ReadAllLines(levelsPath))
		{
			string[] f = row.Split(';');
			// The match is on text, so a row starting with "07" does not match level 7.
			if (f[0] != i.ToString())
			{
				continue;
			}
			// A matching row needs at least seven ';'-separated fields, and a malformed number
			// throws a FormatException.
			numberOfColors = byte.Parse(f[1]);
			// Parsed colors overwrite from slot 0. For example, "3,1,4" gives 3,1,4,-1,-1,-1 in
			// the first six slots.
			System.Array.ConvertAll(f[2].Split(','), int.Parse).CopyTo(colorsArray, 0);
			enemyGenerationRate = int.Parse(f[3]);
			// This list must hold at least 24 values, or the assignments after the loop throw an
			// index exception.
			m = System.Array.ConvertAll(f[4].Split(','), int.Parse);
			// Entries are separated by spaces, and empty entries are dropped, so repeated spaces
			// are harmless. Each entry needs at least four comma-separated integers.
			foreach (string e in f[5].Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				int[] v = System.Array.ConvertAll(e.Split(','), int.Parse);
				NewEnemy(v[0], v[1], v[2], v[3]);
			}
			// Each line entry needs at least three comma-separated integers.
			foreach (string l in f[6].Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				int[] v = System.Array.ConvertAll(l.Split(','), int.Parse);
				NewLine(v[0], v[1], v[2]);
			}
		}
		// If several rows match, the last one's maximums win, but enemies and lines from every
		// matching row are added.
		maximumCrabs = m[0];
		// In the default unchecked context, the byte cast keeps the low 8 bits, so 300 becomes 44.
		maximumFrogs = (byte)m[1];
		maximumWalruses = (byte)m[2];
		maximumLightFishes = (byte)m[3];
		maximumOctopuses = (byte)m[4];
		maximumHedgehogs = m[5];
		maximumJellyFishes = m[6];
		maximumUnicorns = m[7];
		maximumRedStars = (byte)m[8];
		maximumYellowStars = (byte)m[9];
		maximumBlueStars = (byte)m[10];
		maximumGreenStars = (byte)m[11];
		maximumPurpleStars = (byte)m[12];
		maximumPinkStars = (byte)m[13];
		maximumAzureStars = (byte)m[14];
		maximumOrangeStars = (byte)m[15];
		maximumRedShells = (byte)m[16];
		maximumYellowShells = (byte)m[17];
		maximumBlueShells = (byte)m[18];
		maximumGreenShells = (byte)m[19];
		maximumPurpleShells = (byte)m[20];
		maximumPinkShells = (byte)m[21];
		maximumAzureShells = (byte)m[22];
		maximumOrangeShells = (byte)m[23];
	}
}
