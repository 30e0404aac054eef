/*
 * Scores taps on twelve color stacks against the color in colorButton.maincolor for the current
 * question. Each answer method checks and sets its own slot in the shared static clickedStacks
 * array, so a stack reacts only once per question. A wrong pick drops an incorrect marker over the
 * tapped stack and keeps it in wrongAnswers. A right pick drops a correct marker at AnswerPosition
 * and starts the waiting coroutine. After two seconds, waiting removes the markers, asks
 * colorButton for a new question through randomizeQuestion, and raises resetClickedStacks so that
 * Update clears the slots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class answerCheckColor : MonoBehaviour
{
	
	/// <summary>
	/// Prefab shown at AnswerPosition when the tapped stack matches the question's color.
	/// </summary>
	public GameObject correct;
	/// <summary>
	/// Prefab placed over a wrongly tapped stack; each copy is tracked in wrongAnswers until
	/// waiting removes it.
	/// </summary>
	public GameObject incorrect; 
	public Transform displayPanel;
	/// <summary>
	/// Not assigned in this class, yet every correct branch reads its position, so it must hold a
	/// Transform before the first right answer.
	/// </summary>
	public static Transform AnswerPosition;
	/// <summary>
	/// Static so that waiting can destroy the correct marker later; a new correct tap overwrites
	/// the reference.
	/// </summary>
	public static GameObject temp;
	GameObject wrongAnswer;
	public static List<GameObject> wrongAnswers = new List<GameObject> ();
	/// <summary>
	/// True only during the two-second pause after a correct answer; nothing in this class reads
	/// it.
	/// </summary>
	public static bool alreadyAnswered = false; 

	/// <summary>
	/// One flag per stack, with index 0 for green through 11 for brown as the answer methods use
	/// them; true means the stack was already tapped for this question.
	/// </summary>
	public static bool[] clickedStacks;
	/// <summary>
	/// Set by waiting as a request; Update performs the actual clearing.
	/// </summary>
	public static bool resetClickedStacks = false; 

	void Start(){
		// The array is null until Start runs, so no answer method may run before it; length 12
		// covers indices 0 to 11.
		clickedStacks = new bool[12]; 
	}


	void Update(){

//		this is to reset all values to zero for all stack every new question 
		if (resetClickedStacks == true) {
			resetClickedStacks = false; 
			disableClickedStacks (); 
			
		}

	}


	/// <summary>
	/// Worked case: the question color is "red" and green is tapped. Slot 0 becomes true, an
	/// incorrect marker appears at the object tagged "green" and joins wrongAnswers, and further
	/// green taps do nothing until the reset. A later red tap takes answerRed's correct branch.
	/// </summary>
	void answerGreen (){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [0] == false) {
			clickedStacks[0] = true; 
		

			// This is an exact, case-sensitive string match, so "Green" would count as wrong.
			if (colorButton.maincolor == "green") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				// Setting parent keeps the world position, so the marker stays where it was
				// spawned while joining displayPanel.
				temp.transform.parent = displayPanel; 
				// Depth sets the NGUI draw order, and every marker in both branches uses the same
				// value of 12.
				temp.GetComponent<UISprite> ().depth = 12; 
				// The pause length comes from the WaitForSeconds inside waiting.
				StartCoroutine ("waiting"); 
		
			} else {

				// The scene needs an active object tagged "green"; if FindWithTag finds none it
				// returns null, and reading transform then throws.
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("green").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				// Kept so that waiting can remove every wrong marker once the question is solved.
				wrongAnswers.Add (wrongAnswer); 

		
			}

	}
	}
	/// <summary>
	/// Same flow as answerGreen, using slot 1 and the tag and color name "blue".
	/// </summary>
	void answerBlue (){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [1] == false) {
			clickedStacks[1] = true; 

			if (colorButton.maincolor == "blue") {
				clickedStacks[1] = true; 
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				// StartCoroutine with a string looks the method up by name, so renaming waiting
				// breaks this call without a compile error.
				StartCoroutine ("waiting"); 

			} else {
		
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("blue").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 


	}
	}
	}
	/// <summary>
	/// Uses slot 2; the log line prints the question color before the comparison.
	/// </summary>
	void answerRed (){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [2] == false) {
			clickedStacks[2] = true; 

			Debug.Log ("::" + colorButton.maincolor); 
			if (colorButton.maincolor == "red") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
			
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("red").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 
			}
		}

	}
	/// <summary>
	/// Uses slot 3 for "cyan"; the slot index, tag and color string must stay in step.
	/// </summary>
	void answerCyan(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [3] == false) {
			clickedStacks[3] = true; 

			if (colorButton.maincolor == "cyan") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("cyan").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	/// <summary>
	/// Uses slot 4 for "black". Each method from here to answerBrown repeats the pattern with the
	/// next index.
	/// </summary>
	void answerBlack(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [4] == false) {
			clickedStacks[4] = true; 

			if (colorButton.maincolor == "black") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("black").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerPink(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [5] == false) {
			clickedStacks[5] = true; 

			if (colorButton.maincolor == "pink") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
			
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("pink").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	/// <summary>
	/// Uses slot 6; this one also logs the question color before comparing.
	/// </summary>
	void answerYellow(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [6] == false) {
			clickedStacks[6] = true; 

			Debug.Log (""+colorButton.maincolor); 

			if (colorButton.maincolor == "yellow") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 

				StartCoroutine ("waiting"); 

			} else {
			
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("yellow").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerOrange(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [7] == false) {
			clickedStacks[7] = true; 

			if (colorButton.maincolor == "orange") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("orange").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerWhite(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [8] == false) {
			clickedStacks[8] = true; 

			if (colorButton.maincolor == "white") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("white").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}

		}
	}
	/// <summary>
	/// Uses slot 9 for "cream"; the tag string has to match a tag defined in the scene.
	/// </summary>
	void answerCream(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [9] == false) {
			clickedStacks[9] = true; 
			if (colorButton.maincolor == "cream") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 	
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("cream").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	void answerCherry(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [10] == false) {
			clickedStacks[10] = true; 

			if (colorButton.maincolor == "cherry") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 			
				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("cherry").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}
	/// <summary>
	/// Slot 11 is the last index that the 12-entry array allows, so a thirteenth stack would also
	/// need Start to enlarge the array.
	/// </summary>
	void answerBrown(){
		Debug.Log ("answer greeb"); 
		// check if the current stack is already clicked, if yes ignore 
		if (clickedStacks [11] == false) {
			clickedStacks[11] = true; 

			if (colorButton.maincolor == "brown") {
				temp = Instantiate (correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
				temp.transform.parent = displayPanel; 
				temp.GetComponent<UISprite> ().depth = 12; 

				StartCoroutine ("waiting"); 

			} else {
				wrongAnswer = Instantiate (incorrect, GameObject.FindWithTag ("brown").transform.position, Quaternion.identity) as GameObject;
				wrongAnswer.transform.parent = displayPanel; 
				wrongAnswer.GetComponent<UISprite> ().depth = 12; 
				wrongAnswers.Add (wrongAnswer); 

			}
		}
	}

	/// <summary>
	/// Runs only after a correct answer. During the two seconds the markers stay visible and
	/// clickedStacks keeps blocking repeat taps; after that it clears the board and requests the
	/// next question.
	/// </summary>
	IEnumerator waiting (){

		alreadyAnswered = true; 
		yield return new WaitForSeconds (2);
		alreadyAnswered = false; 

		// Removes only the correct marker that temp currently references.
		Destroy (temp); 
		// Tells colorButton to pick a new question; the flag is handled outside this class.
		colorButton.randomizeQuestion = true; 

		// Wrong taps made during the pause were also added to the list, so their markers are
		// destroyed here too.
		foreach (GameObject xx in wrongAnswers) {
			Destroy(xx); 
		}
		// Emptied after the loop so the next question starts with no leftover entries.
		wrongAnswers.Clear (); 


		// This is the last step, so stacks stay blocked until the markers are gone; the clearing
		// itself happens in Update.
		resetClickedStacks = true; 

	}

	/// <summary>
	/// Sets every entry to false and keeps the array length; it assumes Start has already created
	/// the array.
	/// </summary>
	public static void disableClickedStacks(){
		for (int x=0; x<clickedStacks.Length; x++) {
			clickedStacks [x] = false; 
		}

	}


}
