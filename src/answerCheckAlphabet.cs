/*
 * Judges a tapped letter against the current target letter and shows feedback markers. Each of the
 * 26 answer methods guards its letter with one slot of clickedStacks, so a letter is judged once
 * per question. A wrong letter drops an incorrect marker over the object tagged with that letter.
 * The right one places a correct marker at AnswerPosition and starts waiting, which after two
 * seconds clears all markers, requests a new question from alphabetButton and raises
 * resetClickedStacks. The next Update turns that flag into a reset of every slot. Most state is
 * static and shared by every instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class answerCheckAlphabet : MonoBehaviour 
{	
	/// <summary>
	/// Prefabs cloned as feedback: correct for the single marker at AnswerPosition, incorrect for
	/// each marker over a wrongly chosen letter.
	/// </summary>
	public GameObject correct, incorrect;
	/// <summary>
	/// Every spawned marker is parented here. Setting Transform.parent keeps world position, so
	/// markers stay exactly where they were spawned.
	/// </summary>
	public Transform displayPanel;

	/// <summary>
	/// Static, so Unity does not serialize it and it cannot be set in the Inspector. It must be
	/// assigned from code before any correct answer, or the correct branch throws on the null
	/// reference.
	/// </summary>
	public static Transform AnswerPosition;
	/// <summary>
	/// Holds the latest correct marker so that waiting can destroy it when its pause ends.
	/// </summary>
	public static GameObject temp;
	/// <summary>
	/// Only a scratch reference to the newest incorrect marker; the wrongAnswers list is what keeps
	/// them for cleanup.
	/// </summary>
	private GameObject wrongAnswer;
	/// <summary>
	/// Every incorrect marker of the current question, shared across instances; waiting destroys
	/// them all and empties the list.
	/// </summary>
	public static List <GameObject> wrongAnswers = new List<GameObject>();

	/// <summary>
	/// One flag per letter, with index equal to the letter's position minus one (A is 0, Z is 25).
	/// True means that letter was already judged this question, so further taps on it do nothing.
	/// The array is null until Start runs, so every answer method and disableClickedStacks need
	/// Start to have run first.
	/// </summary>
	public static bool[] clickedStacks;
	/// <summary>
	/// Request flag for resetting clickedStacks. It is public and static, so setting it true from
	/// any script makes the next Update of an instance clear the array.
	/// </summary>
	public static bool resetClickedStacks;
	/// <summary>
	/// True only for the two-second pause after a correct answer, while waiting is suspended.
	/// </summary>
	public static bool alreadyAnswered = false; 

	void Start()
	{
		// Allocates an all-false array. Because the field is static, a later instance's Start
		// would replace the array and drop any flags already set.
		clickedStacks = new bool[26];
	}

	// the reason for using update, is that i cant find a way when to reset the clickedstacks in the other script (either the beginning or the end,
	//because in here it won't work. so i just make it true when all look the same in other to reset. (because in here i cant loop the other script)

	void Update()
	{
		// Checked every frame. Clearing the flag before the reset makes each request fire once. A
		// request raised by waiting is served in a later frame, not at once.
		if(resetClickedStacks)
		{
			resetClickedStacks = false;
			disableClickedStacks();
		}
	}

	/// <summary>
	/// Pattern shared by all 26 answer methods, shown here for A. Skip if the slot is set, mark it,
	/// then compare with alphabetButton.mainAlphabet by exact, case-sensitive string equality.
	/// Example: with target "A", tapping C marks slot 2 and puts an incorrect marker on the object
	/// tagged "C". A second tap on C does nothing. Tapping A marks slot 0, shows the correct marker
	/// and starts waiting.
	/// </summary>
	void answerA()
	{
		if(clickedStacks[0] == false)
		{
		// Marked before the comparison, so a wrong letter is also locked and cannot add a second
		// marker.
		clickedStacks[0] = true;
		if(alphabetButton.mainAlphabet == "A")
		{
			// Spawned at AnswerPosition rather than at the letter, so the correct marker appears
			// in one fixed spot whichever letter it is.
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			// Depth 12 makes NGUI draw the marker over widgets of smaller depth in the same panel.
			temp.GetComponent<UISprite>().depth = 12;
			
			// Started by name, so renaming waiting breaks this call only at run time. The
			// coroutine stops if this object is deactivated or destroyed, and then the reset it
			// ends with never happens.
			StartCoroutine("waiting");	 
		}
		else
		{
			// FindWithTag throws if no tag named after the letter is defined in the project. If no
			// active object carries the tag it returns null, and reading transform then throws.
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("A").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			// Kept so waiting can remove it; incorrect markers stay on screen until the question
			// is answered correctly.
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Same steps as answerA for B, using slot 1.
	/// </summary>
	void answerB()
	{
		if(clickedStacks[1] == false)
		{
		clickedStacks[1] = true;
		if(alphabetButton.mainAlphabet == "B")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("B").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Same steps for C, slot 2; the tag looked up for its marker is "C".
	/// </summary>
	void answerC()
	{
		if(clickedStacks[2] == false)
		{
		clickedStacks[2] = true;
		if(alphabetButton.mainAlphabet == "C")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("C").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 3. Each letter has its own slot, so wrong taps on different letters each leave their
	/// own marker.
	/// </summary>
	void answerD()
	{
		if(clickedStacks[3] == false)
		{
		clickedStacks[3] = true;
		if(alphabetButton.mainAlphabet == "D")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("D").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerE()
	{
		if(clickedStacks[4] == false)
		{
		clickedStacks[4] = true;
		if(alphabetButton.mainAlphabet == "E")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("E").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerF()
	{
		if(clickedStacks[5] == false)
		{
		clickedStacks[5] = true;
		if(alphabetButton.mainAlphabet == "F")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("F").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 6. During the two-second pause after another letter was answered correctly, a wrong tap
	/// here still adds a marker, and waiting destroys it with the rest.
	/// </summary>
	void answerG()
	{
		if(clickedStacks[6] == false)
		{
		clickedStacks[6] = true;
		if(alphabetButton.mainAlphabet == "G")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("G").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerH()
	{
		if(clickedStacks[7] == false)
		{
		clickedStacks[7] = true;
		if(alphabetButton.mainAlphabet == "H")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("H").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerI()
	{
		if(clickedStacks[8] == false)
		{
		clickedStacks[8] = true;
		if(alphabetButton.mainAlphabet == "I")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("I").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerJ()
	{
		if(clickedStacks[9] == false)
		{
		clickedStacks[9] = true;
		if(alphabetButton.mainAlphabet == "J")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("J").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 10. Only a change of alphabetButton.mainAlphabet decides which letter counts as right;
	/// this method holds no target of its own.
	/// </summary>
	void answerK()
	{
		if(clickedStacks[10] == false)
		{
		clickedStacks[10] = true;
		if(alphabetButton.mainAlphabet == "K")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("K").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerL()
	{
		if(clickedStacks[11] == false)
		{
		clickedStacks[11] = true;
		if(alphabetButton.mainAlphabet == "L")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("L").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 12, the middle of the array; the letter-to-slot mapping stays alphabetical throughout.
	/// </summary>
	void answerM()
	{
		if(clickedStacks[12] == false)
		{
		clickedStacks[12] = true;
		if(alphabetButton.mainAlphabet == "M")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("M").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerN()
	{
		if(clickedStacks[13] == false)
		{
		clickedStacks[13] = true;
		if(alphabetButton.mainAlphabet == "N")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("N").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerO()
	{
		if(clickedStacks[14] == false)
		{
		clickedStacks[14] = true;
		if(alphabetButton.mainAlphabet == "O")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("O").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 15. Like every answer method it takes no arguments and reads the target only from the
	/// static field.
	/// </summary>
	void answerP()
	{
		if(clickedStacks[15] == false)
		{
		clickedStacks[15] = true;
		if(alphabetButton.mainAlphabet == "P")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("P").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerQ()
	{
		if(clickedStacks[16] == false)
		{
		clickedStacks[16] = true;
		if(alphabetButton.mainAlphabet == "Q")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("Q").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerR()
	{
		if(clickedStacks[17] == false)
		{
		clickedStacks[17] = true;
		if(alphabetButton.mainAlphabet == "R")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("R").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 18; same guard, comparison and markers as answerA.
	/// </summary>
	void answerS()
	{
		if(clickedStacks[18] == false)
		{
		clickedStacks[18] = true;
		if(alphabetButton.mainAlphabet == "S")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("S").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
		}
	}

	void answerT()
	{
		if(clickedStacks[19] == false)
		{
		clickedStacks[19] = true;
		if(alphabetButton.mainAlphabet == "T")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("T").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerU()
	{
		if(clickedStacks[20] == false)
		{
		clickedStacks[20] = true;
		if(alphabetButton.mainAlphabet == "U")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("U").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	/// <summary>
	/// Slot 21. If the target were "V" and this slot were already set, the correct answer could not
	/// be given until the reset.
	/// </summary>
	void answerV()
	{
		if(clickedStacks[21] == false)
		{
		clickedStacks[21] = true;
		if(alphabetButton.mainAlphabet == "V")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("V").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	  }
	}

	void answerW()
	{
		if(clickedStacks[22] == false)
		{
		clickedStacks[22] = true;
		if(alphabetButton.mainAlphabet == "W")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("W").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerX()
	{
		if(clickedStacks[23] == false)
		{
		clickedStacks[23] = true;
		if(alphabetButton.mainAlphabet == "X")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("X").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}

	void answerY()
	{
		if(clickedStacks[24] == false)
		{
		clickedStacks[24] = true;
		if(alphabetButton.mainAlphabet == "Y")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("Y").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
		}
	}

	/// <summary>
	/// Last letter, slot 25, the highest index the 26-slot array allows.
	/// </summary>
	void answerZ()
	{
		if(clickedStacks[25] == false)
		{
		clickedStacks[25] = true;
		if(alphabetButton.mainAlphabet == "Z")
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag("Z").transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);

		}
	    }
	}





	/// <summary>
	/// Runs once per correct answer. It marks alreadyAnswered for the pause, then removes the
	/// question's markers and requests the next question.
	/// </summary>
	IEnumerator waiting()
	{
		alreadyAnswered = true;

		// WaitForSeconds uses scaled time, so with Time.timeScale at 0 the pause never ends.
		yield return new WaitForSeconds(2);	

        alreadyAnswered = false;

		// Removes the correct marker referenced by temp at the end of the pause.
		Destroy(temp);
		// Sets the static flag on alphabetButton that requests a new question.
		alphabetButton.randomizeQuestion = true;
		// Destroy is deferred to the end of the frame and does not change the list, so iterating
		// it here does not throw.
		foreach(GameObject gom in wrongAnswers)
		{
		Destroy(gom);
		}	
		// Cleared after the loop rather than inside it, since removing entries during foreach
		// would throw.
		wrongAnswers.Clear();
	
		// Raised last, so letters stay locked until the markers are queued for removal and a new
		// question is requested. The reset itself runs in a later Update.
		resetClickedStacks = true;
	}

	/// <summary>
	/// Static, so any script can call it directly; it needs Start to have allocated the array, or
	/// it throws on null.
	/// </summary>
	public static void disableClickedStacks()
	{
		// Uses Length rather than a literal, so it covers exactly the 26 slots created in Start.
		for(int a=0;a<clickedStacks.Length;a++)
		{
			clickedStacks[a] = false;
		}
	}
}
