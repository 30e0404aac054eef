using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The games keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays each scene as the start builds it, through taps and frames.</summary>
public class QuizTests
{
    static GameObject[] Live(string spriteName) =>
        Engine.Objects.Where(obj => obj.GetComponent<UISprite>()?.spriteName == spriteName).ToArray();

    static string[] Buttons() =>
        Engine.Objects.Where(obj => obj.GetComponent<UIButtonMessage>() != null).Select(obj => obj.tag).ToArray();

    static Vector3 PositionOf(string tag) => GameObject.FindWithTag(tag).transform.position;

    static string QuestionSprite() =>
        Assert.Single(Engine.Objects, obj => obj.transform.parent == Scenes.panel && obj.transform.position.y == 200)
            .GetComponent<UISprite>().spriteName;

    static bool[] ClickedStacks(string scene) => scene switch
    {
        "letters" => answerCheckAlphabet.clickedStacks,
        "shapes" => answerCheckShape.clickedStacks,
        "colors" => answerCheckColor.clickedStacks,
        _ => answerCheckNumber.clickedStacks,
    };

    /// <summary>
    /// A wrong tap, twice, then the right one; then the pause, after which the marks are gone, a new
    /// question is asked and every item can be tapped again.
    /// </summary>
    static void PlayRound(string scene, string wrong)
    {
        string question = Scenes.Question();
        Assert.Equal(question, QuestionSprite());

        Scenes.Tap(wrong);
        Scenes.Tap(wrong);
        Assert.Equal(PositionOf(wrong), Assert.Single(Live("cross")).transform.position);

        Scenes.Tap(question);
        Assert.Equal(PositionOf(question), Assert.Single(Live("tick")).transform.position);

        Scenes.Wait(2.5);
        Assert.Empty(Live("tick"));
        Assert.Empty(Live("cross"));
        Assert.DoesNotContain(true, ClickedStacks(scene));
        Assert.NotEqual(question, Scenes.Question());
        Assert.Equal(Scenes.Question(), QuestionSprite());
    }

    /// <summary>Rounds enough for the draw to pick the item just asked, with a fixed seed.</summary>
    const int Rounds = 40;

    [Theory]
    [InlineData("letters")]
    [InlineData("shapes")]
    public void OptionQuizShowsTheAnswerAndTwoDistractorsAndMarksTaps(string scene)
    {
        UnityEngine.Random.InitState(1);
        Scenes.Load(scene);
        for (int round = 0; round < Rounds; round++)
        {
            var options = Buttons();
            Assert.Equal(3, options.Distinct().Count());
            Assert.Contains(Scenes.Question(), options);
            PlayRound(scene, options.First(tag => tag != Scenes.Question()));
        }
    }

    [Theory]
    [InlineData("colors")]
    [InlineData("numbers")]
    public void BoardQuizMarksTapsOnTheButtons(string scene)
    {
        UnityEngine.Random.InitState(1);
        Scenes.Load(scene);
        for (int round = 0; round < Rounds; round++)
            PlayRound(scene, Buttons().First(tag => tag != Scenes.Question()));
    }

    [Fact]
    public void ShapeButtonDrawsNothingForTheShapeJustAskedOrWhileAnswered()
    {
        Scenes.Load("shapes");
        var quiz = Engine.Objects.Select(obj => obj.GetComponent<ShapeButton>()).Single(found => found != null);
        string asked = ShapeButton.mainShape;
        int index = Array.IndexOf(Scenes.shapes, asked);
        var round = Engine.Objects.ToArray();

        quiz.randomQuestionSelector(index);
        Assert.Equal(round, Engine.Objects);

        Scenes.Tap(asked);
        round = Engine.Objects.ToArray();
        quiz.randomQuestionSelector((index + 1) % 9);
        Assert.Equal(round, Engine.Objects);
        Assert.Equal(asked, ShapeButton.mainShape);

        Scenes.Wait(2.5);
    }

    [Fact]
    public void SpriteTapSwapsTheSprite()
    {
        Scenes.Load("sprite");
        Assert.True(Scenes.Tap("button"));
        Assert.Single(Live("bus"));
    }
}
