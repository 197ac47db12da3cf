/*
 * Holds the shared static settings and scratch arrays for level generation, and the helpers that
 * record generated lines and enemies as flat cell indices. NewLine and NewEnemy append to parallel
 * arrays at their counters, encoding a cell as cellX * mapHeight + cellY. While isTest is set they
 * skip those writes, but NewEnemy still counts certain enemy types in enemiesCounter. DoTest sets
 * isTest, runs CreateLevel over levels 2 to 139, and logs a level whose colour count or enemy
 * count disagrees with the settings. LevelInitialization builds two inverse lookup tables between
 * level indices, which SManager copies when it wakes.
 */
using UnityEngine;

public partial class LevelsEditor{


		private static bool firstInitialization = true;
		/// <summary>
		/// NewLine reads this on every call and stamps it into lineRainbowArray as 1 or 0, so it
		/// must be set before the line is added.
		/// </summary>
		private static bool isRainbowLine = false;
		/// <summary>
		/// Read by NewLine in the same way as isRainbowLine, and stored in lineSpecialArray as 1 or
		/// 0.
		/// </summary>
		private static bool isSpecialLine = false;

		public static bool noMaximumsMode=false;
		public static int helpAlgoritmTurnOff =0;
		public static bool halfPregenerationMode = false;
		public static bool pregenerationMode = false;
		/// <summary>
		/// Grid size in cells. mapHeight is the stride of the cell index cellX * mapHeight + cellY,
		/// so on a 5-high grid cell (2, 3) becomes 13.
		/// </summary>
		public static byte mapWidth =5;
		public static byte mapHeight =5;
		public static int maxLinesToGenerate=0;

		/// <summary>
		/// Per-kind enemy limits; after generating each level, DoTest adds most of these together
		/// and expects the total to equal the number of enemies NewEnemy counted.
		/// </summary>
		public static int maximumCrabs=1;
		public static int maximumHedgehogs=1;
		public static int maximumJellyFishes=1;
		public static int maximumUnicorns=1;
		/// <summary>
		/// The byte-typed limits range from 0 to 255; DoTest adds them as ints, so the total cannot
		/// wrap.
		/// </summary>
		public static byte maximumOctopuses=1;
		public static byte maximumLightFishes=1;
		public static byte maximumIces=1;
		public static byte maximumWalruses=1;
		public static byte maximumFrogs=1;
		public static byte maximumStars=1;
		public static byte maximumRedStars=1;
		public static byte maximumYellowStars=1;
		public static byte maximumBlueStars=1;
		public static byte maximumGreenStars=1;
		public static byte maximumPurpleStars=1;
		public static byte maximumPinkStars=1;
		public static byte maximumAzureStars=1;
		public static byte maximumOrangeStars=1;
		public static byte maximumRedShells=1;
		public static byte maximumYellowShells=1;
		public static byte maximumBlueShells=1;
		public static byte maximumGreenShells=1;
		public static byte maximumPurpleShells=1;
		public static byte maximumPinkShells=1;
		public static byte maximumAzureShells=1;
		public static byte maximumOrangeShells=1;
		/// <summary>
		/// DoTest checks enemy totals only when this is above 5, so with the default of 9999 the
		/// check runs.
		/// </summary>
		public static int enemyGenerationRate=9999;

		public static int[] realMovesOnLevel = new int[250];
		public static int[] movesOnLevel = new int[250];
		public static int[] generationOnLevel = new int[250];
		public static float levelTimer = -1;
		public static float realLevelTimer =-1;
		public static byte stepCounter=0;


		public static bool spawnLockers = false;
		public static byte lockersNumber =0;
		public static bool spawnRainbows = false;

		public static byte rainbowsNumber=0;
		public static byte rainbowsSpawnSteps=1;

		public static bool isSurviveLevel=false;
		public static int lockersSpawnSteps=1;
		public static bool isSandMode = false;

		public static bool isVolcanoLevel = false;
		public static int volcanoLevelMoves =1;
		public static int volcanoLevelSpawns=1;

		/// <summary>
		/// Six colour slots; DoTest treats every slot that is not -1 as a colour in use and expects
		/// their count to equal numberOfColors.
		/// </summary>
		public static int[] colorsArray = new int [6];
		public static float shadowBugTimer=1f;

		public static bool isTurtlesLevel = false;
		public static int iceGeneration  = 0;
		public static int iceGenerationMoves =1;

		/// <summary>
		/// Inverse lookups filled by LevelInitialization: levelReals[k] = n is always written
		/// together with realLevels[n - 1] = k + 1, and any slot left unpaired keeps the -1 written
		/// by the clearing loop.
		/// </summary>
		public static int[] realLevels = new int[250];
		public static int[] levelReals = new int[250];

		public static int maximumSpecial = 0;
		public static int maximumRed=0;
		public static int maximumYellow =0;
		public static int maximumBlue=0;
		public static int maximumGreen=0;
		public static int maximumPurple=0;
		public static int maximumPink=0;
		public static int maximumAzure = 0;
		public static int maximumOrange = 0;

		public static int concretesSpawnNumber = 0;
		public static bool shakeLevel=true;
		public static bool isSecondSandType=false;

		/// <summary>
		/// NewEnemy raises this for the listed types even in test mode; DoTest zeroes it before
		/// each level's enemy check.
		/// </summary>
		static int enemiesCounter = 0;


		/// <summary>
		/// When true, NewLine and NewEnemy write nothing to the arrays and leave their counters
		/// unchanged; DoTest sets it on entry.
		/// </summary>
		private static bool isTest = false;

		private static int movesPart1 = 0;
		private static int movesPart2 = 0;
		private static int movesPart3 = 0;
		private static int movesPart4 = 0;

		private static int movesMinPart1 =0;
		private static int movesMaxPart1 = 0;
		private static int movesMinPart2 = 0;
		private static int movesMaxPart2 = 0;
		private static int movesMinPart3 = 0;
		private static int movesMaxPart3 = 0;

		private static int randomMoves = 0;
		private static int totalMoves = 0;

		/// <summary>
		/// Next free slot in enemyArray and its parallel arrays, which also equals the number of
		/// enemies recorded; each NewEnemy call outside test mode advances it by one.
		/// </summary>
		public static int enemyArrayCounter = 0;
		/// <summary>
		/// Next free slot in lineArray and its parallel arrays, advanced by one for each NewLine
		/// call outside test mode.
		/// </summary>
		public static int lineArrayCounter = 0;
		/// <summary>
		/// Parallel per-enemy arrays indexed by enemyArrayCounter, holding the cell index, type
		/// code and additional value, with room for 20 entries.
		/// </summary>
		public static int[] enemyArray = new int[20];
		/// <summary>
		/// Parallel per-line arrays indexed by lineArrayCounter, holding the cell index, colour and
		/// 1/0 rainbow and special flags, with room for 30 entries.
		/// </summary>
		public static int[] lineArray = new int[30];
		public static int[] enemyTypeArray = new int[20];
		public static int[] enemyAdditionalArray = new int[20];
		public static int[] lineColorArray = new int[30];
		public static int[] lineRainbowArray = new int[30];
		public static int[] lineSpecialArray = new int[30];

		/// <summary>
		/// Appends one line cell at lineArrayCounter, together with its colour and the current
		/// rainbow and special flags. In test mode it records nothing and the counter stays where
		/// it is.
		/// </summary>
		private static void NewLine(int cellX, int cellY,int color){
		if (!isTest) {
			// Example: with mapHeight 5, cell (3, 1) is stored as 3 * 5 + 1 = 16. When 0 <= cellY
			// < mapHeight, the cell can be recovered as index / mapHeight and index % mapHeight.
			lineArray [lineArrayCounter] = cellX * mapHeight + cellY;
			lineColorArray [lineArrayCounter] = color;
			if (isRainbowLine) {
				lineRainbowArray [lineArrayCounter] = 1;
			} else {
				lineRainbowArray [lineArrayCounter] = 0;
			}
			if (isSpecialLine) {
				lineSpecialArray [lineArrayCounter] = 1;
			} else {
				lineSpecialArray [lineArrayCounter] = 0;
			}
			lineArrayCounter++;
		}
	}
	/// <summary>
	/// First counts the enemy if its type is in the list below, then, outside test mode, appends
	/// its cell index, type and additional value at enemyArrayCounter.
	/// </summary>
	private static void NewEnemy(int cellX, int cellY, int type, int additional){

		// Types 1 to 11, 13 to 28, 31 to 34 and 41 to 56 are counted. Other types, such as 0, 12,
		// 29, 30 and 35 to 40, are still stored but never reach enemiesCounter, so DoTest's
		// comparison sees only the listed ones.
		if (type == 34 ||
			type == 33 ||
			type == 32 ||

			type == 1 ||
			type == 2 ||
			type == 3 ||
			type == 4 ||
			type == 5 ||
			type == 6 ||
			type == 7 ||
			type == 8 ||
			type == 9 ||
			type == 10 ||
			type == 11 ||
			type == 13 ||
			type == 14 ||
			type == 15 ||
			type == 16 ||
			type == 17 ||
			type == 18 ||
			type == 19 ||
			type == 20 ||
			type == 21 ||
			type == 22 ||
			type == 23 ||
			type == 24 ||
			type == 25 ||
			type == 26 ||
			type == 27 ||
			type == 28 || 
			type == 31 ||
			type == 41 ||
			type == 42 ||
			type == 43 ||
			type == 44 ||
			type == 45 ||
			type == 46 ||
			type == 47 ||
			type == 48 ||
			type == 49 ||
			type == 50 ||
			type == 51 ||
			type == 52 ||
			type == 53 ||
			type == 54 ||
			type == 55 ||
			type == 56) {
				enemiesCounter ++;
		}
		// Counting happens before this check so that DoTest can measure enemies without filling
		// the arrays.
		if (!isTest) {
			enemyArray [enemyArrayCounter] = cellX * mapHeight + cellY;
			enemyTypeArray [enemyArrayCounter] = type;
			enemyAdditionalArray [enemyArrayCounter] = additional;
			enemyArrayCounter++;
		}
	}
	/// <summary>
	/// Makes two passes over levels 2 to 139, each calling CreateLevel(i, 1) with isTest on so that
	/// nothing is written to the line and enemy arrays. The first pass compares the colour slots in
	/// use with numberOfColors. The second compares counted enemies with the sum of the limits.
	/// </summary>
	public static void DoTest(){

		isTest = true;
		int bugLevel = -1;
		int bugCounter =0;
		// bugLevel is overwritten on every failure and the loop runs upward, so only the highest
		// failing level gets logged.
		for (int i = 2; i < 140; i ++) {
			CreateLevel (i, 1);
			bugCounter=0;
			for (int j = 0; j < 6; j++) {
				if (colorsArray[j]!=-1) {
					bugCounter++;
				}
			}
			// Example: colorsArray {0, 2, 5, -1, -1, -1} gives bugCounter 3, which must equal
			// numberOfColors for the level to pass.
			if (bugCounter!=numberOfColors) {
				bugLevel = i;
			}
		}
		if (bugLevel!=-1) {
			Debug.Log ("color bug on level " + bugLevel);
		}
		// Reset so that a colour failure is not reported again as an enemy failure.
		bugLevel = -1;
		int enemyAmount = 0;
		for (int i = 2; i < 140; i ++) {
		
			// Reset before each level because NewEnemy only ever adds to it.
			enemiesCounter = 0;
			CreateLevel (i, 1);
			// Levels with an enemyGenerationRate of 5 or less are skipped. The limits are read
			// after CreateLevel, so they hold whatever that call left in place.
			if (enemyGenerationRate > 5) {
				// The sum includes every per-kind limit except maximumStars and maximumIces.
				enemyAmount = maximumCrabs+maximumFrogs+maximumWalruses+maximumLightFishes+maximumOctopuses+maximumHedgehogs
					+maximumJellyFishes+maximumUnicorns+maximumRedStars+maximumYellowStars+maximumBlueStars+maximumGreenStars
					+maximumPurpleStars+maximumPinkStars+maximumAzureStars+maximumOrangeStars+maximumRedShells+maximumYellowShells
					+maximumBlueShells+maximumGreenShells+maximumPurpleShells+maximumPinkShells+maximumAzureShells+maximumOrangeShells;
				if (enemyAmount!=enemiesCounter) {
					bugLevel = i;
				}

			}
		}
		if (bugLevel!=-1) {
			Debug.Log ("enemies bug on level " + bugLevel);
		}
	}
	/// <summary>
	/// Sets both tables to -1 for every index below maximumLevels, then writes fixed pairs.
	/// levelReals maps a zero-based index k to a one-based number n, and realLevels maps n - 1 back
	/// to k + 1. Both writes of a pair must change together, because each table is the other's
	/// inverse.
	/// </summary>
	public static void LevelInitialization(){
		for (int i = 0; i < maximumLevels; i ++) {
			levelReals[i] = -1;
			realLevels[i] = -1;
		}
		// Index 0 pairs with number 1 in both directions.
		levelReals [0] = 1;
		realLevels [0] = 1;
		// Example pair: levelReals[47] = 2 and realLevels[1] = 48, so realLevels[levelReals[47] -
		// 1] = 48 = 47 + 1.
		levelReals [47] = 2;
		realLevels [1] = 48;

		levelReals [42] = 3;
		realLevels [2] = 43;
		levelReals [57] = 4;
		realLevels [3] = 58;
		levelReals [117] = 5;
		realLevels [4] = 118;
		levelReals [110] = 6;
		realLevels [5] = 111;
		levelReals [66] = 7;
		realLevels [6] = 67;
		levelReals [48] = 8;
		realLevels [7] = 49;

		levelReals [52] = 9;
		realLevels [8] = 53;
		levelReals [81] = 10;
		realLevels [9] = 82;
		levelReals [146] = 11;
		realLevels [10] = 147;
		levelReals [67] = 12;
		realLevels [11] = 68;
		levelReals [44] = 13;
		realLevels [12] = 45;
		levelReals [125] = 14;
		realLevels [13] = 126;
		levelReals [45] = 15;
		realLevels [14] = 46;
		levelReals [60] = 16;
		realLevels [15] = 61;
		levelReals [127] = 17;
		realLevels [16] = 128;
		levelReals [43] = 18;
		realLevels [17] = 44;

		levelReals [106] = 19;
		realLevels [18] = 107;
		levelReals [116] = 20;
		realLevels [19] = 117;
		levelReals [115] = 21;
		realLevels [20] = 116;
		levelReals [112] = 22;
		realLevels [21] = 113;
		levelReals [12] = 23;
		realLevels [22] = 13;
		levelReals [5] = 24;
		realLevels [23] = 6;
		levelReals [131] = 25;
		realLevels [24] = 132;

		levelReals [132] = 26;
		realLevels [25] = 133;
		levelReals [133] = 27;
		realLevels [26] = 134;
		levelReals [134] = 28;
		realLevels [27] = 135;
		levelReals [135] = 29;
		realLevels [28] = 136;
		levelReals [140] = 30;
		realLevels [29] = 141;
		levelReals [136] = 31;
		realLevels [30] = 137;
		levelReals [137] = 32;
		realLevels [31] = 138;
		levelReals [141] = 33;
		realLevels [32] = 142;
		levelReals [91] = 34;
		realLevels [33] = 92;
		levelReals [161] = 35;
		realLevels [34] = 162;

		levelReals [148] = 36;
		realLevels [35] = 149;
		levelReals [87] = 37;
		realLevels [36] = 88;
		levelReals [128] = 38;
		realLevels [37] = 129;
		levelReals [94] = 39;
		realLevels [38] = 95;
		levelReals [138] = 40;
		realLevels [39] = 139;
		levelReals [65] = 41;
		realLevels [40] = 66;
		levelReals [55] = 42;
		realLevels [41] = 56;
		levelReals [27] = 43;
		realLevels [42] = 28;
		levelReals [139] = 44;
		realLevels [43] = 140;
		levelReals [129] = 45;
		realLevels [44] = 130;
		levelReals [120] = 46;
		realLevels [45] = 121;
		levelReals [30] = 47;
		realLevels [46] = 31;
		levelReals [18] = 48;
		realLevels [47] = 19;
		levelReals [9] = 49;
		realLevels [48] = 10;
		levelReals [79] = 50;
		realLevels [49] = 80;
		levelReals [143] = 51;
		realLevels [50] = 144;
		levelReals [61] = 52;
		realLevels [51] = 62;
		levelReals [16] = 53;
		realLevels [52] = 17;
		levelReals [144] = 54;
		realLevels [53] = 145;
		levelReals [145] = 55;
		realLevels [54] = 146;
		levelReals [19] = 56;
		realLevels [55] = 20;
		levelReals [159] = 57;
		realLevels [56] = 160;
		levelReals [29] = 58;
		realLevels [57] = 30;
		levelReals [107] = 59;
		realLevels [58] = 108;
		levelReals [39] = 60;
		realLevels [59] = 40;
		levelReals [38] = 61;
		realLevels [60] = 39;
		levelReals [56] = 62;
		realLevels [61] = 57;
		levelReals [142] = 63;
		realLevels [62] = 143;
		levelReals [99] = 64;
		realLevels [63] = 100;
		levelReals [147] = 65;
		realLevels [64] = 148;
		levelReals [160] = 66;
		realLevels [65] = 161;
		levelReals [122] = 67;
		realLevels [66] = 123;

		// Numbers 68 to 109 are paired with indices between 113 and 198.
		levelReals [179] = 68;
		realLevels [67] = 180;

		levelReals [181] = 69;
		realLevels [68] = 182;

		levelReals [182] = 70;
		realLevels [69] = 183;

		levelReals [184] = 71;
		realLevels [70] = 185;

		levelReals [187] = 72;
		realLevels [71] = 188;

		levelReals [186] = 73;
		realLevels [72] = 187;

		levelReals [185] = 74;
		realLevels [73] = 186;

		levelReals [180] = 75;
		realLevels [74] = 181;

		levelReals [183] = 76;
		realLevels [75] = 184;

		levelReals [188] = 77;
		realLevels [76] = 189;

		levelReals [162] = 78;
		realLevels [77] = 163;

		levelReals [169] = 79;
		realLevels [78] = 170;

		levelReals [172] = 80;
		realLevels [79] = 173;

		levelReals [178] = 81;
		realLevels [80] = 179;

		levelReals [173] = 82;
		realLevels [81] = 174;

		levelReals [174] = 83;
		realLevels [82] = 175;

		levelReals [176] = 84;
		realLevels [83] = 177;

		levelReals [170] = 85;
		realLevels [84] = 171;

		levelReals [177] = 86;
		realLevels [85] = 178;

		levelReals [175] = 87;
		realLevels [86] = 176;

		levelReals [113] = 88;
		realLevels [87] = 114;

		levelReals [150] = 89;
		realLevels [88] = 151;

		levelReals [149] = 90;
		realLevels [89] = 150;

		levelReals [153] = 91;
		realLevels [90] = 154;

		levelReals [151] = 92;
		realLevels [91] = 152;

		levelReals [152] = 93;
		realLevels [92] = 153;

		levelReals [154] = 94;
		realLevels [93] = 155;

		levelReals [156] = 95;
		realLevels [94] = 157;

		levelReals [157] = 96;
		realLevels [95] = 158;

		levelReals [155] = 97;
		realLevels [96] = 156;

		levelReals [158] = 98;
		realLevels [97] = 159;

		levelReals [171] = 99;
		realLevels [98] = 172;

		levelReals [189] = 100;
		realLevels [99] = 190;

		levelReals [190] = 101;
		realLevels [100] = 191;

		levelReals [191] = 102;
		realLevels [101] = 192;

		levelReals [192] = 103;
		realLevels [102] = 193;

		levelReals [193] = 104;
		realLevels [103] = 194;

		levelReals [194] = 105;
		realLevels [104] = 195;

		levelReals [195] = 106;
		realLevels [105] = 196;

		levelReals [196] = 107;
		realLevels [106] = 197;

		levelReals [197] = 108;
		realLevels [107] = 198;

		levelReals [198] = 109;
		realLevels [108] = 199;

		// Numbers 110 to 120 take indices 209 to 219, the highest indices written, which still fit
		// the 250-entry arrays; numbers 121 to 130 then take indices 199 to 208.
		levelReals [209] = 110;
		realLevels [109] = 210;

		levelReals [210] = 111;
		realLevels [110] = 211;

		levelReals [211] = 112;
		realLevels [111] = 212;

		levelReals [212] = 113;
		realLevels [112] = 213;

		levelReals [213] = 114;
		realLevels [113] = 214;

		levelReals [214] = 115;
		realLevels [114] = 215;

		levelReals [215] = 116;
		realLevels [115] = 216;

		levelReals [216] = 117;
		realLevels [116] = 217;

		levelReals [217] = 118;
		realLevels [117] = 218;

		levelReals [218] = 119;
		realLevels [118] = 219;

		levelReals [219] = 120;
		realLevels [119] = 220;

		levelReals [199] = 121;
		realLevels [120] = 200;

		levelReals [200] = 122;
		realLevels [121] = 201;

		levelReals [201] = 123;
		realLevels [122] = 202;

		levelReals [202] = 124;
		realLevels [123] = 203;

		levelReals [203] = 125;
		realLevels [124] = 204;

		levelReals [204] = 126;
		realLevels [125] = 205;

		levelReals [205] = 127;
		realLevels [126] = 206;

		levelReals [206] = 128;
		realLevels [127] = 207;

		levelReals [207] = 129;
		realLevels [128] = 208;

		levelReals [208] = 130;
		realLevels [129] = 209;

		// Numbers 131 to 178 take lower indices that were not yet paired. The last write is
		// realLevels[177], so the realLevels slots after it keep whatever the clearing loop left.
		levelReals [49] = 131;
		realLevels [130] = 50;

		levelReals [85] = 132;
		realLevels [131] = 86;

		levelReals [36] = 133;
		realLevels [132] = 37;

		levelReals [102] = 134;
		realLevels [133] = 103;

		levelReals [10] = 135;
		realLevels [134] = 11;

		levelReals [25] = 136;
		realLevels [135] = 26;

		levelReals [64] = 137;
		realLevels [136] = 65;

		levelReals [46] = 138;
		realLevels [137] = 47;

		levelReals [80] = 139;
		realLevels [138] = 81;

		levelReals [7] = 140;
		realLevels [139] = 8;

		levelReals [126] = 141;
		realLevels [140] = 127;

		levelReals [62] = 142;
		realLevels [141] = 63;

		levelReals [105] = 143;
		realLevels [142] = 106;

		levelReals [76] = 144;
		realLevels [143] = 77;

		levelReals [53] = 145;
		realLevels [144] = 54;

		levelReals [96] = 146;
		realLevels [145] = 97;

		levelReals [88] = 147;
		realLevels [146] = 89;

		levelReals [92] = 148;
		realLevels [147] = 93;

		levelReals [89] = 149;
		realLevels [148] = 90;

		levelReals [75] = 150;
		realLevels [149] = 76;

		levelReals [22] = 151;
		realLevels [150] = 23;

		levelReals [8] = 152;
		realLevels [151] = 9;

		levelReals [20] = 153;
		realLevels [152] = 21;

		levelReals [74] = 154;
		realLevels [153] = 75;

		levelReals [63] = 155;
		realLevels [154] = 64;

		levelReals [33] = 156;
		realLevels [155] = 34;

		levelReals [103] = 157;
		realLevels [156] = 104;

		levelReals [68] = 158;
		realLevels [157] = 69;

		levelReals [24] = 159;
		realLevels [158] = 25;

		levelReals [93] = 160;
		realLevels [159] = 94;

		levelReals [109] = 161;
		realLevels [160] = 110;

		levelReals [13] = 162;
		realLevels [161] = 14;

		levelReals [101] = 163;
		realLevels [162] = 102;

		levelReals [72] = 164;
		realLevels [163] = 73;

		levelReals [6] = 165;
		realLevels [164] = 7;

		levelReals [50] = 166;
		realLevels [165] = 51;

		levelReals [104] = 167;
		realLevels [166] = 105;

		levelReals [90] = 168;
		realLevels [167] = 91;

		levelReals [37] = 169;
		realLevels [168] = 38;

		levelReals [73] = 170;
		realLevels [169] = 74;

		levelReals [15] = 171;
		realLevels [170] = 16;

		levelReals [86] = 172;
		realLevels [171] = 87;

		levelReals [21] = 173;
		realLevels [172] = 22;

		levelReals [77] = 174;
		realLevels [173] = 78;

		levelReals [17] = 175;
		realLevels [174] = 18;

		levelReals [100] = 176;
		realLevels [175] = 101;

		levelReals [14] = 177;
		realLevels [176] = 15;

		levelReals [108] = 178;
		realLevels [177] = 109;
	}
}
