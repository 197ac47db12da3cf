/*
 * Static helpers for map-layout data and a small character code. SetMap turns a level number into
 * an 11-float record by choosing hard-coded values in a banded switch. Levels 0–23 fall into four
 * literal bands of six. From level 24 on, indices 1, 3 and 5 are built from a shape value, a tier
 * offset, a base and, from level 46, a repeating 21-level cycle. DecodeVariables and DecodeToDB
 * convert between the 30 characters '0'–'9', 'a'–'t' and the integers 0–29, and CreateNewUniqueID
 * builds a random 15-character string; no method keeps state or needs another to run first.
 */
using System;

public class StorageHelper
{
	/// <summary>
	/// There is nothing to set up: every other member is static or const, so an instance carries no
	/// data.
	/// </summary>
	public StorageHelper()
	{
	}

	/// <summary>
	/// Returns a new 11-element array filled from tempLevel by the branches below, so callers get
	/// their own copy to change. In every case, index 6 equals index 7, index 10 is 0 or 1, and
	/// indices 1, 3 and 5 are the ones that grow with the level. Indices 0, 2 and 4 cycle through a
	/// small fixed set of values.
	/// </summary>
	public static float[] SetMap(int tempLevel, float mapDDeltaY, float mapSDeltaY)
	{
		// Elements start at 0f, so when no case matches, the array is returned all zero.
		float[] result = new float[11];
		// Levels below 6 form the first band; each of its six cases sets all eleven entries from
		// literals.
		if (tempLevel < 6)
		{
			// C# remainder keeps the sign of the dividend. Here -6 gives 0 and reuses case 0,
			// while -1 to -5 give -1 to -5, match no case and come back all zero. For 0–5 the
			// remainder is the level itself.
			int num = tempLevel % 6;
			switch (num)
			{
			case 0:
				result[0] = -366f;
				result[1] = -470f;
				result[2] = -270f;
				result[3] = -250f;
				result[4] = -310f;
				result[5] = -300f;
				result[6] = 59.5f;
				result[7] = 59.5f;
				result[8] = 0f;
				result[9] = 206f;
				result[10] = 1f;
				break;
			case 1:
				result[0] = -346f;
				result[1] = -470f;
				result[2] = -250f;
				result[3] = -250f;
				result[4] = -300f;
				result[5] = -300f;
				result[6] = 29.5f;
				result[7] = 29.5f;
				result[8] = 240f;
				result[9] = 120f;
				result[10] = 1f;
				break;
			case 2:
				result[0] = -250f;
				result[1] = -250f;
				result[2] = -70f;
				result[3] = -178f;
				result[4] = -160f;
				result[5] = -210f;
				result[6] = 5.5f;
				result[7] = 5.5f;
				result[8] = 60f;
				result[9] = 40f;
				result[10] = 1f;
				break;
			case 3:
				result[0] = -70f;
				result[1] = -178f;
				result[2] = 140f;
				result[3] = -136f;
				result[4] = -30f;
				result[5] = -160f;
				result[6] = 20.5f;
				result[7] = 20.5f;
				result[8] = 0f;
				result[9] = 20f;
				result[10] = 1f;
				break;
			case 4:
				result[0] = 140f;
				result[1] = -136f;
				result[2] = 290f;
				result[3] = -34f;
				result[4] = 215f;
				result[5] = -90f;
				result[6] = -7.5f;
				result[7] = -7.5f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			case 5:
				result[0] = 270f;
				result[1] = -34f;
				result[2] = 326f;
				result[3] = 170f;
				result[4] = 300f;
				result[5] = 70f;
				result[6] = -2f;
				result[7] = -2f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			}
		}
		else if (tempLevel < 12)
		{
			// Levels 6–11 keep the first band's values at indices 0, 2, 4, 6, 7, 9 and 10 and add
			// 839 to indices 1, 3 and 5; level 6 gives -470 + 839 = 369. Index 8 is the exception:
			// it differs from the first band in cases 0 (-60 vs 0) and 1 (0 vs 240).
			int num = tempLevel % 6;
			switch (num)
			{
			case 0:
				result[0] = -366f;
				result[1] = 369f;
				result[2] = -270f;
				result[3] = 589f;
				result[4] = -310f;
				result[5] = 539f;
				result[6] = 59.5f;
				result[7] = 59.5f;
				result[8] = -60f;
				result[9] = 206f;
				result[10] = 1f;
				break;
			case 1:
				result[0] = -346f;
				result[1] = 369f;
				result[2] = -250f;
				result[3] = 589f;
				result[4] = -300f;
				result[5] = 539f;
				result[6] = 29.5f;
				result[7] = 29.5f;
				result[8] = 0f;
				result[9] = 120f;
				result[10] = 1f;
				break;
			case 2:
				result[0] = -250f;
				result[1] = 589f;
				result[2] = -70f;
				result[3] = 661f;
				result[4] = -160f;
				result[5] = 629f;
				result[6] = 5.5f;
				result[7] = 5.5f;
				result[8] = 60f;
				result[9] = 40f;
				result[10] = 1f;
				break;
			case 3:
				result[0] = -70f;
				result[1] = 661f;
				result[2] = 140f;
				result[3] = 703f;
				result[4] = -30f;
				result[5] = 679f;
				result[6] = 20.5f;
				result[7] = 20.5f;
				result[8] = 0f;
				result[9] = 20f;
				result[10] = 1f;
				break;
			case 4:
				result[0] = 140f;
				result[1] = 703f;
				result[2] = 290f;
				result[3] = 805f;
				result[4] = 215f;
				result[5] = 749f;
				result[6] = -7.5f;
				result[7] = -7.5f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			case 5:
				result[0] = 270f;
				result[1] = 805f;
				result[2] = 326f;
				result[3] = 1009f;
				result[4] = 300f;
				result[5] = 909f;
				result[6] = -2f;
				result[7] = -2f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			}
		}
		else if (tempLevel < 18)
		{
			// Levels 12–17 use their own values instead of shifting an earlier band. The gaps
			// between indices 1, 3 and 5 in cases 1–4 recur at levels 30–33 and at cycle positions
			// 6–9 and 16–19; level 13 gives 1208, 1378, 1308, gaps 170 and 100. Case 5's gaps (214
			// and 74) recur at cycle position 20.
			int num = tempLevel % 6;
			switch (num)
			{
			case 0:
				result[0] = 270f;
				result[1] = 1004f;
				result[2] = 326f;
				result[3] = 1208f;
				result[4] = 300f;
				result[5] = 1108f;
				result[6] = -1.5f;
				result[7] = -1.5f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			case 1:
				result[0] = 326f;
				result[1] = 1208f;
				result[2] = 290f;
				result[3] = 1378f;
				result[4] = 312f;
				result[5] = 1308f;
				result[6] = -11.5f;
				result[7] = -11.5f;
				result[8] = 0f;
				result[9] = 10f;
				result[10] = 0f;
				break;
			case 2:
				result[0] = 326f;
				result[1] = 1168f;
				result[2] = 290f;
				result[3] = 1338f;
				result[4] = 312f;
				result[5] = 1268f;
				result[6] = 14.5f;
				result[7] = 14.5f;
				result[8] = 0f;
				result[9] = 30f;
				result[10] = 0f;
				break;
			case 3:
				result[0] = 326f;
				result[1] = 1088f;
				result[2] = 290f;
				result[3] = 1258f;
				result[4] = 312f;
				result[5] = 1188f;
				result[6] = 44.5f;
				result[7] = 44.5f;
				result[8] = 0f;
				result[9] = 20f;
				result[10] = 0f;
				break;
			case 4:
				result[0] = -70f;
				result[1] = 1528f;
				result[2] = -270f;
				result[3] = 1614f;
				result[4] = -170f;
				result[5] = 1568f;
				result[6] = 2f;
				result[7] = 2f;
				result[8] = 0f;
				result[9] = -50f;
				result[10] = 1f;
				break;
			case 5:
				result[0] = -310f;
				result[1] = 1634f;
				result[2] = -386f;
				result[3] = 1848f;
				result[4] = -340f;
				result[5] = 1708f;
				result[6] = 4.5f;
				result[7] = 4.5f;
				result[8] = 0f;
				result[9] = -144f;
				result[10] = 1f;
				break;
			}
		}
		else if (tempLevel < 24)
		{
			// Levels 18–23 copy levels 6–11 exactly, including index 8, except that indices 1, 3
			// and 5 are 1678 (twice 839) higher. Level 18: 369 + 1678 = 2047.
			int num = tempLevel % 6;
			switch (num)
			{
			case 0:
				result[0] = -366f;
				result[1] = 2047f;
				result[2] = -270f;
				result[3] = 2267f;
				result[4] = -310f;
				result[5] = 2217f;
				result[6] = 59.5f;
				result[7] = 59.5f;
				result[8] = -60f;
				result[9] = 206f;
				result[10] = 1f;
				break;
			case 1:
				result[0] = -346f;
				result[1] = 2047f;
				result[2] = -250f;
				result[3] = 2267f;
				result[4] = -300f;
				result[5] = 2217f;
				result[6] = 29.5f;
				result[7] = 29.5f;
				result[8] = 0f;
				result[9] = 120f;
				result[10] = 1f;
				break;
			case 2:
				result[0] = -250f;
				result[1] = 2267f;
				result[2] = -70f;
				result[3] = 2339f;
				result[4] = -160f;
				result[5] = 2307f;
				result[6] = 5.5f;
				result[7] = 5.5f;
				result[8] = 60f;
				result[9] = 40f;
				result[10] = 1f;
				break;
			case 3:
				result[0] = -70f;
				result[1] = 2339f;
				result[2] = 140f;
				result[3] = 2381f;
				result[4] = -30f;
				result[5] = 2357f;
				result[6] = 20.5f;
				result[7] = 20.5f;
				result[8] = 0f;
				result[9] = 20f;
				result[10] = 1f;
				break;
			case 4:
				result[0] = 140f;
				result[1] = 2381f;
				result[2] = 290f;
				result[3] = 2483f;
				result[4] = 215f;
				result[5] = 2427f;
				result[6] = -7.5f;
				result[7] = -7.5f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			case 5:
				result[0] = 270f;
				result[1] = 2483f;
				result[2] = 326f;
				result[3] = 2687f;
				result[4] = 300f;
				result[5] = 2587f;
				result[6] = -2f;
				result[7] = -2f;
				result[8] = 0f;
				result[9] = 0f;
				result[10] = 0f;
				break;
			}
		}
		else
		{
			// From level 24, indices 1, 3 and 5 are shape value + num2 + base, plus a cycle offset
			// from level 46 on. num2 is a tier offset: 200 for 24–34 and 400 for 35–45, then 200
			// more for each further run of 21 levels (46–66 gives 600, 67–87 gives 800).
			float num2 = 0f;
			if (tempLevel < 35)
			{
				num2 = 200f;
			}
			else if (tempLevel < 46)
			{
				num2 = 400f;
			}
			else if (tempLevel < 67)
			{
				num2 = 600f;
			}
			else if (tempLevel < 88)
			{
				num2 = 800f;
			}
			else if (tempLevel < 109)
			{
				num2 = 1000f;
			}
			else if (tempLevel < 130)
			{
				num2 = 1200f;
			}
			else if (tempLevel < 151)
			{
				num2 = 1400f;
			}
			else if (tempLevel < 172)
			{
				num2 = 1600f;
			}
			else if (tempLevel < 193)
			{
				num2 = 1800f;
			}
			else if (tempLevel < 214)
			{
				num2 = 2000f;
			}
			else if (tempLevel < 235)
			{
				num2 = 2200f;
			}
			else if (tempLevel < 256)
			{
				num2 = 2400f;
			}
			else if (tempLevel < 277)
			{
				num2 = 2600f;
			}
			else if (tempLevel < 298)
			{
				num2 = 2800f;
			}
			else if (tempLevel < 319)
			{
				num2 = 3000f;
			}
			else if (tempLevel < 340)
			{
				num2 = 3200f;
			}
			else if (tempLevel < 361)
			{
				num2 = 3400f;
			}
			else if (tempLevel < 382)
			{
				num2 = 3600f;
			}
			else if (tempLevel < 403)
			{
				num2 = 3800f;
			}
			else if (tempLevel < 424)
			{
				num2 = 4000f;
			}
			else if (tempLevel < 445)
			{
				num2 = 4200f;
			}
			else if (tempLevel < 466)
			{
				num2 = 4400f;
			}
			else if (tempLevel < 487)
			{
				num2 = 4600f;
			}
			else if (tempLevel < 508)
			{
				num2 = 4800f;
			}
			else
			{
				// All levels from 508 up stay at 5000, so beyond this point only the cycle offset
				// keeps growing.
				num2 = 5000f;
			}
			// Levels 24–34 are listed one by one. Their bases step by 639: 2556 for 24–29, 3195
			// for 30–33 and 3834 for 34.
			if (tempLevel < 35)
			{
				switch (tempLevel)
				{
				case 24:
					result[0] = -366f;
					// Level 24: num2 = 200, so index 1 = 130 + 200 + 2556 = 2886, index 3 = 3106
					// and index 5 = 3056.
					result[1] = 130f + num2 + 2556f;
					result[2] = -270f;
					result[3] = 350f + num2 + 2556f;
					result[4] = -310f;
					result[5] = 300f + num2 + 2556f;
					result[6] = 59.5f;
					result[7] = 59.5f;
					result[8] = -60f;
					result[9] = 206f;
					result[10] = 1f;
					break;
				case 25:
					result[0] = -346f;
					result[1] = 130f + num2 + 2556f;
					result[2] = -250f;
					result[3] = 350f + num2 + 2556f;
					result[4] = -300f;
					result[5] = 300f + num2 + 2556f;
					result[6] = 29.5f;
					result[7] = 29.5f;
					result[8] = 0f;
					result[9] = 120f;
					result[10] = 1f;
					break;
				case 26:
					result[0] = -250f;
					result[1] = 350f + num2 + 2556f;
					result[2] = -70f;
					result[3] = 422f + num2 + 2556f;
					result[4] = -160f;
					result[5] = 390f + num2 + 2556f;
					result[6] = 5.5f;
					result[7] = 5.5f;
					result[8] = 60f;
					result[9] = 40f;
					result[10] = 1f;
					break;
				case 27:
					result[0] = -70f;
					result[1] = 422f + num2 + 2556f;
					result[2] = 140f;
					result[3] = 464f + num2 + 2556f;
					result[4] = -30f;
					result[5] = 440f + num2 + 2556f;
					result[6] = 20.5f;
					result[7] = 20.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 1f;
					break;
				case 28:
					result[0] = 140f;
					result[1] = 464f + num2 + 2556f;
					result[2] = 290f;
					result[3] = 566f + num2 + 2556f;
					result[4] = 215f;
					result[5] = 510f + num2 + 2556f;
					result[6] = -7.5f;
					result[7] = -7.5f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 29:
					result[0] = 270f;
					result[1] = 566f + num2 + 2556f;
					result[2] = 326f;
					result[3] = 770f + num2 + 2556f;
					result[4] = 300f;
					result[5] = 670f + num2 + 2556f;
					result[6] = -2f;
					result[7] = -2f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 30:
					result[0] = 326f;
					result[1] = 130f + num2 + 3195f;
					result[2] = 290f;
					result[3] = 300f + num2 + 3195f;
					result[4] = 312f;
					result[5] = 230f + num2 + 3195f;
					result[6] = -11.5f;
					result[7] = -11.5f;
					result[8] = 0f;
					result[9] = 10f;
					result[10] = 0f;
					break;
				case 31:
					result[0] = 326f;
					result[1] = 90f + num2 + 3195f;
					result[2] = 290f;
					result[3] = 260f + num2 + 3195f;
					result[4] = 312f;
					result[5] = 190f + num2 + 3195f;
					result[6] = 14.5f;
					result[7] = 14.5f;
					result[8] = 0f;
					result[9] = 30f;
					result[10] = 0f;
					break;
				case 32:
					result[0] = 326f;
					result[1] = 10f + num2 + 3195f;
					result[2] = 290f;
					result[3] = 180f + num2 + 3195f;
					result[4] = 312f;
					result[5] = 110f + num2 + 3195f;
					result[6] = 44.5f;
					result[7] = 44.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 0f;
					break;
				case 33:
					result[0] = -70f;
					result[1] = 450f + num2 + 3195f;
					result[2] = -270f;
					result[3] = 536f + num2 + 3195f;
					result[4] = -170f;
					result[5] = 490f + num2 + 3195f;
					result[6] = 2f;
					result[7] = 2f;
					result[8] = 0f;
					result[9] = -50f;
					result[10] = 1f;
					break;
				case 34:
					// Level 34 uses the level-24 values on the next base. Level 35 below has the
					// same formula but lands 200 higher because num2 moves to 400: 4164 vs 4364 at
					// index 1.
					result[0] = -366f;
					result[1] = 130f + num2 + 3834f;
					result[2] = -270f;
					result[3] = 350f + num2 + 3834f;
					result[4] = -310f;
					result[5] = 300f + num2 + 3834f;
					result[6] = 59.5f;
					result[7] = 59.5f;
					result[8] = -60f;
					result[9] = 206f;
					result[10] = 1f;
					break;
				}
			}
			else if (tempLevel < 46)
			{
				// Levels 35–45 match levels 24–34 case for case at every index, except that the
				// base is 1278 higher and num2 200 higher. So indices 1, 3 and 5 sit 1478 higher:
				// 4364 at level 35 against 2886 at level 24.
				switch (tempLevel)
				{
				case 35:
					result[0] = -366f;
					result[1] = 130f + num2 + 3834f;
					result[2] = -270f;
					result[3] = 350f + num2 + 3834f;
					result[4] = -310f;
					result[5] = 300f + num2 + 3834f;
					result[6] = 59.5f;
					result[7] = 59.5f;
					result[8] = -60f;
					result[9] = 206f;
					result[10] = 1f;
					break;
				case 36:
					result[0] = -346f;
					result[1] = 130f + num2 + 3834f;
					result[2] = -250f;
					result[3] = 350f + num2 + 3834f;
					result[4] = -300f;
					result[5] = 300f + num2 + 3834f;
					result[6] = 29.5f;
					result[7] = 29.5f;
					result[8] = 0f;
					result[9] = 120f;
					result[10] = 1f;
					break;
				case 37:
					result[0] = -250f;
					result[1] = 350f + num2 + 3834f;
					result[2] = -70f;
					result[3] = 422f + num2 + 3834f;
					result[4] = -160f;
					result[5] = 390f + num2 + 3834f;
					result[6] = 5.5f;
					result[7] = 5.5f;
					result[8] = 60f;
					result[9] = 40f;
					result[10] = 1f;
					break;
				case 38:
					result[0] = -70f;
					result[1] = 422f + num2 + 3834f;
					result[2] = 140f;
					result[3] = 464f + num2 + 3834f;
					result[4] = -30f;
					result[5] = 440f + num2 + 3834f;
					result[6] = 20.5f;
					result[7] = 20.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 1f;
					break;
				case 39:
					result[0] = 140f;
					result[1] = 464f + num2 + 3834f;
					result[2] = 290f;
					result[3] = 566f + num2 + 3834f;
					result[4] = 215f;
					result[5] = 510f + num2 + 3834f;
					result[6] = -7.5f;
					result[7] = -7.5f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 40:
					result[0] = 270f;
					result[1] = 566f + num2 + 3834f;
					result[2] = 326f;
					result[3] = 770f + num2 + 3834f;
					result[4] = 300f;
					result[5] = 670f + num2 + 3834f;
					result[6] = -2f;
					result[7] = -2f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 41:
					result[0] = 326f;
					result[1] = 130f + num2 + 4473f;
					result[2] = 290f;
					result[3] = 300f + num2 + 4473f;
					result[4] = 312f;
					result[5] = 230f + num2 + 4473f;
					result[6] = -11.5f;
					result[7] = -11.5f;
					result[8] = 0f;
					result[9] = 10f;
					result[10] = 0f;
					break;
				case 42:
					result[0] = 326f;
					result[1] = 90f + num2 + 4473f;
					result[2] = 290f;
					result[3] = 260f + num2 + 4473f;
					result[4] = 312f;
					result[5] = 190f + num2 + 4473f;
					result[6] = 14.5f;
					result[7] = 14.5f;
					result[8] = 0f;
					result[9] = 30f;
					result[10] = 0f;
					break;
				case 43:
					result[0] = 326f;
					result[1] = 10f + num2 + 4473f;
					result[2] = 290f;
					result[3] = 180f + num2 + 4473f;
					result[4] = 312f;
					result[5] = 110f + num2 + 4473f;
					result[6] = 44.5f;
					result[7] = 44.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 0f;
					break;
				case 44:
					result[0] = -70f;
					result[1] = 450f + num2 + 4473f;
					result[2] = -270f;
					result[3] = 536f + num2 + 4473f;
					result[4] = -170f;
					result[5] = 490f + num2 + 4473f;
					result[6] = 2f;
					result[7] = 2f;
					result[8] = 0f;
					result[9] = -50f;
					result[10] = 1f;
					break;
				case 45:
					result[0] = -366f;
					result[1] = 130f + num2 + 5112f;
					result[2] = -270f;
					result[3] = 350f + num2 + 5112f;
					result[4] = -310f;
					result[5] = 300f + num2 + 5112f;
					result[6] = 59.5f;
					result[7] = 59.5f;
					result[8] = -60f;
					result[9] = 206f;
					result[10] = 1f;
					break;
				}
			}
			else
			{
				// From level 46 the pattern repeats every 21 levels. The remainder picks one of 21
				// positions, and the integer quotient k, taken before the float cast and so always
				// whole, counts completed cycles and adds 2556·k to indices 1, 3 and 5. Positions
				// 0–10 reuse levels 35–45 with bases 1278 higher. The sums stay exact whole
				// numbers only while below 2^24, which k·2556 nears past roughly level 137,000.
				switch ((tempLevel - 46) % 21)
				{
				case 0:
					result[0] = -366f;
					// Level 67: 67 − 46 = 21, so this is position 0 with k = 1, and num2 = 800.
					// Index 1 = 130 + 800 + 5112 + 2556 = 8598, index 3 = 8818 and index 5 = 8768.
					// Level 46 has k = 0, num2 = 600 and index 1 = 5842.
					result[1] = 130f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -270f;
					result[3] = 350f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -310f;
					result[5] = 300f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 59.5f;
					result[7] = 59.5f;
					result[8] = -60f;
					result[9] = 206f;
					result[10] = 1f;
					break;
				case 1:
					result[0] = -346f;
					result[1] = 130f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -250f;
					result[3] = 350f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -300f;
					result[5] = 300f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 29.5f;
					result[7] = 29.5f;
					result[8] = 0f;
					result[9] = 120f;
					result[10] = 1f;
					break;
				case 2:
					result[0] = -250f;
					result[1] = 350f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -70f;
					result[3] = 422f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -160f;
					result[5] = 390f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 5.5f;
					result[7] = 5.5f;
					result[8] = 60f;
					result[9] = 40f;
					result[10] = 1f;
					break;
				case 3:
					result[0] = -70f;
					result[1] = 422f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 140f;
					result[3] = 464f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -30f;
					result[5] = 440f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 20.5f;
					result[7] = 20.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 1f;
					break;
				case 4:
					result[0] = 140f;
					result[1] = 464f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 566f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 215f;
					result[5] = 510f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = -7.5f;
					result[7] = -7.5f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 5:
					result[0] = 270f;
					result[1] = 566f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 326f;
					result[3] = 770f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 300f;
					result[5] = 670f + num2 + 5112f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = -2f;
					result[7] = -2f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 6:
					result[0] = 326f;
					// Positions 6–9 use the level 41–44 values on base 5751, which is 639 above
					// 5112.
					result[1] = 130f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 300f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 312f;
					result[5] = 230f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = -11.5f;
					result[7] = -11.5f;
					result[8] = 0f;
					result[9] = 10f;
					result[10] = 0f;
					break;
				case 7:
					result[0] = 326f;
					result[1] = 90f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 260f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 312f;
					result[5] = 190f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 14.5f;
					result[7] = 14.5f;
					result[8] = 0f;
					result[9] = 30f;
					result[10] = 0f;
					break;
				case 8:
					result[0] = 326f;
					result[1] = 10f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 180f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 312f;
					result[5] = 110f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 44.5f;
					result[7] = 44.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 0f;
					break;
				case 9:
					result[0] = -70f;
					result[1] = 450f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -270f;
					result[3] = 536f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -170f;
					result[5] = 490f + num2 + 5751f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 2f;
					result[7] = 2f;
					result[8] = 0f;
					result[9] = -50f;
					result[10] = 1f;
					break;
				case 10:
					result[0] = -366f;
					result[1] = 130f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -270f;
					result[3] = 350f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -310f;
					result[5] = 300f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 59.5f;
					result[7] = 59.5f;
					result[8] = -60f;
					result[9] = 206f;
					result[10] = 1f;
					break;
				// Positions 11–19 repeat positions 1–9 with the base 1278 higher: 6390 instead of
				// 5112, and 7029 instead of 5751.
				case 11:
					result[0] = -346f;
					result[1] = 130f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -250f;
					result[3] = 350f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -300f;
					result[5] = 300f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 29.5f;
					result[7] = 29.5f;
					// Index 8 is the only entry here that differs from position 1: -120 instead of
					// 0.
					result[8] = -120f;
					result[9] = 120f;
					result[10] = 1f;
					break;
				case 12:
					result[0] = -250f;
					result[1] = 350f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -70f;
					result[3] = 422f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -160f;
					result[5] = 390f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 5.5f;
					result[7] = 5.5f;
					result[8] = 60f;
					result[9] = 40f;
					result[10] = 1f;
					break;
				case 13:
					result[0] = -70f;
					result[1] = 422f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 140f;
					result[3] = 464f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -30f;
					result[5] = 440f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 20.5f;
					result[7] = 20.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 1f;
					break;
				case 14:
					result[0] = 140f;
					result[1] = 464f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 566f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 215f;
					result[5] = 510f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = -7.5f;
					result[7] = -7.5f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 15:
					result[0] = 270f;
					result[1] = 566f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 326f;
					result[3] = 770f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 300f;
					result[5] = 670f + num2 + 6390f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = -2f;
					result[7] = -2f;
					result[8] = 0f;
					result[9] = 0f;
					result[10] = 0f;
					break;
				case 16:
					result[0] = 326f;
					result[1] = 130f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 300f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 312f;
					result[5] = 230f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = -11.5f;
					result[7] = -11.5f;
					result[8] = 0f;
					result[9] = 10f;
					result[10] = 0f;
					break;
				case 17:
					result[0] = 326f;
					result[1] = 90f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 260f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 312f;
					result[5] = 190f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 14.5f;
					result[7] = 14.5f;
					result[8] = 0f;
					result[9] = 30f;
					result[10] = 0f;
					break;
				case 18:
					result[0] = 326f;
					result[1] = 10f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = 290f;
					result[3] = 180f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = 312f;
					result[5] = 110f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 44.5f;
					result[7] = 44.5f;
					result[8] = 0f;
					result[9] = 20f;
					result[10] = 0f;
					break;
				case 19:
					result[0] = -70f;
					result[1] = 450f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -270f;
					result[3] = 536f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -170f;
					result[5] = 490f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 2f;
					result[7] = 2f;
					result[8] = 0f;
					result[9] = -50f;
					result[10] = 1f;
					break;
				case 20:
					result[0] = -310f;
					// Position 20 is the last entry of each cycle. Every index except 1, 3 and 5
					// equals level 17's values, and its gaps between those three (214 and 74)
					// match level 17 too.
					result[1] = 556f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[2] = -386f;
					result[3] = 770f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[4] = -340f;
					result[5] = 630f + num2 + 7029f + 2556f * (float)((tempLevel - 46) / 21);
					result[6] = 4.5f;
					result[7] = 4.5f;
					result[8] = 0f;
					result[9] = -144f;
					result[10] = 1f;
					break;
				}
			}
		}
		// The array is never null; input that matches no case gives zeros rather than an
		// exception.
		return result;
	}

	/// <summary>
	/// Reads one character as a digit in a 30-symbol set: '0'–'9' give 0–9 and lowercase 'a'–'t'
	/// give 10–29, in the order DecodeToDB writes them. So DecodeVariables(DecodeToDB(n)) == n for
	/// n from 0 to 29; for example 'f' gives 15 and 't' gives 29.
	/// </summary>
	public static int DecodeVariables(char cString)
	{
		if (cString == '0')
		{
			return 0;
		}
		if (cString == '1')
		{
			return 1;
		}
		if (cString == '2')
		{
			return 2;
		}
		if (cString == '3')
		{
			return 3;
		}
		if (cString == '4')
		{
			return 4;
		}
		if (cString == '5')
		{
			return 5;
		}
		if (cString == '6')
		{
			return 6;
		}
		if (cString == '7')
		{
			return 7;
		}
		if (cString == '8')
		{
			return 8;
		}
		if (cString == '9')
		{
			return 9;
		}
		if (cString == 'a')
		{
			return 10;
		}
		if (cString == 'b')
		{
			return 11;
		}
		if (cString == 'c')
		{
			return 12;
		}
		if (cString == 'd')
		{
			return 13;
		}
		if (cString == 'e')
		{
			return 14;
		}
		if (cString == 'f')
		{
			return 15;
		}
		if (cString == 'g')
		{
			return 16;
		}
		if (cString == 'h')
		{
			return 17;
		}
		if (cString == 'i')
		{
			return 18;
		}
		if (cString == 'j')
		{
			return 19;
		}
		if (cString == 'k')
		{
			return 20;
		}
		if (cString == 'l')
		{
			return 21;
		}
		if (cString == 'm')
		{
			return 22;
		}
		if (cString == 'n')
		{
			return 23;
		}
		if (cString == 'o')
		{
			return 24;
		}
		if (cString == 'p')
		{
			return 25;
		}
		if (cString == 'q')
		{
			return 26;
		}
		if (cString == 'r')
		{
			return 27;
		}
		if (cString == 's')
		{
			return 28;
		}
		if (cString == 't')
		{
			return 29;
		}
		// Every other character, including uppercase letters, 'u'–'z' and whitespace, ends here
		// and reads as 10, the same as 'a'.
		return 10;
	}

	/// <summary>
	/// Reverses DecodeVariables for 0–29 and returns a one-character string: 0–9 become digits and
	/// 10–29 become 'a'–'t', so 15 gives "f".
	/// </summary>
	public static string DecodeToDB(int number)
	{
		if (number == 0)
		{
			return "0";
		}
		if (number == 1)
		{
			return "1";
		}
		if (number == 2)
		{
			return "2";
		}
		if (number == 3)
		{
			return "3";
		}
		if (number == 4)
		{
			return "4";
		}
		if (number == 5)
		{
			return "5";
		}
		if (number == 6)
		{
			return "6";
		}
		if (number == 7)
		{
			return "7";
		}
		if (number == 8)
		{
			return "8";
		}
		if (number == 9)
		{
			return "9";
		}
		if (number == 10)
		{
			return "a";
		}
		if (number == 11)
		{
			return "b";
		}
		if (number == 12)
		{
			return "c";
		}
		if (number == 13)
		{
			return "d";
		}
		if (number == 14)
		{
			return "e";
		}
		if (number == 15)
		{
			return "f";
		}
		if (number == 16)
		{
			return "g";
		}
		if (number == 17)
		{
			return "h";
		}
		if (number == 18)
		{
			return "i";
		}
		if (number == 19)
		{
			return "j";
		}
		if (number == 20)
		{
			return "k";
		}
		if (number == 21)
		{
			return "l";
		}
		if (number == 22)
		{
			return "m";
		}
		if (number == 23)
		{
			return "n";
		}
		if (number == 24)
		{
			return "o";
		}
		if (number == 25)
		{
			return "p";
		}
		if (number == 26)
		{
			return "q";
		}
		if (number == 27)
		{
			return "r";
		}
		if (number == 28)
		{
			return "s";
		}
		if (number == 29)
		{
			return "t";
		}
		// Negative numbers and anything above 29 become "a", which DecodeVariables reads back as
		// 10, so such numbers do not come back unchanged.
		return "a";
	}

	/// <summary>
	/// Builds a 15-character string, each character drawn on its own and evenly from 36 symbols,
	/// '0'–'9' then 'a'–'z', for 36^15 possible results. Nothing here compares the result with
	/// earlier IDs. Its letters 'u'–'z' lie outside the set DecodeVariables reads.
	/// </summary>
	public static string CreateNewUniqueID()
	{
		// Starts empty and grows by one character per pass of the fixed 15-pass loop.
		string text = string.Empty;
		for (int i = 0; i < 15; i++)
		{
			// The int overload of UnityEngine.Random.Range leaves out its upper bound, so draws
			// run from 0 to 35 and each has a case below; no pass is skipped. It uses Unity's
			// shared random state, so seeding it through Random.InitState makes the sequence of
			// IDs repeat.
			switch (UnityEngine.Random.Range(0, 36))
			{
			case 0:
				text += "0";
				break;
			case 1:
				text += "1";
				break;
			case 2:
				text += "2";
				break;
			case 3:
				text += "3";
				break;
			case 4:
				text += "4";
				break;
			case 5:
				text += "5";
				break;
			case 6:
				text += "6";
				break;
			case 7:
				text += "7";
				break;
			case 8:
				text += "8";
				break;
			case 9:
				text += "9";
				break;
			case 10:
				text += "a";
				break;
			case 11:
				text += "b";
				break;
			case 12:
				text += "c";
				break;
			case 13:
				text += "d";
				break;
			case 14:
				text += "e";
				break;
			case 15:
				text += "f";
				break;
			case 16:
				text += "g";
				break;
			case 17:
				text += "h";
				break;
			case 18:
				text += "i";
				break;
			case 19:
				text += "j";
				break;
			case 20:
				text += "k";
				break;
			case 21:
				text += "l";
				break;
			case 22:
				text += "m";
				break;
			case 23:
				text += "n";
				break;
			case 24:
				text += "o";
				break;
			case 25:
				text += "p";
				break;
			case 26:
				text += "q";
				break;
			case 27:
				text += "r";
				break;
			case 28:
				text += "s";
				break;
			case 29:
				text += "t";
				break;
			case 30:
				text += "u";
				break;
			case 31:
				text += "v";
				break;
			case 32:
				text += "w";
				break;
			case 33:
				text += "x";
				break;
			case 34:
				text += "y";
				break;
			case 35:
				text += "z";
				break;
			}
		}
		// Always 15 characters long.
		return text;
	}

	private const float tMapDY = 0f;

	/// <summary>
	/// 639 is the step between SetMap's literal bases (2556 = 4 × 639, up to 7029 = 11 × 639);
	/// SetMap writes those bases as literals.
	/// </summary>
	private const float mapRealSizeY = 639f;

	/// <summary>
	/// 35 is the same value as SetMap's split between the first two per-level groups (tempLevel
	/// &lt; 35).
	/// </summary>
	private const int mapDMaximumLevel = 35;

	/// <summary>
	/// 67 is the level at which SetMap's num2 rises from 600 to 800.
	/// </summary>
	private const int secondStormLevel = 67;

	private const float mapBDeltaY = 100f;

	/// <summary>
	/// These 28 constants all hold 200, the same amount as the step between num2 tiers in SetMap.
	/// </summary>
	private const float mapBackgroundsSpace1 = 200f;

	private const float mapBackgroundsSpace2 = 200f;

	private const float mapBackgroundsSpace3 = 200f;

	private const float mapBackgroundsSpace4 = 200f;

	private const float mapBackgroundsSpace5 = 200f;

	private const float mapBackgroundsSpace6 = 200f;

	private const float mapBackgroundsSpace7 = 200f;

	private const float mapBackgroundsSpace8 = 200f;

	private const float mapBackgroundsSpace9 = 200f;

	private const float mapBackgroundsSpace10 = 200f;

	private const float mapBackgroundsSpace11 = 200f;

	private const float mapBackgroundsSpace12 = 200f;

	private const float mapBackgroundsSpace13 = 200f;

	private const float mapBackgroundsSpace14 = 200f;

	private const float mapBackgroundsSpace15 = 200f;

	private const float mapBackgroundsSpace16 = 200f;

	private const float mapBackgroundsSpace17 = 200f;

	private const float mapBackgroundsSpace18 = 200f;

	private const float mapBackgroundsSpace19 = 200f;

	private const float mapBackgroundsSpace20 = 200f;

	private const float mapBackgroundsSpace21 = 200f;

	private const float mapBackgroundsSpace22 = 200f;

	private const float mapBackgroundsSpace23 = 200f;

	private const float mapBackgroundsSpace24 = 200f;

	private const float mapBackgroundsSpace25 = 200f;

	private const float mapBackgroundsSpace26 = 200f;

	private const float mapBackgroundsSpace27 = 200f;

	private const float mapBackgroundsSpace28 = 200f;
}
