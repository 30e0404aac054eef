using UnityEngine;


/// <summary>
/// Colour version of the question script, for a fixed board of twelve colour buttons. Index k
/// selects mainObjectColors[k] for the question and colors[k] for its name, in answerCheckColor's
/// order, so mainObjectColors needs twelve entries in that order.
/// </summary>
public class colorButton : MonoBehaviour
{
    public GameObject mainObject;
    public GameObject[] mainObjectColors;
    public Transform panelToShow;
    GameObject temp;
    string[] colors = { "green", "blue", "red", "cyan", "black", "pink", "yellow", "orange", "white", "cream", "cherry", "brown" };
    /// <summary>
    /// The colour just asked, so it is not drawn again on the very next round.
    /// </summary>
    int previous = -1;
    public static string maincolor;
    /// <summary>
    /// Set from outside to ask for a new question; Update draws on the next frame, and clears it
    /// once a new question is drawn.
    /// </summary>
    public static bool randomizeQuestion = false;


    void Start()
    {
        drawColor(Random.Range(0, colors.Length));
    }
    void Update()
    {
        if (randomizeQuestion == true)
        {
            string asked = maincolor;
            drawColor(Random.Range(0, colors.Length));
            randomizeQuestion = maincolor == asked;
        }
    }
    void drawColor(int colorCode)
    {
        if (colorCode != previous && answerCheckColor.alreadyAnswered == false)
        {
            previous = colorCode;
            Destroy(temp);
            temp = Instantiate(mainObjectColors[colorCode], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp.transform.parent = panelToShow;
            maincolor = colors[colorCode];
            // The tick of a right tap lands on the board button of this colour.
            answerCheckColor.AnswerPosition = GameObject.FindWithTag(maincolor).transform;
        }
    }
}
