using UnityEngine;


/// <summary>
/// Number version of the question script, for a fixed board of ten number buttons. Index k
/// selects mainObjectNumbers[k] for the question and numbers[k] for its word, one to ten,
/// so mainObjectNumbers needs ten entries in that order.
/// </summary>
public class numberButton : MonoBehaviour
{
    public GameObject mainObject;
    public GameObject[] mainObjectNumbers;
    public Transform panelToShow;
    GameObject temp;
    string[] numbers = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten" };
    /// <summary>
    /// The number just asked, so it is not drawn again on the very next round.
    /// </summary>
    int previous = -1;
    public static string mainnumber;
    /// <summary>
    /// Set from outside to ask for a new question; Update draws on the next frame, and clears it
    /// once a new question is drawn.
    /// </summary>
    public static bool randomizeQuestion = false;


    void Start()
    {
        drawNumber(Random.Range(0, numbers.Length));
    }
    void Update()
    {
        if (randomizeQuestion == true)
        {
            string asked = mainnumber;
            drawNumber(Random.Range(0, numbers.Length));
            randomizeQuestion = mainnumber == asked;
        }
    }
    void drawNumber(int numberCode)
    {
        if (numberCode != previous && answerCheckNumber.alreadyAnswered == false)
        {
            previous = numberCode;
            Destroy(temp);
            temp = Instantiate(mainObjectNumbers[numberCode], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp.transform.parent = panelToShow;
            mainnumber = numbers[numberCode];
            // The tick of a right tap lands on the board button of this number.
            answerCheckNumber.AnswerPosition = GameObject.FindWithTag(mainnumber).transform;
        }
    }
}
