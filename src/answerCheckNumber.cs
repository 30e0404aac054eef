/*
 * Scores taps on ten number stacks against numberButton.mainnumber and keeps its own static state.
 * Each answer method marks its slot in clickedStacks, so a stack reacts only once per question.
 * Wrong picks leave an incorrect marker over the tagged stack and store it in wrongAnswers. A
 * right pick shows a correct marker at AnswerPosition and starts waiting. Two seconds later,
 * waiting clears the markers, sets numberButton.randomizeQuestion, and raises resetClickedStacks
 * so that Update clears the slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class answerCheckNumber : MonoBehaviour {

	/// <summary>
	/// Prefab shown at AnswerPosition when the tapped stack matches the question's number.
	/// </summary>
	public GameObject correct;
	public GameObject incorrect; 
	public Transform displayPanel;
	/// <summary>
	/// Never assigned in this class, but the correct branches read its position, so it must be set
	/// beforehand.
	/// </summary>
	public static Transform AnswerPosition;
	/// <summary>
	/// Static so that waiting can destroy the latest correct marker.
	/// </summary>
	public static GameObject temp;
	GameObject wrongAnswer;
	/// <summary>
	/// Incorrect markers for the current question, kept until waiting destroys them and empties the
	/// list.
	/// </summary>
	public static List<GameObject> wrongAnswers = new List<GameObject> ();

	/// <summary>
	/// Raised only for the two-second pause; this class never reads it.
	/// </summary>
	public static bool alreadyAnswered = false; 

	/// <summary>
	/// Index 0 is "one" through index 9 for "ten"; true means the stack was already tapped this
	/// question.
	/// </summary>
	public static bool[] clickedStacks;
	public static bool resetClickedStacks = false; 

	void Start(){
		// Sized to the ten answer methods; the array stays null until Start runs.
		clickedStacks = new bool[10]; 
	}


	void Update(){

		//		this is to reset all values to zero for all stack every new question 
		if (resetClickedStacks == true) {
			resetClickedStacks = false; 
			disableClickedStacks (); 

		}

	}


	/// <summary>
	/// Worked case: mainnumber is "three" and one is tapped. Slot 0 turns true and an incorrect
	/// marker lands on the object tagged "one". Tapping three then hits slot 2, shows the correct
	/// marker and starts the pause.
	/// </summary>
	void answerOne (){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [0] == false) {
			clickedStacks[0] = true; 

			// This is an exact string comparison, so the value in numberButton must be the
			// lowercase word.
			if (numberButton.mainnumber == "one") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				// The parent setter keeps the world position, so the marker stays at
				// AnswerPosition inside displayPanel.
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 	
				// The pause length is the 2 seconds set inside waiting.
				StartCoroutine ("waiting"); 

			} else {
				// An active object tagged "one" must exist; otherwise FindWithTag yields null and
				// reading transform throws.
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("one").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				// Stored so that waiting can destroy it once a correct answer arrives.
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	/// <summary>
	/// Same flow as answerOne, using slot 1 and "two".
	/// </summary>
	void answerTwo (){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [1] == false) {
			clickedStacks[1] = true; 


			if (numberButton.mainnumber == "two") {
				clickedStacks[1] = true; 
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				// The coroutine is started by name, so the string must match the waiting method
				// exactly.
				StartCoroutine ("waiting"); 

			} else {

				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("two").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	void answerThree (){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [2] == false) {
			clickedStacks[2] = true; 

			if (numberButton.mainnumber == "three") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 	
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("three").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	/// <summary>
	/// Uses slot 3 for "four"; the index, tag and word must stay in step.
	/// </summary>
	void answerFour(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [3] == false) {
			clickedStacks[3] = true; 

			if (numberButton.mainnumber == "four") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("four").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerFive(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [4] == false) {
			clickedStacks[4] = true; 

			if (numberButton.mainnumber == "five") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 

				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("five").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	void answerSix(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [5] == false) {
			clickedStacks[5] = true; 

			if (numberButton.mainnumber == "six") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 

				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("six").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerSeven(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [6] == false) {
			clickedStacks[6] = true;

			// Logs the current question value before the comparison.
			Debug.Log (""+numberButton.mainnumber); 

			if (numberButton.mainnumber == "seven") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 

				StartCoroutine ("waiting"); 

			} else {

				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("seven").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerEight(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [7] == false) {
			clickedStacks[7] = true; 

			if (numberButton.mainnumber == "eight") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("eight").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerNine(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [8] == false) {
			clickedStacks[8] = true; 

			if (numberButton.mainnumber == "nine") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 

				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("nine").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	/// <summary>
	/// Slot 9 is the last index the 10-entry array allows.
	/// </summary>
	void answerTen(){
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [9] == false) {
			clickedStacks[9] = true; 

			if (numberButton.mainnumber == "ten") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
			
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("ten").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}


	/// <summary>
	/// After a correct answer, it holds the board for two seconds with repeat taps still blocked,
	/// then tears down the markers and asks for a new question.
	/// </summary>
	IEnumerator waiting (){

		alreadyAnswered = true; 
		yield return new WaitForSeconds (2);
		alreadyAnswered = false; 

		// Only the correct marker that temp currently references is removed.
		Destroy (temp); 
		// Signals numberButton to choose the next question.
		numberButton.randomizeQuestion = true; 

		// This also catches wrong markers added during the pause.
		foreach (GameObject xx in wrongAnswers) {
			Destroy(xx); 
		}
		wrongAnswers.Clear (); 


		// Set last, so stacks unlock only after cleanup, on the next Update.
		resetClickedStacks = true; 

	}

	/// <summary>
	/// Sets every slot to false; it relies on Start having created the array.
	/// </summary>
	public static void disableClickedStacks(){
		for (int x=0; x<clickedStacks.Length; x++) {
			clickedStacks [x] = false; 
		}

	}

}
