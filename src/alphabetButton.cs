/*
 * Runs a letter-recognition round: it picks one of 26 letters at random, shows that letter's main
 * object, and lays out three answer buttons, one correct and two distinct wrong letters, at three
 * option positions. Start and Update both go through randomQuestionSelector, which hands the code
 * to one per-letter method, and each of those draws only when that letter is not the one on screen
 * and answerCheckAlphabet.alreadyAnswered is false. A draw clears the previous round through
 * resetingButton, then fills the four-slot temp array using the static counter number: first the
 * main object, then display's correct answer, then randomGenerator's two wrong answers. It also
 * publishes mainAlphabet and the correct button's position for answerCheckAlphabet. Other code
 * asks for a new round by setting randomizeQuestion, and Update retries every frame until a draw
 * goes through.
 */
using UnityEngine;


public class alphabetButton : MonoBehaviour
{
    /* 
     * num 0 = A
     * 
    */
    public GameObject mainObject;
    /// <summary>
    /// Needs at least three entries; indices 0 to 2 are the answer positions, and display and
    /// randomGenerator together place one button on each.
    /// </summary>
    public GameObject[] displayOptions;
    /// <summary>
    /// Answer button prefabs indexed by letter code (A is 0, Z is 25); each needs a UIButtonMessage
    /// component, since its target is set right after instantiation.
    /// </summary>
    public GameObject[] alphabetprefabs;
    /// <summary>
    /// Main-object prefabs indexed by the same letter code, so entry 2 is shown when C is drawn; Z
    /// reads entry 25, so 26 entries are needed.
    /// </summary>
    public GameObject[] mainObjectAlphabets;
    public Transform panelToShow;
    GameObject[] spriteStack;
    /// <summary>
    /// Holds the four objects of one round: slot 0 the main object, slot 1 the correct answer,
    /// slots 2 and 3 the wrong answers; resetingButton destroys them before the next round fills it
    /// again.
    /// </summary>
    GameObject[] temp;
    /// <summary>
    /// Letter of the round now on screen; it is set only at the end of a successful draw, which is
    /// how Update tells whether a draw went through.
    /// </summary>
    public static string mainAlphabet;
    public GameObject target;
    /// <summary>
    /// One flag per letter; after a draw only the current letter's flag is true, so the same letter
    /// can't be drawn twice in a row while every other letter is open again.
    /// </summary>
    bool[] resetorAlphabet;
    /// <summary>
    /// Set from outside to ask for a new question; Update draws on the next frame, and clears it
    /// once a new question is drawn.
    /// </summary>
    public static bool randomizeQuestion = false;
    /// <summary>
    /// Next free slot in temp; each instantiation writes temp[number++] and then reaches that
    /// object as temp[number - 1]. Being static, it is shared by every instance of this component.
    /// </summary>
    public static int number = 0;


    void Start()
    {
        // 26 flags match the 26 cases of randomQuestionSelector and the 0 to 25 range of the
        // random draws.
        resetorAlphabet = new bool[26];
        // Four slots are exactly enough for one main object, one correct answer and two wrong
        // answers per round.
        temp = new GameObject[4];
        for (int i = 0; i < 26; i++)
        {
            resetorAlphabet[i] = false;
        }
        // The integer overload of Random.Range excludes its upper bound, so this yields 0 to 25.
        // Every flag is false here, so this first draw is skipped only if
        // answerCheckAlphabet.alreadyAnswered is already true.
        randomQuestionSelector(Random.Range(0, 26));
    }
    /// <summary>
    /// Maps a letter code to its draw method, 0 to A through 25 to Z; a value outside 0 to 25
    /// matches no case and draws nothing.
    /// </summary>
    public void randomQuestionSelector(int option)
    {
        switch (option)
        {
            case 0: A(); break;
            case 1: B(); break;
            case 2: C(); break;
            case 3: D(); break;
            case 4: E(); break;
            case 5: F(); break;
            case 6: G(); break;
            case 7: H(); break;
            case 8: I(); break;
            case 9: J(); break;
            case 10: K(); break;
            case 11: L(); break;
            case 12: M(); break;
            case 13: N(); break;
            case 14: O(); break;
            case 15: P(); break;
            case 16: Q(); break;
            case 17: R(); break;
            case 18: S(); break;
            case 19: T(); break;
            case 20: U(); break;
            case 21: V(); break;
            case 22: W(); break;
            case 23: X(); break;
            case 24: Y(); break;
            case 25: Z(); break;
        }
    }
    /// <summary>
    /// Polls the static request flag every frame, so a request set elsewhere is served on the
    /// following Update.
    /// </summary>
    void Update()
    {
        if (randomizeQuestion == true)
        {
            // Kept while the chosen letter is skipped, so the next frame draws again.
            string asked = mainAlphabet;
            randomQuestionSelector(Random.Range(0, 26));
            // Example: with C on screen, a draw of 2 is refused because C's flag is true,
            // mainAlphabet stays "C" and the request stays set; a draw of 7 sets mainAlphabet to
            // "H" and clears it.
            randomizeQuestion = mainAlphabet == asked;
        }
    }
    /*
         * Function just to make the display button blank
         * and reset the count(number) variable. [Because if the variable values is not set to default
         * the count(number), it will create the problem in destroying the objects]
        */
    void resetingButton(int alphabetCode)
    {
        // Clears every flag except the one for the letter being drawn, which its draw method has
        // just set, so that letter stays blocked for the next request.
        for (int i = 0; i < 26; i++)
        {
            if (i != alphabetCode)
            {
                resetorAlphabet[i] = false;
            }
        }
        // Walks all four slots rather than stopping at number, so every object of the previous
        // round is destroyed.
        for (int i = 0; i < temp.Length; i++)
        {
            Destroy(temp[i]);
        }
        // Restarting at 0 makes the new round write temp from slot 0, the main object's slot.
        number = 0;
    }
    /// <summary>
    /// Every draw function will call the resetingButton() function, which destroys all the previous objects.
    /// And also this new resets the count. count was the problem, count was holding previous number
    /// and because of that the objects was not getting destroyed.
    /// </summary>
    void A()
    {
        // Both conditions must hold: the letter must differ from the one on screen and the
        // question must not be marked as answered; otherwise the call does nothing, and Update
        // relies on that to retry.
        if (resetorAlphabet[0] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            // Set before resetingButton, which skips this index, so the flag is still true after
            // the reset.
            resetorAlphabet[0] = true;
            resetingButton(0);
            // With number just reset to 0, this goes into slot 0 and number becomes 1.
            temp[number++] = Instantiate(mainObjectAlphabets[0], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            // display fills slots 1 to 3, so number is 4 when it returns.
            display(0);
            // Assigned last, after every object of the round exists; Update compares against this
            // value to learn that the draw succeeded.
            mainAlphabet = "A";
        }

    }
    /// <summary>
    /// B through Z repeat A step for step, each with its own code (B is 1, Z is 25) and letter
    /// string.
    /// </summary>
    void B()
    {
        if (resetorAlphabet[1] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[1] = true;
            resetingButton(1);
            temp[number++] = Instantiate(mainObjectAlphabets[1], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(1);
            mainAlphabet = "B";
        }
    }
    void C()
    {
        if (resetorAlphabet[2] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[2] = true;
            resetingButton(2);
            temp[number++] = Instantiate(mainObjectAlphabets[2], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(2);
            mainAlphabet = "C";
        }
    }
    void D()
    {
        if (resetorAlphabet[3] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[3] = true;
            resetingButton(3);
            temp[number++] = Instantiate(mainObjectAlphabets[3], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(3);
            mainAlphabet = "D";
        }
    }
    void E()
    {
        if (resetorAlphabet[4] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[4] = true;
            resetingButton(4);
            temp[number++] = Instantiate(mainObjectAlphabets[4], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(4);
            mainAlphabet = "E";
        }
    }
    void F()
    {
        if (resetorAlphabet[5] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[5] = true;
            resetingButton(5);
            temp[number++] = Instantiate(mainObjectAlphabets[5], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(5);
            mainAlphabet = "F";
        }
    }
    void G()
    {
        if (resetorAlphabet[6] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[6] = true;
            resetingButton(6);
            temp[number++] = Instantiate(mainObjectAlphabets[6], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(6);
            mainAlphabet = "G";
        }
    }
    void H()
    {
        if (resetorAlphabet[7] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[7] = true;
            resetingButton(7);
            temp[number++] = Instantiate(mainObjectAlphabets[7], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(7);
            mainAlphabet = "H";
        }
    }
    void I()
    {
        if (resetorAlphabet[8] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[8] = true;
            resetingButton(8);
            temp[number++] = Instantiate(mainObjectAlphabets[8], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(8);
            mainAlphabet = "I";
        }
    }
    void J()
    {
        if (resetorAlphabet[9] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[9] = true;
            resetingButton(9);
            temp[number++] = Instantiate(mainObjectAlphabets[9], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(9);
            mainAlphabet = "J";
        }
    }
    void K()
    {
        if (resetorAlphabet[10] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[10] = true;
            resetingButton(10);
            temp[number++] = Instantiate(mainObjectAlphabets[10], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(10);
            mainAlphabet = "K";
        }
    }
    void L()
    {
        if (resetorAlphabet[11] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[11] = true;
            resetingButton(11);
            temp[number++] = Instantiate(mainObjectAlphabets[11], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(11);
            mainAlphabet = "L";
        }
    }
    void M()
    {
        if (resetorAlphabet[12] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[12] = true;
            resetingButton(12);
            temp[number++] = Instantiate(mainObjectAlphabets[12], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(12);
            mainAlphabet = "M";
        }
    }
    void N()
    {
        if (resetorAlphabet[13] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[13] = true;
            resetingButton(13);
            temp[number++] = Instantiate(mainObjectAlphabets[13], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(13);
            mainAlphabet = "N";
        }
    }
    void O()
    {
        if (resetorAlphabet[14] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[14] = true;
            resetingButton(14);
            temp[number++] = Instantiate(mainObjectAlphabets[14], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(14);
            mainAlphabet = "O";
        }
    }
    void P()
    {
        if (resetorAlphabet[15] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[15] = true;
            resetingButton(15);
            temp[number++] = Instantiate(mainObjectAlphabets[15], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(15);
            mainAlphabet = "P";
        }
    }
    void Q()
    {
        if (resetorAlphabet[16] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[16] = true;
            resetingButton(16);
            temp[number++] = Instantiate(mainObjectAlphabets[16], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(16);
            mainAlphabet = "Q";
        }
    }
    void R()
    {
        if (resetorAlphabet[17] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[17] = true;
            resetingButton(17);
            temp[number++] = Instantiate(mainObjectAlphabets[17], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(17);
            mainAlphabet = "R";
        }
    }
    void S()
    {
        if (resetorAlphabet[18] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[18] = true;
            resetingButton(18);
            temp[number++] = Instantiate(mainObjectAlphabets[18], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(18);
            mainAlphabet = "S";
        }
    }
    void T()
    {
        if (resetorAlphabet[19] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[19] = true;
            resetingButton(19);
            temp[number++] = Instantiate(mainObjectAlphabets[19], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(19);
            mainAlphabet = "T";
        }
    }
    void U()
    {
        if (resetorAlphabet[20] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[20] = true;
            resetingButton(20);
            temp[number++] = Instantiate(mainObjectAlphabets[20], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(20);
            mainAlphabet = "U";
        }
    }
    void V()
    {
        if (resetorAlphabet[21] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[21] = true;
            resetingButton(21);
            temp[number++] = Instantiate(mainObjectAlphabets[21], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(21);
            mainAlphabet = "V";
        }
    }
    void W()
    {
        if (resetorAlphabet[22] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[22] = true;
            resetingButton(22);
            temp[number++] = Instantiate(mainObjectAlphabets[22], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(22);
            mainAlphabet = "W";
        }
    }
    void X()
    {
        if (resetorAlphabet[23] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[23] = true;
            resetingButton(23);
            temp[number++] = Instantiate(mainObjectAlphabets[23], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(23);
            mainAlphabet = "X";
        }
    }
    void Y()
    {
        if (resetorAlphabet[24] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[24] = true;
            resetingButton(24);
            temp[number++] = Instantiate(mainObjectAlphabets[24], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(24);
            mainAlphabet = "Y";
        }
    }
    void Z()
    {
        if (resetorAlphabet[25] == false && answerCheckAlphabet.alreadyAnswered == false)
        {
            resetorAlphabet[25] = true;
            resetingButton(25);
            temp[number++] = Instantiate(mainObjectAlphabets[25], mainObject.transform.position, Quaternion.identity) as GameObject;
            temp[number - 1].transform.parent = panelToShow;
            display(25);
            mainAlphabet = "Z";
        }
    }

    /*
        * Just a way to get the random position of the answers.
        * The randomness is not random at all, but for now its okay.
    */
    void display(int alphabetCode)
    {
        // Objects held by answerCheckAlphabet from the previous round are destroyed here, besides
        // the ones resetingButton removed from temp.
        foreach (GameObject obj in answerCheckAlphabet.wrongAnswers)
        {
            Destroy(obj);
        }
        Destroy(answerCheckAlphabet.temp);
        // Raises answerCheckAlphabet's static flag for the new round; what is reset in response is
        // handled in that class.
        answerCheckAlphabet.resetClickedStacks = true;
        // Picks the correct answer's position, 0, 1 or 2, since the integer upper bound is
        // excluded.
        int pos = Random.Range(0, 3);
        // Goes into temp slot 1, moving number from 1 to 2.
        temp[number++] = Instantiate(alphabetprefabs[alphabetCode], displayOptions[pos].transform.position, Quaternion.identity) as GameObject;
        // Published so answerCheckAlphabet knows which position holds the correct button.
        answerCheckAlphabet.AnswerPosition = displayOptions[pos].transform;
        temp[number - 1].transform.parent = panelToShow;
        // Click messages from this button go to target, as they do for the two wrong-answer
        // buttons.
        temp[number - 1].GetComponent<UIButtonMessage>().target = target;
        // The chosen position is passed on so the wrong answers take the other two, and the letter
        // code so they never repeat the correct letter.
        randomGenerator(pos, alphabetCode);
    }

    /*          Explanation - brute force
     *              Generates two positions, and makes sure they are different from the answer
     *              and also both are different.
    */
    void randomGenerator(int ignorablePosition, int alphabetCode)
    {
        int randomAlphabetStack;
        // 999 lies outside 0 to 25, so the first wrong answer is checked only against the correct
        // letter.
        int previous = 999;
        for (int i = 0; i < 3; i++)
        {
            // Exactly two of the three positions pass this test, so two wrong answers are made and
            // temp ends full with number at 4.
            if (i != ignorablePosition)
            {
                while (true)
                {
                    // Rejection sampling: at most two of the 26 codes are refused, so the loop
                    // usually ends after one or two tries.
                    randomAlphabetStack = Random.Range(0, 26);
                    // Example: correct letter C (2) at position 1; position 0 draws 7 and shows H;
                    // position 2 then redraws while it gets 2 or 7, say 7 then 20, and shows U.
                    if (randomAlphabetStack != alphabetCode && previous != randomAlphabetStack)
                        break;
                }
                // Only the latest pick is remembered, which is enough since there are just two
                // wrong answers.
                previous = randomAlphabetStack;
                // Fills temp slots 2 and 3 in position order.
                temp[number++] = Instantiate(alphabetprefabs[randomAlphabetStack], displayOptions[i].transform.position, Quaternion.identity) as GameObject;
                temp[number - 1].GetComponent<UIButtonMessage>().target = target;
                temp[number - 1].transform.parent = panelToShow;
            }
        }
    }
}
