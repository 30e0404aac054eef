using UnityEngine;


/// <summary>
/// Draws one of nine shapes as the question, with three answer options on the panel. Index k
/// selects mainObjectShape[k] for the question and shapeprefabs[k] for the answer option, so both
/// arrays need at least nine entries in the same order.
/// </summary>
public class ShapeButton : MonoBehaviour
{
    /* 
     * num 0 = circle color
     * num 1 = Triangle color
     * num 2 = Rectangle color
     * num 3 = Heart color
     * num 4 = Star color
     * num 5 = Hexagon color
     * num 6 = Oval color
     * num 7 = Pentagon color
     * num 8 = Rect color
    */
    public GameObject mainObject;
    public GameObject[] displayOptions;
    public GameObject[] shapeprefabs;
    public GameObject[] mainObjectShape;
    public Transform panelToShow;
    GameObject[] spriteStack;
    /// <summary>
    /// Holds the four objects of one round: the question shape, the correct option and two wrong
    /// options. Its size of four matches exactly one question plus three options.
    /// </summary>
    GameObject[] temp;
    public static string mainShape;    
    public GameObject target;
    bool[] resetorShape;
    /// <summary>
    /// Set from outside to ask for a new question; Update draws on the next frame, and clears it
    /// once a new question is drawn.
    /// </summary>
    public static bool randomizeQuestion = false;
    /// <summary>
    /// Next free slot in temp. It runs from 0 to 4 within a round, and resetingButton sets it back
    /// to 0 before each round fills the array again.
    /// </summary>
    public static int number = 0;


    void Start()
    {
        resetorShape = new bool[9];
        temp = new GameObject[4];        
        for (int i = 0; i < 9; i++)
        {
            resetorShape[i] = false;
        }        
        // Random.Range with ints excludes the upper bound, so this picks 0 to 8, one per shape.
        randomQuestionSelector(Random.Range(0, 9));
    }
    public void randomQuestionSelector(int option)
    {
        switch (option)
        {
            case 0: drawCircle(); break;
            case 1: drawTriangle(); break;
            case 2: drawRectangle(); break;
            case 3: drawHeart(); break;
            case 4: drawStar(); break;
            case 5: drawHexagon(); break;
            case 6: drawOval(); break;
            case 7: drawPentagon(); break;
            case 8: drawRect(); break;
        }
    }
    void Update()
    {                
        if (randomizeQuestion == true)
        {
            // Kept while the draw is skipped, for the shape just asked or while the answer is still
            // marked as answered, so the next frame draws again.
            string asked = mainShape;
            randomQuestionSelector(Random.Range(0, 9));
            randomizeQuestion = mainShape == asked;
        }      
    }
    /*
         * Function just to make the display button blank
         * and reset the count(number) variable. [Because if the variable values is not set to default
         * the count(number), it will create the problem in destroying the objects]
        */
    void resetingButton(int shapeCode)
    {
        // Clears every flag except the current shape, so the shape just drawn cannot be drawn
        // again on the very next round. Any other shape can come back later.
        for (int i = 0; i < 9; i++)
        {
            if (i != shapeCode)
            {
                resetorShape[i] = false;
            }
        }
        for (int i = 0; i < temp.Length; i++)
        {
            Destroy(temp[i]);
        }
        // Must run after the destroy loop and before the next temp[number++] write. Without it the
        // index would run past the four slots.
        number = 0;
    }
    /// <summary>
    /// Every draw function will call the resetingButton() function, which destroys all the previous objects.
    /// And also this new resets the count. count was the problem, count was holding previous number
    /// and because of that the objects was not getting destroyed.
    /// </summary>
    void drawCircle()
    {       
        // Does nothing if this shape was the previous question or the current answer is still
        // marked as answered. In that case the round stays as it is and no new question appears.
        if (resetorShape[0] == false && answerCheckShape.alreadyAnswered == false)
        {
            resetorShape[0] = true;
            // The flag is set before resetingButton runs, because that method keeps the flag of
            // the index it is given.
            resetingButton(0);
            // The question object goes into slot 0, and display then fills slots 1 to 3.
            temp[number++] = Instantiate(mainObjectShape[0], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(0);
            mainShape = "circle";
        } 

    }
    void drawTriangle()
    {
        if (resetorShape[1] == false && answerCheckShape.alreadyAnswered == false)
        {
            resetorShape[1] = true;
            resetingButton(1);
            temp[number++] = Instantiate(mainObjectShape[1], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(1);
            mainShape = "triangle";
        }        
    }
    void drawRectangle()
    {
        if (resetorShape[2] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "rectangle";
            resetorShape[2] = true;
            resetingButton(2);
            temp[number++] = Instantiate(mainObjectShape[2], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(2);
        }
    }
    void drawHeart()
    {
        if (resetorShape[3] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "heart";
            resetorShape[3] = true;
            resetingButton(3);
            temp[number++] = Instantiate(mainObjectShape[3], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(3);
        }
    }
    void drawStar()
    {
        if (resetorShape[4] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "star";
            resetorShape[4] = true;
            resetingButton(4);
            temp[number++] = Instantiate(mainObjectShape[4], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(4);
        }
    }
    void drawHexagon()
    {
        if (resetorShape[5] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "hexagon";
            resetorShape[5] = true;
            resetingButton(5);
            temp[number++] = Instantiate(mainObjectShape[5], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(5);
        }
    }
    void drawOval()
    {
        if (resetorShape[6] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "oval";
            resetorShape[6] = true;
            resetingButton(6);
            temp[number++] = Instantiate(mainObjectShape[6], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(6);
        }
    }
    void drawPentagon()
    {
        if (resetorShape[7] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "pentagon";
            resetorShape[7] = true;
            resetingButton(7);
            temp[number++] = Instantiate(mainObjectShape[7], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(7);
        }
    }
    void drawRect()
    {
        if (resetorShape[8] == false && answerCheckShape.alreadyAnswered == false)
        {
            mainShape = "rect";
            resetorShape[8] = true;
            resetingButton(8);
            temp[number++] = Instantiate(mainObjectShape[8], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(8);
        }
    }
    
    /*
        * Just a way to get the random position of the answers.
        * The randomness is not random at all, but for now its okay.
    */
    void display(int shapeCode)
    {
        // Removes objects the answer checker keeps from the last round before the new options are
        // placed.
        foreach (GameObject obj in answerCheckShape.wrongAnswers)
        {
            Destroy(obj);
        }
        Destroy(answerCheckShape.temp);
        answerCheckShape.resetClickedStacks = true;        
        // Picks one of three slots (0 to 2) for the correct option. The other two slots get
        // distractors.
        int pos = Random.Range(0, 3);        
        temp[number++] = Instantiate(shapeprefabs[shapeCode], displayOptions[pos].transform.position, Quaternion.identity) as GameObject;
        answerCheckShape.AnswerPosition = displayOptions[pos].transform;
        temp[number - 1].transform.parent = panelToShow;
        // Each option sends its click message to the same target object.
        temp[number - 1].GetComponent<UIButtonMessage>().target = target;
        randomGenerator(pos,shapeCode);
    }

    /*          Explanation - brute force
     *              Generates two positions, and makes sure they are different from the answer
     *              and also both are different.
    */
    void randomGenerator(int ignorablePosition, int shapeCode) {
        int randomShapeStack;
        // 999 is outside 0 to 8, so the first distractor only has to differ from the answer.
        int previous = 999;
        for (int i = 0; i < 3; i++) {                        
            if (i != ignorablePosition)
            {
                while (true) {
                    // Keeps retrying until the index is neither the answer nor the previous
                    // distractor. This always ends because at least seven of the nine indices
                    // pass.
                    randomShapeStack = Random.Range(0, 9);
                    if(randomShapeStack != shapeCode && previous != randomShapeStack)
                    break;
                }
                // Only the previous distractor is remembered. With two distractors per round, that
                // is enough to keep them different.
                previous = randomShapeStack ;                
                temp[number++] = Instantiate(shapeprefabs[randomShapeStack],displayOptions[i].transform.position, Quaternion.identity) as GameObject;
                temp[number - 1].GetComponent<UIButtonMessage>().target = target;
                temp[number - 1].transform.parent = panelToShow;
            }
        }
    }
}
