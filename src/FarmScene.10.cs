/*
 * Shows up to five stacked warning and hint lines in the farm scene. Each line is a GUIText paired
 * with a label whose Renderer is switched on and off. Each call checks energy, food and fresh,
 * plus the errorID and helpID codes, against which texts are already filled in. Newly needed
 * messages are filled in and shown, and resolved ones are cleared and hidden. The
 * notEnoughPositions array records which message sits in which row, in order of appearance, and is
 * kept packed at the front as rows come and go. A last pass places every visible text and its
 * label at the height of its row.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class FarmScene : MonoBehaviour 
{
	/// <summary>
	/// Message indices are fixed: 0 energy, 1 food, 2 fresh, 3 the errorID text and 4 the helpID
	/// text. notEnoughResourcesTexts, notEnoughResourcesLabels and the values stored in
	/// notEnoughPositions all use these indices. A non-empty text is the only record that its
	/// message is shown, so repeated calls change nothing until a condition flips. Steps run in a
	/// set order: additions, then removals, then layout. So a message added or removed in this call
	/// is already in place when the method returns.
	/// </summary>
	private void RedrawNotEnoughElements()
	{
		// Nothing happens until the list has entries. From then on indices 0 to 4 are read
		// directly, so both lists must hold at least five entries and notEnoughPositions needs
		// five slots.
		if (notEnoughResourcesTexts.Count > 0)
		{
			// The empty-text check stops an energy message that is already shown from being added
			// again. Without it the message would take another row on every call while fEnergy
			// stays at or below zero.
			if (fEnergy <= 0 && notEnoughResourcesTexts[0].GetComponent<GUIText>().text == string.Empty)
			{
				// isEnglish only picks which string is written. The label and row handling that
				// follows is the same for both languages.
				if (isEnglish)
				{
					notEnoughResourcesTexts[0].GetComponent<GUIText>().text = "Not enough energy, production is stopped";
				}
				else
				{
					notEnoughResourcesTexts[0].GetComponent<GUIText>().text = "Нет энергии, здания не работают";
				}
				// The label's Renderer is switched on together with the text. The matching removal
				// block further down switches it off again.
				notEnoughResourcesLabels[0].gameObject.GetComponent<Renderer>().enabled = true;

				// The message takes the first free slot, where -1 marks a free one. Removals shift
				// later rows up, so free slots stay at the end and the first -1 comes right after
				// the last used row. Example: [1, 3, -1, -1, -1] becomes [1, 3, 0, -1, -1], so the
				// energy message shows third.
				if (notEnoughPositions[0] == -1)
				{
					notEnoughPositions[0] = 0;
				}
				else
				{
					if (notEnoughPositions[1] == -1)
					{
						notEnoughPositions[1] = 0;
					}
					else
					{
						if (notEnoughPositions[2] == -1)
						{
							notEnoughPositions[2] = 0;
						}
						else
						{
							if (notEnoughPositions[3] == -1)
							{
								notEnoughPositions[3] = 0;
							}
							else
							{
								// When slots 0 to 3 are all taken, slot 4 is written without a -1
								// check. There are five distinct messages and five slots, so this
								// is the last one left.
								notEnoughPositions[4] = 0;
							}
						}
					}
				}
			}

			// Same add step for food, index 1. It runs when fFood is at or below zero and the food
			// text is still empty.
			if (fFood <= 0 && notEnoughResourcesTexts[1].GetComponent<GUIText>().text == string.Empty)
			{
				if (isEnglish)
				{
					notEnoughResourcesTexts[1].GetComponent<GUIText>().text = "Not enough food, production is halved";
				}
				else
				{
					notEnoughResourcesTexts[1].GetComponent<GUIText>().text = "Нет еды, рыбки работают медленно";
				}
				notEnoughResourcesLabels[1].gameObject.GetComponent<Renderer>().enabled = true;
				
				// Food takes the first free slot, searched from the top in the same way as for
				// energy.
				if (notEnoughPositions[0] == -1)
				{
					notEnoughPositions[0] = 1;
				}
				else
				{
					if (notEnoughPositions[1] == -1)
					{
						notEnoughPositions[1] = 1;
					}
					else
					{
						if (notEnoughPositions[2] == -1)
						{
							notEnoughPositions[2] = 1;
						}
						else
						{
							if (notEnoughPositions[3] == -1)
							{
								notEnoughPositions[3] = 1;
							}
							else
							{
								notEnoughPositions[4] = 1;
							}
						}
					}
				}
			}

			// Same add step for fresh, index 2. It runs once fFresh is at or below zero.
			if (fFresh <= 0 && notEnoughResourcesTexts[2].GetComponent<GUIText>().text == string.Empty)
			{
				if (isEnglish)
				{
					notEnoughResourcesTexts[2].GetComponent<GUIText>().text = "Not enough fresh, pollution is too much";
				}
				else
				{
					notEnoughResourcesTexts[2].GetComponent<GUIText>().text = "Очень грязно, жители будут часто болеть";
				}
				notEnoughResourcesLabels[2].gameObject.GetComponent<Renderer>().enabled = true;
				
				if (notEnoughPositions[0] == -1)
				{
					notEnoughPositions[0] = 2;
				}
				else
				{
					if (notEnoughPositions[1] == -1)
					{
						notEnoughPositions[1] = 2;
					}
					else
					{
						if (notEnoughPositions[2] == -1)
						{
							notEnoughPositions[2] = 2;
						}
						else
						{
							if (notEnoughPositions[3] == -1)
							{
								notEnoughPositions[3] = 2;
							}
							else
							{
								notEnoughPositions[4] = 2;
							}
						}
					}
				}
			}

			// Error row, index 3: any errorID other than -1 counts as active. While the text is
			// non-empty, a change of errorID, say from 2 to 5, does not rewrite it. The new text
			// appears only after errorID returns to -1 and the row is cleared.
			if (errorID != -1 && notEnoughResourcesTexts[3].GetComponent<GUIText>().text == string.Empty)
			{
				if (isEnglish)
				{
					// Codes 1 to 9 each have a sentence. The English switch and the other-language
					// switch use the same codes, so a new code has to be added to both.
					switch (errorID)
					{
						case 1:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "You can't sell it because your city will be overpopulated";
							break;
						case 2:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Not enough gold, collect it by completing levels";
							break;
						case 3:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Fish can't work because of illness";
							break;
						case 4:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "This fish isn't sick";
							break;
						case 5:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Not enough land to build this building";
							break;
						case 6:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "This building is full";
							break;
						case 7:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Your city is overpopulated, build more houses";
							break;
						case 8:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "This fish is tired and want to sleep";
							break;
						case 9:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "This fish isn't tired";
							break;
					}
				}
				else
				{
					// Other-language counterpart of the switch above, keyed by the same errorID
					// values.
					switch (errorID)
					{
						case 1:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Нельзя снести, город будет переполнен";
							break;
						case 2:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Не хватает монет, получайте их на уровнях";
							break;
						case 3:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Рыбка заболела и не может работать";
							break;
						case 4:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Рыбка не болеет";
							break;
						case 5:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Нет земли для строительства";
							break;
						case 6:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "В здании нет свободных мест";
							break;
						case 7:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "В городе не достаточно жилья";
							break;
						case 8:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Рыбка устала и хочет отдыхать";
							break;
						case 9:
							notEnoughResourcesTexts[3].GetComponent<GUIText>().text = "Рыбка не хочет отдыхать";
							break;
					}
				}
				// The label is shown and a row is taken after the switch, whichever case matched.
				notEnoughResourcesLabels[3].gameObject.GetComponent<Renderer>().enabled = true;
				
				if (notEnoughPositions[0] == -1)
				{
					notEnoughPositions[0] = 3;
				}
				else
				{
					if (notEnoughPositions[1] == -1)
					{
						notEnoughPositions[1] = 3;
					}
					else
					{
						if (notEnoughPositions[2] == -1)
						{
							notEnoughPositions[2] = 3;
						}
						else
						{
							if (notEnoughPositions[3] == -1)
							{
								notEnoughPositions[3] = 3;
							}
							else
							{
								notEnoughPositions[4] = 3;
							}
						}
					}
				}
			}

			// Hint row, index 4, is driven by helpID the same way errorID drives row 3. Codes 1 to
			// 5 have text in both languages.
			if (helpID != -1 && notEnoughResourcesTexts[4].GetComponent<GUIText>().text == string.Empty)
			{
				if (isEnglish)
				{
					switch (helpID)
					{
						case 1:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Build a house for your fishes";
							break;
						case 2:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Add this fish to your city";
							break;
						case 3:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Build an energy station";
							break;
						case 4:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "You need some workers to produce energy";
							break;
						case 5:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "This fish got tired, let her sleep";
							break;
					}
				}
				else
				{
					switch (helpID)
					{
						case 1:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Постройте жилье для рыбок";
							break;
						case 2:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Заселите рыбку в свой город";
							break;
						case 3:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Постройте энергостанцию";
							break;
						case 4:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Отправьте рыбку на работу в энергостанцию";
							break;
						case 5:
							notEnoughResourcesTexts[4].GetComponent<GUIText>().text = "Рыбка устала, отправьте ее отдыхать";
							break;
					}
				}
				// The hint label is shown and the hint takes the first free slot, as the other
				// messages do.
				notEnoughResourcesLabels[4].gameObject.GetComponent<Renderer>().enabled = true;
				
				if (notEnoughPositions[0] == -1)
				{
					notEnoughPositions[0] = 4;
				}
				else
				{
					if (notEnoughPositions[1] == -1)
					{
						notEnoughPositions[1] = 4;
					}
					else
					{
						if (notEnoughPositions[2] == -1)
						{
							notEnoughPositions[2] = 4;
						}
						else
						{
							if (notEnoughPositions[3] == -1)
							{
								notEnoughPositions[3] = 4;
							}
							else
							{
								notEnoughPositions[4] = 4;
							}
						}
					}
				}
			}
			// Removal for energy runs once fEnergy is above zero and the text is still set.
			// Emptying the text also lets the add step above fire again at the next shortage.
			if (fEnergy > 0 && notEnoughResourcesTexts[0].GetComponent<GUIText>().text != string.Empty)
			{
				// The empty string here is what the add and layout steps read as "not shown", so
				// it must be cleared before the slots are shifted.
				notEnoughResourcesTexts[0].GetComponent<GUIText>().text = string.Empty;
				notEnoughResourcesLabels[0].gameObject.GetComponent<Renderer>().enabled = false;

				// The slot holding index 0 is found, and each later slot is copied one place up,
				// which frees slot 4. Example: [2, 0, 4, -1, -1] becomes [2, 4, -1, -1, -1], so
				// the hint moves from the third row to the second.
				if (notEnoughPositions[0] == 0)
				{
					notEnoughPositions[0] = notEnoughPositions[1];
					notEnoughPositions[1] = notEnoughPositions[2];
					notEnoughPositions[2] = notEnoughPositions[3];
					notEnoughPositions[3] = notEnoughPositions[4];
					notEnoughPositions[4] = -1;
				}
				else
				{
					// Each deeper branch shifts fewer slots, because only the rows after the
					// removed one move.
					if (notEnoughPositions[1] == 0)
					{
						notEnoughPositions[1] = notEnoughPositions[2];
						notEnoughPositions[2] = notEnoughPositions[3];
						notEnoughPositions[3] = notEnoughPositions[4];
						notEnoughPositions[4] = -1;
					}
					else
					{
						if (notEnoughPositions[2] == 0)
						{
							notEnoughPositions[2] = notEnoughPositions[3];
							notEnoughPositions[3] = notEnoughPositions[4];
							notEnoughPositions[4] = -1;
						}
						else
						{
							if (notEnoughPositions[3] == 0)
							{
								notEnoughPositions[3] = notEnoughPositions[4];
								notEnoughPositions[4] = -1;
							}
							else
							{
								// If index 0 is not in slots 0 to 3, it is taken to be in slot 4,
								// and that slot is simply freed.
								notEnoughPositions[4] = -1;
							}
						}
					}
				}
			}

			// Food removal, index 1, runs when fFood rises above zero. It uses the same search and
			// shift as energy.
			if (fFood > 0 && notEnoughResourcesTexts[1].GetComponent<GUIText>().text != string.Empty)
			{
				notEnoughResourcesTexts[1].GetComponent<GUIText>().text = string.Empty;
				notEnoughResourcesLabels[1].gameObject.GetComponent<Renderer>().enabled = false;
				
				if (notEnoughPositions[0] == 1)
				{
					notEnoughPositions[0] = notEnoughPositions[1];
					notEnoughPositions[1] = notEnoughPositions[2];
					notEnoughPositions[2] = notEnoughPositions[3];
					notEnoughPositions[3] = notEnoughPositions[4];
					notEnoughPositions[4] = -1;
				}
				else
				{
					if (notEnoughPositions[1] == 1)
					{
						notEnoughPositions[1] = notEnoughPositions[2];
						notEnoughPositions[2] = notEnoughPositions[3];
						notEnoughPositions[3] = notEnoughPositions[4];
						notEnoughPositions[4] = -1;
					}
					else
					{
						if (notEnoughPositions[2] == 1)
						{
							notEnoughPositions[2] = notEnoughPositions[3];
							notEnoughPositions[3] = notEnoughPositions[4];
							notEnoughPositions[4] = -1;
						}
						else
						{
							if (notEnoughPositions[3] == 1)
							{
								notEnoughPositions[3] = notEnoughPositions[4];
								notEnoughPositions[4] = -1;
							}
							else
							{
								notEnoughPositions[4] = -1;
							}
						}
					}
				}
			}

			// Fresh removal, index 2, runs when fFresh rises above zero and shifts later rows up.
			if (fFresh > 0 && notEnoughResourcesTexts[2].GetComponent<GUIText>().text != string.Empty)
			{
				notEnoughResourcesTexts[2].GetComponent<GUIText>().text = string.Empty;
				notEnoughResourcesLabels[2].gameObject.GetComponent<Renderer>().enabled = false;
				
				if (notEnoughPositions[0] == 2)
				{
					notEnoughPositions[0] = notEnoughPositions[1];
					notEnoughPositions[1] = notEnoughPositions[2];
					notEnoughPositions[2] = notEnoughPositions[3];
					notEnoughPositions[3] = notEnoughPositions[4];
					notEnoughPositions[4] = -1;
				}
				else
				{
					if (notEnoughPositions[1] == 2)
					{
						notEnoughPositions[1] = notEnoughPositions[2];
						notEnoughPositions[2] = notEnoughPositions[3];
						notEnoughPositions[3] = notEnoughPositions[4];
						notEnoughPositions[4] = -1;
					}
					else
					{
						if (notEnoughPositions[2] == 2)
						{
							notEnoughPositions[2] = notEnoughPositions[3];
							notEnoughPositions[3] = notEnoughPositions[4];
							notEnoughPositions[4] = -1;
						}
						else
						{
							if (notEnoughPositions[3] == 2)
							{
								notEnoughPositions[3] = notEnoughPositions[4];
								notEnoughPositions[4] = -1;
							}
							else
							{
								notEnoughPositions[4] = -1;
							}
						}
					}
				}
			}

			// Error removal, index 3, runs only when errorID is set back to -1. The message stays
			// on screen until that reset, whatever else changes.
			if (errorID == -1 && notEnoughResourcesTexts[3].GetComponent<GUIText>().text != string.Empty)
			{
				notEnoughResourcesTexts[3].GetComponent<GUIText>().text = string.Empty;
				notEnoughResourcesLabels[3].gameObject.GetComponent<Renderer>().enabled = false;
				
				if (notEnoughPositions[0] == 3)
				{
					notEnoughPositions[0] = notEnoughPositions[1];
					notEnoughPositions[1] = notEnoughPositions[2];
					notEnoughPositions[2] = notEnoughPositions[3];
					notEnoughPositions[3] = notEnoughPositions[4];
					notEnoughPositions[4] = -1;
				}
				else
				{
					if (notEnoughPositions[1] == 3)
					{
						notEnoughPositions[1] = notEnoughPositions[2];
						notEnoughPositions[2] = notEnoughPositions[3];
						notEnoughPositions[3] = notEnoughPositions[4];
						notEnoughPositions[4] = -1;
					}
					else
					{
						if (notEnoughPositions[2] == 3)
						{
							notEnoughPositions[2] = notEnoughPositions[3];
							notEnoughPositions[3] = notEnoughPositions[4];
							notEnoughPositions[4] = -1;
						}
						else
						{
							if (notEnoughPositions[3] == 3)
							{
								notEnoughPositions[3] = notEnoughPositions[4];
								notEnoughPositions[4] = -1;
							}
							else
							{
								notEnoughPositions[4] = -1;
							}
						}
					}
				}
			}

			// Hint removal, index 4, runs once helpID returns to -1 and frees the hint's row.
			if (helpID == -1 && notEnoughResourcesTexts[4].GetComponent<GUIText>().text != string.Empty)
			{
				notEnoughResourcesTexts[4].GetComponent<GUIText>().text = string.Empty;
				notEnoughResourcesLabels[4].gameObject.GetComponent<Renderer>().enabled = false;
				
				if (notEnoughPositions[0] == 4)
				{
					notEnoughPositions[0] = notEnoughPositions[1];
					notEnoughPositions[1] = notEnoughPositions[2];
					notEnoughPositions[2] = notEnoughPositions[3];
					notEnoughPositions[3] = notEnoughPositions[4];
					notEnoughPositions[4] = -1;
				}
				else
				{
					if (notEnoughPositions[1] == 4)
					{
						notEnoughPositions[1] = notEnoughPositions[2];
						notEnoughPositions[2] = notEnoughPositions[3];
						notEnoughPositions[3] = notEnoughPositions[4];
						notEnoughPositions[4] = -1;
					}
					else
					{
						if (notEnoughPositions[2] == 4)
						{
							notEnoughPositions[2] = notEnoughPositions[3];
							notEnoughPositions[3] = notEnoughPositions[4];
							notEnoughPositions[4] = -1;
						}
						else
						{
							if (notEnoughPositions[3] == 4)
							{
								notEnoughPositions[3] = notEnoughPositions[4];
								notEnoughPositions[4] = -1;
							}
							else
							{
								notEnoughPositions[4] = -1;
							}
						}
					}
				}
			}


			// Layout: each shown message is placed by the slot that holds its index. Rows are 40
			// units apart, going down from notEnoughY. A message whose text is empty is skipped
			// and keeps its last position, but its label is already hidden.
			if (notEnoughResourcesTexts[0].GetComponent<GUIText>().text != string.Empty)
			{
				if (notEnoughPositions[0] == 0)
				{
					// The label gets a Vector2 at x -249 and the row's height. The GUIText's
					// transform goes through WidthToScreen and HeightToScreen, with the height
					// lowered by 6 and z set to -200. Example: with notEnoughY at 300 in row 0,
					// the label sits at y 300 and the text at HeightToScreen(294).
					notEnoughResourcesTexts[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen(notEnoughY - 6), -200f);
					notEnoughResourcesLabels[0].position = new Vector2(-249f, notEnoughY);
				}
				else
				{
					if (notEnoughPositions[1] == 0)
					{
						// Row 1 sits 40 below row 0. With notEnoughY at 300, the label is at 260
						// and the text at HeightToScreen(254).
						notEnoughResourcesTexts[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 40) - 6), -200f);
						notEnoughResourcesLabels[0].position = new Vector2(-249f, notEnoughY - 40);
					}
					else
					{
						if (notEnoughPositions[2] == 0)
						{
							notEnoughResourcesTexts[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 80) - 6), -200f);
							notEnoughResourcesLabels[0].position = new Vector2(-249f, notEnoughY - 80);
						}
						else
						{
							if (notEnoughPositions[3] == 0)
							{
								notEnoughResourcesTexts[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 120) - 6), -200f);
								notEnoughResourcesLabels[0].position = new Vector2(-249f, notEnoughY - 120);
							}
							else
							{
								// Reaching this branch means index 0 was not found in slots 0 to
								// 3, so it is drawn in row 4, 160 below notEnoughY.
								notEnoughResourcesTexts[0].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 160) - 6), -200f);
								notEnoughResourcesLabels[0].position = new Vector2(-249f, notEnoughY - 160);
							}
						}
					}
				}
			}

			// Same placement for the food message, looking up index 1 in notEnoughPositions.
			if (notEnoughResourcesTexts[1].GetComponent<GUIText>().text != string.Empty)
			{
				if (notEnoughPositions[0] == 1)
				{
					notEnoughResourcesTexts[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen(notEnoughY - 6), -200f);
					notEnoughResourcesLabels[1].position = new Vector2(-249f, notEnoughY);
				}
				else
				{
					if (notEnoughPositions[1] == 1)
					{
						notEnoughResourcesTexts[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 40) - 6), -200f);
						notEnoughResourcesLabels[1].position = new Vector2(-249f, notEnoughY - 40);
					}
					else
					{
						if (notEnoughPositions[2] == 1)
						{
							notEnoughResourcesTexts[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 80) - 6), -200f);
							notEnoughResourcesLabels[1].position = new Vector2(-249f, notEnoughY - 80);
						}
						else
						{
							if (notEnoughPositions[3] == 1)
							{
								notEnoughResourcesTexts[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 120) - 6), -200f);
								notEnoughResourcesLabels[1].position = new Vector2(-249f, notEnoughY - 120);
							}
							else
							{
								notEnoughResourcesTexts[1].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 160) - 6), -200f);
								notEnoughResourcesLabels[1].position = new Vector2(-249f, notEnoughY - 160);
							}
						}
					}
				}
			}

			// Same placement for the fresh message, index 2. In row 2 with notEnoughY at 300, its
			// label lands at 220 and its text at HeightToScreen(214).
			if (notEnoughResourcesTexts[2].GetComponent<GUIText>().text != string.Empty)
			{
				if (notEnoughPositions[0] == 2)
				{
					notEnoughResourcesTexts[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen(notEnoughY - 6), -200f);
					notEnoughResourcesLabels[2].position = new Vector2(-249f, notEnoughY);
				}
				else
				{
					if (notEnoughPositions[1] == 2)
					{
						notEnoughResourcesTexts[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 40) - 6), -200f);
						notEnoughResourcesLabels[2].position = new Vector2(-249f, notEnoughY - 40);
					}
					else
					{
						if (notEnoughPositions[2] == 2)
						{
							notEnoughResourcesTexts[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 80) - 6), -200f);
							notEnoughResourcesLabels[2].position = new Vector2(-249f, notEnoughY - 80);
						}
						else
						{
							if (notEnoughPositions[3] == 2)
							{
								notEnoughResourcesTexts[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 120) - 6), -200f);
								notEnoughResourcesLabels[2].position = new Vector2(-249f, notEnoughY - 120);
							}
							else
							{
								notEnoughResourcesTexts[2].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 160) - 6), -200f);
								notEnoughResourcesLabels[2].position = new Vector2(-249f, notEnoughY - 160);
							}
						}
					}
				}
			}

			// Same placement for the error message, index 3, using the same five offsets.
			if (notEnoughResourcesTexts[3].GetComponent<GUIText>().text != string.Empty)
			{
				if (notEnoughPositions[0] == 3)
				{
					notEnoughResourcesTexts[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen(notEnoughY - 6), -200f);
					notEnoughResourcesLabels[3].position = new Vector2(-249f, notEnoughY);
				}
				else
				{
					if (notEnoughPositions[1] == 3)
					{
						notEnoughResourcesTexts[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 40) - 6), -200f);
						notEnoughResourcesLabels[3].position = new Vector2(-249f, notEnoughY - 40);
					}
					else
					{
						if (notEnoughPositions[2] == 3)
						{
							notEnoughResourcesTexts[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 80) - 6), -200f);
							notEnoughResourcesLabels[3].position = new Vector2(-249f, notEnoughY - 80);
						}
						else
						{
							if (notEnoughPositions[3] == 3)
							{
								notEnoughResourcesTexts[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 120) - 6), -200f);
								notEnoughResourcesLabels[3].position = new Vector2(-249f, notEnoughY - 120);
							}
							else
							{
								notEnoughResourcesTexts[3].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 160) - 6), -200f);
								notEnoughResourcesLabels[3].position = new Vector2(-249f, notEnoughY - 160);
							}
						}
					}
				}
			}

			// Same placement for the hint message, index 4. The offsets 0, 40, 80, 120 and 160
			// must match the other four blocks, or the rows would overlap or leave gaps.
			if (notEnoughResourcesTexts[4].GetComponent<GUIText>().text != string.Empty)
			{
				if (notEnoughPositions[0] == 4)
				{
					notEnoughResourcesTexts[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen(notEnoughY - 6), -200f);
					notEnoughResourcesLabels[4].position = new Vector2(-249f, notEnoughY);
				}
				else
				{
					if (notEnoughPositions[1] == 4)
					{
						notEnoughResourcesTexts[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 40) - 6), -200f);
						notEnoughResourcesLabels[4].position = new Vector2(-249f, notEnoughY - 40);
					}
					else
					{
						if (notEnoughPositions[2] == 4)
						{
							notEnoughResourcesTexts[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 80) - 6), -200f);
							notEnoughResourcesLabels[4].position = new Vector2(-249f, notEnoughY - 80);
						}
						else
						{
							if (notEnoughPositions[3] == 4)
							{
								notEnoughResourcesTexts[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 120) - 6), -200f);
								notEnoughResourcesLabels[4].position = new Vector2(-249f, notEnoughY - 120);
							}
							else
							{
								notEnoughResourcesTexts[4].GetComponent<GUIText>().transform.position = new Vector3(WidthToScreen(notEnoughX), HeightToScreen((notEnoughY - 160) - 6), -200f);
								notEnoughResourcesLabels[4].position = new Vector2(-249f, notEnoughY - 160);
							}
						}
					}
				}
			}
		}
	}
}
