using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part for the scripts in src/: builds each scene in code, wired as it would be in
/// the Unity editor, runs its frames and delivers taps.
/// </summary>
public static class Scenes
{
    public static readonly string[] shapes = { "circle", "triangle", "rectangle", "heart", "star", "hexagon", "oval", "pentagon", "rect" };
    public static readonly string[] letters = Enumerable.Range('A', 26).Select(c => ((char)c).ToString()).ToArray();
    public static readonly string[] colors = { "green", "blue", "red", "cyan", "black", "pink", "yellow", "orange", "white", "cream", "cherry", "brown" };
    public static readonly string[] numbers = { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten" };
    const double frameTime = 0.05;
    public static Transform panel;
    static string scene;

    /// <summary>Loads the scene of that name and runs its first frame.</summary>
    public static void Load(string name)
    {
        Engine.Clear();
        scene = name;
        panel = new GameObject("panel").transform;
        switch (name)
        {
            case "shapes":
                var shapeQuiz = Quiz<ShapeButton>();
                shapeQuiz.displayOptions = Slots();
                shapeQuiz.shapeprefabs = shapes.Select(Option).ToArray();
                shapeQuiz.mainObjectShape = shapes.Select(Question).ToArray();
                shapeQuiz.target = Checker<answerCheckShape>();
                break;
            case "letters":
                var letterQuiz = Quiz<alphabetButton>();
                letterQuiz.displayOptions = Slots();
                letterQuiz.alphabetprefabs = letters.Select(Option).ToArray();
                letterQuiz.mainObjectAlphabets = letters.Select(Question).ToArray();
                letterQuiz.target = Checker<answerCheckAlphabet>();
                break;
            case "colors":
                Board(colors, Checker<answerCheckColor>());
                Quiz<colorButton>().mainObjectColors = colors.Select(Question).ToArray();
                break;
            case "numbers":
                Board(numbers, Checker<answerCheckNumber>());
                Quiz<numberButton>().mainObjectNumbers = numbers.Select(Question).ToArray();
                break;
            case "sprite":
                var sprite = Sprite(At("sprite", 0, 100), "car");
                sprite.transform.parent = panel;
                sprite.AddComponent<SpriteTest>();
                var button = Button(Sprite(At("button", 0, -100), "button"), "button", "test1");
                button.transform.parent = panel;
                button.GetComponent<UIButtonMessage>().target = sprite;
                break;
            default:
                throw new System.ArgumentException("no scene " + name + ": shapes, letters, colors, numbers or sprite");
        }
        Engine.Frame(frameTime);
    }

    /// <summary>The question that the scene's answer checker compares each tap with.</summary>
    public static string Question()
    {
        switch (scene)
        {
            case "shapes": return ShapeButton.mainShape;
            case "letters": return alphabetButton.mainAlphabet;
            case "colors": return colorButton.maincolor;
            case "numbers": return numberButton.mainnumber;
            default: return null;
        }
    }

    /// <summary>Taps the live object with that tag, as NGUI delivers a tap.</summary>
    public static bool Tap(string tag)
    {
        var obj = GameObject.FindWithTag(tag);
        obj?.SendMessage("OnClick", null);
        return obj != null;
    }

    /// <summary>Runs frames until that much game time has passed.</summary>
    public static void Wait(double seconds)
    {
        double end = Engine.time + seconds;
        while (Engine.time < end)
            Engine.Frame(frameTime);
    }

    /// <summary>The question, then each live object under the panel with its sprite and position.</summary>
    public static string Show()
    {
        var lines = Engine.Objects.Where(obj => obj.transform.parent == panel)
            .Select(obj => obj.GetComponent<UISprite>().spriteName + " " + obj.transform.position);
        return "question: " + Question() + "\n" + string.Join("\n", lines);
    }

    /// <summary>The quiz script, with the spot where its question shows and the panel.</summary>
    static T Quiz<T>() where T : MonoBehaviour, new()
    {
        dynamic quiz = new GameObject(typeof(T).Name).AddComponent<T>();
        quiz.mainObject = At("mainObject", 0, 200);
        quiz.panelToShow = panel;
        return quiz;
    }

    /// <summary>The three option slots of a shape or letter round.</summary>
    static GameObject[] Slots() => new[] { At("option", -200, -100), At("option", 0, -100), At("option", 200, -100) };

    /// <summary>The answer checker's object, with its tick and cross prefabs and the panel.</summary>
    static GameObject Checker<T>() where T : MonoBehaviour, new()
    {
        dynamic check = new GameObject(typeof(T).Name).AddComponent<T>();
        check.correct = Sprite(Engine.Prefab("correct"), "tick");
        check.incorrect = Sprite(Engine.Prefab("incorrect"), "cross");
        check.displayPanel = panel;
        return check.gameObject;
    }

    static GameObject At(string name, float x, float y)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    static GameObject Sprite(GameObject obj, string spriteName)
    {
        obj.AddComponent<UISprite>().spriteName = spriteName;
        return obj;
    }

    static GameObject Button(GameObject obj, string tag, string functionName)
    {
        obj.tag = tag;
        obj.AddComponent<UIButtonMessage>().functionName = functionName;
        return obj;
    }

    static string Answer(string item) => "answer" + CultureInfo.InvariantCulture.TextInfo.ToTitleCase(item);

    static GameObject Question(string item) => Sprite(Engine.Prefab(item), item);

    static GameObject Option(string item) => Button(Question(item), item, Answer(item));

    /// <summary>A fixed board of buttons, one per item, four to a row, under the panel.</summary>
    static void Board(string[] items, GameObject checker)
    {
        for (int i = 0; i < items.Length; i++)
        {
            var button = Button(Sprite(At(items[i], -300 + 200 * (i % 4), -100 * (i / 4)), items[i]), items[i], Answer(items[i]));
            button.GetComponent<UIButtonMessage>().target = checker;
            button.transform.parent = panel;
        }
    }
}
