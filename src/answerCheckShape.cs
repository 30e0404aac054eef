using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Drives one shape question, as answerCheckAlphabet does for letters. Each answerX method handles
/// a tap on one shape option, and the shape's index in ShapeButton's order (circle = 0 … rect = 8)
/// is its index in clickedStacks. The marks are NGUI sprites parented under displayPanel.
/// </summary>
public class answerCheckShape : MonoBehaviour 
{	
	public GameObject correct, incorrect;
	public Transform displayPanel;

	/// <summary>
	/// Where the tick is placed on a right tap. ShapeButton sets it to the answer's option slot.
	/// </summary>
	public static Transform AnswerPosition;
	public static GameObject temp;
	private GameObject wrongAnswer;
	/// <summary>
	/// Crosses made by wrong taps. Made at load, because ShapeButton walks it before any tap.
	/// </summary>
	public static List <GameObject> wrongAnswers = new List<GameObject>();

	/// <summary>
	/// One flag per shape, nine in all. A set flag makes further taps on that shape do nothing
	/// until the flags are cleared for the next question.
	/// </summary>
	public static bool[] clickedStacks;
	public static bool resetClickedStacks;
	public static bool alreadyAnswered = false; 

	void Start()
	{
		clickedStacks = new bool[9];
	}

	void Update()
	{
		if(resetClickedStacks)
		{
			resetClickedStacks = false;
			disableClickedStacks();
		}
	}

	void answerCircle() { answer(0, "circle"); }
	void answerTriangle() { answer(1, "triangle"); }
	void answerRectangle() { answer(2, "rectangle"); }
	void answerHeart() { answer(3, "heart"); }
	void answerStar() { answer(4, "star"); }
	void answerHexagon() { answer(5, "hexagon"); }
	void answerOval() { answer(6, "oval"); }
	void answerPentagon() { answer(7, "pentagon"); }
	void answerRect() { answer(8, "rect"); }

	/// <summary>
	/// One tap per shape per question. A right tap puts the tick on the answer's slot and starts
	/// the pause; a wrong tap puts a cross on the option tagged with the shape.
	/// </summary>
	void answer(int shapeCode, string shape)
	{
		if(clickedStacks[shapeCode] == false)
		{
		clickedStacks[shapeCode] = true;
		if(ShapeButton.mainShape == shape)
		{
			temp  = Instantiate(correct, AnswerPosition.transform.position, Quaternion.identity) as GameObject;
			temp.transform.parent = displayPanel;
			temp.GetComponent<UISprite>().depth = 12;
			
			StartCoroutine("waiting");	 
		}
		else
		{
			wrongAnswer = Instantiate(incorrect, GameObject.FindWithTag(shape).transform.position, Quaternion.identity) as GameObject;
			wrongAnswer.transform.parent = displayPanel;
			wrongAnswer.GetComponent<UISprite>().depth = 12;
			
			wrongAnswers.Add(wrongAnswer);
		}
	    }
	}

	IEnumerator waiting()
	{
		alreadyAnswered = true;
		yield return new WaitForSeconds(2);	
        alreadyAnswered = false;

		Destroy(temp);
		ShapeButton.randomizeQuestion = true;
		foreach(GameObject gom in wrongAnswers)
		{
		Destroy(gom);
		}	
		wrongAnswers.Clear();
		resetClickedStacks = true;
	}

	/// <summary>
	/// Clears every shape's flag so each shape can be tapped once more.
	/// </summary>
	public static void disableClickedStacks()
	{
		for(int a=0;a<clickedStacks.Length;a++)
		{
			clickedStacks[a] = false;
		}
	}
}
