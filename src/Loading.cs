/*
 * Turns the saved game selection into a car setup for the next session, then moves on to the
 * "Main" scene. On start it reads the integer prefs MODE, SUBMODE and Level and follows one branch
 * of a nested if-chain. That branch writes CAR, CarLevel, TRAILER and PART back into PlayerPrefs,
 * and in most MODE 1 branches it also writes a renumbered Level. PlayerPrefs is the only state it
 * shares with the rest of the game, and every write finishes before the scene load is requested.
 * Missing keys read as 0, so an unset MODE or SUBMODE falls into the final else branches.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Has no fields: all of its input and output goes through PlayerPrefs keys, and its work runs once
/// per instance from Start, just before the scene is replaced.
/// </summary>
public class Loading : MonoBehaviour 
{
    /// <summary>
    /// The order matters here. GameManage must write the prefs before LoadLevel swaps the scene, or
    /// anything that reads CAR or CarLevel once "Main" is loaded would see the values left by the
    /// previous session.
    /// </summary>
    void Start()
    {
		GameManage ();
		// Loads by scene name, so "Main" has to be in the build's scene list. By this point every
		// PlayerPrefs write made by GameManage has already happened.
		Application.LoadLevel ("Main");
    }

	/// <summary>
	/// Branches three ways on MODE (1, 2, anything else), then on SUBMODE and Level inside MODE 1
	/// and inside the catch-all branch. Every leaf writes all four of CAR, CarLevel, TRAILER and
	/// PART, so none of them depends on what an earlier session left behind. Level is the
	/// exception: only some leaves overwrite it.
	/// </summary>
	void GameManage()
	{
		// MODE 1 maps SUBMODE and Level onto an absolute level from 1 to 50, in blocks of ten:
		// SUBMODE 1 gives 1-10, 2 gives 11-20, 3 gives 21-30, 4 gives 31-40, and anything else
		// gives 41-50. Across all fifty, CAR follows ((n - 1) % 8) + 1, so level 19 gets (18 % 8)
		// + 1 = 3. CarLevel is (n - 1) / 8 + 1 up to level 32, then is 3 for 33-40, 4 for 41-48
		// and 3 for 49-50.
		if (PlayerPrefs.GetInt ("MODE") == 1) {
			if (PlayerPrefs.GetInt ("SUBMODE") == 1) {
				// SUBMODE 1 writes no Level, so Level keeps the value it came in with. Any Level
				// outside 1..9 takes the final else and gets level 10's setup; that includes 0 for
				// a missing key and anything above 10.
				if (PlayerPrefs.GetInt("Level") == 1)
				{
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 2)
				{
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetInt ("CAR", 3);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetInt ("CAR", 4);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetInt ("CAR", 5);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 6)
				{
					PlayerPrefs.SetInt ("CAR", 6);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 7)
				{
					PlayerPrefs.SetInt ("CAR", 7);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 8)
				{
					PlayerPrefs.SetInt ("CAR", 8);
					PlayerPrefs.SetInt ("CarLevel", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 9)
				{
					// Level 9 wraps CAR back to 1 and raises CarLevel to 2, the start of the
					// second group of eight.
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 2);
				}
				else
				{
					// Reached for Level 10 and for any other unmatched value; both give CAR 2 with
					// CarLevel 2.
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 2);
				}
			}
			else if (PlayerPrefs.GetInt ("SUBMODE") == 2) {
				// From here on, each leaf replaces Level with the absolute number it logs, so
				// Level 1 becomes 11. The new value matches no test in this chain. A second pass
				// over the same prefs would therefore take the else branch and end at level 20,
				// with CAR 4 and CarLevel 3.
				if (PlayerPrefs.GetInt ("Level") == 1) {
					Debug.Log ("level 11");
					PlayerPrefs.SetInt ("Level" , 11);
					PlayerPrefs.SetInt ("CAR", 3);
					PlayerPrefs.SetInt ("CarLevel", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 2) {
					Debug.Log ("level 12");
					PlayerPrefs.SetInt ("Level" , 12);
					PlayerPrefs.SetInt ("CAR", 4);
					PlayerPrefs.SetInt ("CarLevel", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 3) {
					Debug.Log ("level 13");
					PlayerPrefs.SetInt ("Level" , 13);
					PlayerPrefs.SetInt ("CAR", 5);
					PlayerPrefs.SetInt ("CarLevel", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 4) {
					Debug.Log ("level 14");
					PlayerPrefs.SetInt ("Level" , 14);
					PlayerPrefs.SetInt ("CAR", 6);
					PlayerPrefs.SetInt ("CarLevel", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 5) {
					Debug.Log ("level 15");
					PlayerPrefs.SetInt ("Level" , 15);
					PlayerPrefs.SetInt ("CAR", 7);
					PlayerPrefs.SetInt ("CarLevel", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 6) {
					Debug.Log ("level 16");
					PlayerPrefs.SetInt ("Level" , 16);
					PlayerPrefs.SetInt ("CAR", 8);
					PlayerPrefs.SetInt ("CarLevel", 2);
				} else if (PlayerPrefs.GetInt ("Level") == 7) {
					Debug.Log ("level 17");
					PlayerPrefs.SetInt ("Level" , 17);
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 8) {
					Debug.Log ("level 18");
					PlayerPrefs.SetInt ("Level" , 18);
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 9) {
					Debug.Log ("level 19");
					PlayerPrefs.SetInt ("Level" , 19);
					PlayerPrefs.SetInt ("CAR", 3);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else {
					// Covers Level 10 and any unmatched value, such as 0 or 11; every one of them
					// produces level 20.
					Debug.Log ("level 20");
					PlayerPrefs.SetInt ("Level" , 20);
					PlayerPrefs.SetInt ("CAR", 4);
					PlayerPrefs.SetInt ("CarLevel", 3);
				}

			}
			else if (PlayerPrefs.GetInt ("SUBMODE") == 3) {
				if (PlayerPrefs.GetInt ("Level") == 1) {
					// SUBMODE 3 shifts Level by 20. For example, Level 5 becomes 25, with CAR (24
					// % 8) + 1 = 1 and CarLevel 4.
					Debug.Log ("level 21");
					PlayerPrefs.SetInt ("Level" , 21);
					PlayerPrefs.SetInt ("CAR", 5);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 2) {
					Debug.Log ("level 22");
					PlayerPrefs.SetInt ("Level" , 22);
					PlayerPrefs.SetInt ("CAR", 6);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 3) {
					Debug.Log ("level 23");
					PlayerPrefs.SetInt ("Level" , 23);
					PlayerPrefs.SetInt ("CAR", 7);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 4) {
					Debug.Log ("level 24");
					PlayerPrefs.SetInt ("Level" , 24);
					PlayerPrefs.SetInt ("CAR", 8);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 5) {
					Debug.Log ("level 25");
					PlayerPrefs.SetInt ("Level" , 25);
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 6) {
					Debug.Log ("level 26");
					PlayerPrefs.SetInt ("Level" , 26);
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 7) {
					Debug.Log ("level 27");
					PlayerPrefs.SetInt ("Level" , 27);
					PlayerPrefs.SetInt ("CAR", 3);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 8) {
					Debug.Log ("level 28");
					PlayerPrefs.SetInt ("Level" , 28);
					PlayerPrefs.SetInt ("CAR", 4);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 9) {
					Debug.Log ("level 29");
					PlayerPrefs.SetInt ("Level" , 29);
					PlayerPrefs.SetInt ("CAR", 5);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else {
					Debug.Log ("level 30");
					PlayerPrefs.SetInt ("Level" , 30);
					PlayerPrefs.SetInt ("CAR", 6);
					PlayerPrefs.SetInt ("CarLevel", 4);
				}
			}

			else if (PlayerPrefs.GetInt ("SUBMODE") == 4) {
				if (PlayerPrefs.GetInt ("Level") == 1) {
					// SUBMODE 4 shifts Level by 30. Levels 31 and 32 still use CarLevel 4, the
					// same as the end of the previous block.
					Debug.Log ("level 31");
					PlayerPrefs.SetInt ("Level" , 31);
					PlayerPrefs.SetInt ("CAR", 7);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 2) {
					Debug.Log ("level 32");
					PlayerPrefs.SetInt ("Level" , 32);
					PlayerPrefs.SetInt ("CAR", 8);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 3) {
					Debug.Log ("level 33");
					// CAR restarts at 1 here while CarLevel drops to 3. This is not the (33 - 1) /
					// 8 + 1 = 5 of the earlier pattern, so CarLevel for levels 33-50 has to be
					// read from each branch's literal value.
					PlayerPrefs.SetInt ("Level" , 33);
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 4) {
					Debug.Log ("level 34");
					PlayerPrefs.SetInt ("Level" , 34);
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 5) {
					Debug.Log ("level 35");
					PlayerPrefs.SetInt ("Level" , 35);
					PlayerPrefs.SetInt ("CAR", 3);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 6) {
					Debug.Log ("level 36");
					PlayerPrefs.SetInt ("Level" , 36);
					PlayerPrefs.SetInt ("CAR", 4);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 7) {
					Debug.Log ("level 37");
					PlayerPrefs.SetInt ("Level" , 37);
					PlayerPrefs.SetInt ("CAR", 5);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 8) {
					Debug.Log ("level 38");
					PlayerPrefs.SetInt ("Level" , 38);
					PlayerPrefs.SetInt ("CAR", 6);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else if (PlayerPrefs.GetInt ("Level") == 9) {
					Debug.Log ("level 39");
					PlayerPrefs.SetInt ("Level" , 39);
					PlayerPrefs.SetInt ("CAR", 7);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else {
					Debug.Log ("level 40");
					PlayerPrefs.SetInt ("Level" , 40);
					PlayerPrefs.SetInt ("CAR", 8);
					PlayerPrefs.SetInt ("CarLevel", 3);
				}
			} 


			else {
				// This else also catches SUBMODE 0 (key never set) and any SUBMODE above 4 or
				// below 1, and treats it as the 41-50 block.
				if (PlayerPrefs.GetInt ("Level") == 1) {
					Debug.Log ("level 41");
					PlayerPrefs.SetInt ("Level" , 41);
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 2) {
					Debug.Log ("level 42");
					PlayerPrefs.SetInt ("Level" , 42);
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 3) {
					Debug.Log ("level 43");
					PlayerPrefs.SetInt ("Level" , 43);
					PlayerPrefs.SetInt ("CAR", 3);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 4) {
					Debug.Log ("level 44");
					PlayerPrefs.SetInt ("Level" , 44);
					PlayerPrefs.SetInt ("CAR", 4);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 5) {
					Debug.Log ("level 45");
					PlayerPrefs.SetInt ("Level" , 45);
					PlayerPrefs.SetInt ("CAR", 5);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 6) {
					Debug.Log ("level 46");
					PlayerPrefs.SetInt ("Level" , 46);
					PlayerPrefs.SetInt ("CAR", 6);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 7) {
					Debug.Log ("level 47");
					PlayerPrefs.SetInt ("Level" , 47);
					PlayerPrefs.SetInt ("CAR", 7);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 8) {
					Debug.Log ("level 48");
					PlayerPrefs.SetInt ("Level" , 48);
					PlayerPrefs.SetInt ("CAR", 8);
					PlayerPrefs.SetInt ("CarLevel", 4);
				} else if (PlayerPrefs.GetInt ("Level") == 9) {
					Debug.Log ("level 49");
					PlayerPrefs.SetInt ("Level" , 49);
					// Level 49 restarts CAR at 1 with CarLevel 3. The else branch's level 50 keeps
					// CarLevel 3 and moves CAR on to 2.
					PlayerPrefs.SetInt ("CAR", 1);
					PlayerPrefs.SetInt ("CarLevel", 3);
				} else {
					Debug.Log ("level 50");
					PlayerPrefs.SetInt ("Level" , 50);
					PlayerPrefs.SetInt ("CAR", 2);
					PlayerPrefs.SetInt ("CarLevel", 3);
				}
			}

			// Runs after every MODE 1 leaf, so MODE 1 always ends with TRAILER 0 and PART 0,
			// whichever sub-branch was taken.
			PlayerPrefs.SetInt ("TRAILER", 0);
			PlayerPrefs.SetInt ("PART", 0);

		} else if (PlayerPrefs.GetInt ("MODE") == 2) {
			// MODE 2 ignores SUBMODE and Level and leaves Level untouched. It always selects CAR
			// 14 with CarLevel 1, TRAILER 0 and PART 0.
			PlayerPrefs.SetInt ("CAR", 14);
			PlayerPrefs.SetInt ("CarLevel", 1);
			PlayerPrefs.SetInt ("TRAILER", 0);
			PlayerPrefs.SetInt ("PART", 0);
		} else {
			// Catch-all for every MODE other than 1 and 2, including 0 when the key is missing.
			// None of its leaves writes Level. Its CAR values come only from 15..21 and 9, never
			// from the 1..8 range used by MODE 1.
			if (PlayerPrefs.GetInt ("SUBMODE") == 1) {
				if (PlayerPrefs.GetInt ("Level") == 1)
				{
					// Levels 1-7 pick CAR 15 through 21 in order, so Level n gives 14 + n. Level 8
					// switches to CAR 9, and Levels 9 and 10 (and unmatched values) restart at 15
					// and 16.
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 2)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetInt ("CAR", 18);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetInt ("CAR", 19);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 6)
				{
					PlayerPrefs.SetInt ("CAR", 20);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 7)
				{
					PlayerPrefs.SetInt ("CAR", 21);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 8)
				{
					PlayerPrefs.SetInt ("CAR", 9);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 9)
				{
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				// Written once after the Level chain, so SUBMODE 1 always leaves PART at 0.
				PlayerPrefs.SetInt ("PART", 0);

			}
			else if (PlayerPrefs.GetInt ("SUBMODE") == 2) {
				if (PlayerPrefs.GetInt ("Level") == 1)
				{
					// SUBMODE 2 repeats the SUBMODE 1 car table with CarLevel 2. It sets TRAILER 1
					// on every level except 8.
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 2)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetInt ("CAR", 18);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetInt ("CAR", 19);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 6)
				{
					PlayerPrefs.SetInt ("CAR", 20);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 7)
				{
					PlayerPrefs.SetInt ("CAR", 21);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 8)
				{
					PlayerPrefs.SetInt ("CAR", 9);
					PlayerPrefs.SetInt ("CarLevel", 2);
					// Level 8, the CAR 9 case, is the only level in this block with TRAILER 0; the
					// final else block makes the same exception.
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 9)
				{
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				PlayerPrefs.SetInt ("PART", 0);
			}
			else if (PlayerPrefs.GetInt ("SUBMODE") == 3) {
				if (PlayerPrefs.GetInt ("Level") == 1)
				{
					// SUBMODE 3 writes the same values as SUBMODE 1 for every Level, so editing
					// one table without the other makes the two submodes differ.
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 2)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetInt ("CAR", 18);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetInt ("CAR", 19);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 6)
				{
					PlayerPrefs.SetInt ("CAR", 20);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 7)
				{
					PlayerPrefs.SetInt ("CAR", 21);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 8)
				{
					PlayerPrefs.SetInt ("CAR", 9);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 9)
				{
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 1);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				PlayerPrefs.SetInt ("PART", 0);
			}
			else if (PlayerPrefs.GetInt ("SUBMODE") == 4) {
				if (PlayerPrefs.GetInt ("Level") == 1)
				{
					// SUBMODE 4 cycles CAR through 15, 16 and 17, which is ((n - 1) % 3) + 15. It
					// sets PART in each leaf instead of once at the end. PART runs 1..6 for Levels
					// 1-6 and starts over at 1 for Level 7, giving ((n - 1) % 6) + 1; Level 9, for
					// example, gets (8 % 6) + 1 = 3.
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 2)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 2);
				}
				else if(PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 3);
				}
				else if(PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 4);
				}
				else if(PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 5);
				}
				else if(PlayerPrefs.GetInt("Level") == 6)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 6);
				}
				else if(PlayerPrefs.GetInt("Level") == 7)
				{
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 8)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 2);
				}
				else if(PlayerPrefs.GetInt("Level") == 9)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 3);
				}
				else
				{
					// Level 10 and any unmatched value give CAR 15 with PART 4. This is the only
					// block that leaves PART nonzero.
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
					PlayerPrefs.SetInt ("PART", 4);
				}
			} 

			else{
				if (PlayerPrefs.GetInt ("Level") == 1)
				{
					// Any SUBMODE other than 1-4, including a missing one, lands here. The values
					// match SUBMODE 2 exactly: the same CAR table, CarLevel 2, and TRAILER 1
					// except on Level 8.
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 2)
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 3)
				{
					PlayerPrefs.SetInt ("CAR", 17);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 4)
				{
					PlayerPrefs.SetInt ("CAR", 18);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 5)
				{
					PlayerPrefs.SetInt ("CAR", 19);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 6)
				{
					PlayerPrefs.SetInt ("CAR", 20);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 7)
				{
					PlayerPrefs.SetInt ("CAR", 21);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else if(PlayerPrefs.GetInt("Level") == 8)
				{
					PlayerPrefs.SetInt ("CAR", 9);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 0);
				}
				else if(PlayerPrefs.GetInt("Level") == 9)
				{
					PlayerPrefs.SetInt ("CAR", 15);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				else
				{
					PlayerPrefs.SetInt ("CAR", 16);
					PlayerPrefs.SetInt ("CarLevel", 2);
					PlayerPrefs.SetInt ("TRAILER", 1);
				}
				// Resets PART as SUBMODE 1-3 do, so SUBMODE 4 is the only branch under this MODE
				// that passes a nonzero PART on to the next scene.
				PlayerPrefs.SetInt ("PART", 0);
			}
		}
	}
}
