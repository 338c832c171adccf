/*
 * Drives the scene with the same text lines that the console host reads. After each job it checks
 * the screen line, the texts and the static chain SceneManager.shapesAndops. Expected x values
 * follow one layout: the first block sits at 69, each next block 70 further on, a nested block's
 * two slots 35 to either side of it, and the camera starts at 313. Because the chain is static,
 * every test starts from Fresh, and many restart with reset between cases.
 */
using System;
using UnityEngine;
using Xunit;

// The scripts keep static state from one scene to the next, as in one play session.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, played through the scene that example/ builds, then the rules the jobs rest on.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Loading builds new objects but leaves the static chain as the previous test left it, so
    /// reset is played at once to empty it.
    /// </summary>
    static Scene Fresh()
    {
        Scene scene = Scene.Load();
        scene.Play("reset");
        return scene;
    }

    static void Play(Scene scene, params string[] lines)
    {
        foreach (string line in lines)
        {
            scene.Play(line);
        }
    }

    [Fact]
    public void BasicShapeCombinesItsTwoFieldsByItsOperation()
    {
        Scene scene = Fresh();
        string[] buttons = { "onBasicCircleBtn", "onBasicRectangleBtn", "onBasicRhombusBtn", "onBasicTriangleBtn" };
        string[] results = { "Result= 9", "Result= 18", "Result= 2", "Result= 3" };
        for (int i = 0; i < 4; i++)
        {
            // With 6 and 3 the four shapes give 6+3=9, 6*3=18, 6/3=2 and 6-3=3, in the order of
            // buttons.
            Play(scene, "reset", buttons[i] + " 6 3", "evalTotal");
            Assert.Equal("basicShape 69, camera 313 | " + results[i], scene.Screen());
        }

        // Only one value is typed, so Scene.Play leaves the second field empty; evaluation is
        // expected to write 0 into it, giving 7+0=7.
        Play(scene, "reset", "onBasicCircleBtn 7", "evalTotal");
        Assert.Equal("Result= 7", scene.resultText.text);
        Assert.Equal("0", SceneManager.shapesAndops[0].GetComponent<BasicShape>().number2.text);

        // A basic shape straight after a basic shape is refused: the chain keeps its one block and
        // the last result stays on screen.
        scene.Play("onBasicTriangleBtn 1 1");
        Assert.Equal("basicShape 69, camera 313 | Please choose an operation first | Result= 7", scene.Screen());

        // A field that holds no number, here "-", is expected to become 0, so 0+4 gives 4.
        Play(scene, "reset", "onBasicCircleBtn - 4", "evalTotal");
        Assert.Equal("Result= 4", scene.resultText.text);
        Assert.Equal("0", SceneManager.shapesAndops[0].GetComponent<BasicShape>().number1.text);
    }

    [Fact]
    public void OperationSitsBetweenTwoOperands()
    {
        Scene scene = Fresh();
        scene.Play("onCircleOpBtn");
        Assert.Equal("camera 313 | Please choose a Basic shape or Nested shape first | ", scene.Screen());

        // Shapes and operations alternate, so eight blocks end at x 69+7*70=559.
        Play(scene, "onBasicCircleBtn 1 1", "onCircleOpBtn", "onBasicCircleBtn 1 1", "onRectangleOpBtn",
            "onBasicCircleBtn 1 1", "onRhombusOpBtn", "onBasicCircleBtn 1 1", "onTriangleOpBtn");
        Assert.Equal("basicShape 69, addOp 139, basicShape 209, multOp 279, basicShape 349, divOp 419, "
            + "basicShape 489, subtOp 559, camera 313 | ", scene.Screen());
        Assert.Equal(173, SceneManager.shapesAndops[7].transform.position.y);

        // The nested block still lacks its number, so the operation is refused, and the count is
        // eight plus the nested block and its basic shape.
        Play(scene, "nestedCirHandler", "onBasicCircleBtn 1 1", "onCircleOpBtn");
        Assert.Equal("Please choose a Basic shape or Nested shape first", scene.errorText.text);
        Assert.Equal(10, SceneManager.shapesAndops.Count);
    }

    [Fact]
    public void NestedShapeCountsAsOneOperand()
    {
        Scene scene = Fresh();
        string[] nested = { "nestedCirHandler", "nestedRecHandler", "nestedRhoHandler", "nestedTriHandler" };
        string[] basics = { "onBasicCircleBtn", "onBasicRectangleBtn", "onBasicRhombusBtn", "onBasicTriangleBtn" };
        string[] results = { "Result= 14", "Result= 90", "Result= 0.4", "Result= -2" };
        // The nested block applies its operation to the basic shape's result and the number 5:
        // 9+5=14, 18*5=90, 2/5=0.4 and 3-5=-2.
        for (int i = 0; i < 4; i++)
        {
            Play(scene, "reset", nested[i]);
            Assert.True(scene.numberButton.interactable);
            Play(scene, basics[i] + " 6 3", "numberBtnHandler 5", "evalTotal");
            Assert.Equal(results[i], scene.resultText.text);
        }
        // The nested block's basic shape sits at 69-35=34 and its number block at 69+35=104.
        Assert.Equal("subNested 69, basicShape 34, basicShapeNumber 104, camera 313 | Result= -2", scene.Screen());
        Assert.False(scene.numberButton.interactable);

        scene.Play("nestedCirHandler");
        Assert.Equal("Please choose operation first", scene.errorText.text);
        Play(scene, "onCircleOpBtn", "nestedCirHandler", "nestedRecHandler");
        Assert.Equal("Please choose basic shape of the nested shape first", scene.errorText.text);
        Assert.Equal("addNested", SceneManager.shapesAndops[SceneManager.shapesAndops.Count - 1].tag);

        // A number field of "." is expected to count as 0, so 9+0 gives 9.
        Play(scene, "reset", "nestedCirHandler", "onBasicCircleBtn 6 3", "numberBtnHandler .", "evalTotal");
        Assert.Equal("Result= 9", scene.resultText.text);
    }

    [Fact]
    public void DeleteUndoesTheLastStep()
    {
        Scene scene = Fresh();
        // Delete removes the addition, so the multiplication takes its place at 139.
        Play(scene, "onBasicCircleBtn 1 1", "onCircleOpBtn", "delete", "onRectangleOpBtn");
        Assert.Equal("basicShape 69, multOp 139, camera 313 | ", scene.Screen());

        // Deleting right after the number block removes the whole nested group, back to two
        // blocks.
        Play(scene, "nestedCirHandler", "onBasicCircleBtn 1 1", "numberBtnHandler 2", "delete");
        Assert.Equal("basicShape 69, multOp 139, camera 313 | ", scene.Screen());

        Play(scene, "nestedRecHandler", "delete");
        Assert.False(scene.numberButton.interactable);
        // (1+1)*(2+2) gives 8.
        Play(scene, "onBasicCircleBtn 2 2", "evalTotal");
        Assert.Equal("basicShape 69, multOp 139, basicShape 209, camera 313 | Result= 8", scene.Screen());

        // Deleting the number block alone re-enables the number button. The rhombus then takes the
        // right-hand slot at 384, so the nested block gives (5-1)*(8/2)=16 and the chain
        // 2*4+16+2=26.
        Play(scene, "onCircleOpBtn", "nestedRecHandler", "numberBtnHandler 3", "delete");
        Assert.True(scene.numberButton.interactable);
        Play(scene, "onBasicTriangleBtn 5 1", "onBasicRhombusBtn 8 2", "onCircleOpBtn", "onBasicCircleBtn 1 1", "evalTotal");
        Assert.Equal("basicShape 69, multOp 139, basicShape 209, addOp 279, multNested 349, basicShape 314, "
            + "basicShape 384, addOp 419, basicShape 489, camera 313 | Result= 26", scene.Screen());
    }

    [Fact]
    public void ResetEmptiesTheScene()
    {
        Scene scene = Fresh();
        for (int i = 0; i < 5; i++)
        {
            // Ten alternating blocks, then a nested block and its basic shape, give a chain long
            // enough for right to move the camera from 313 to 713.
            Play(scene, "onBasicCircleBtn 1 1", "onCircleOpBtn");
        }
        Play(scene, "nestedCirHandler", "onBasicCircleBtn 1 1", "right");
        GameObject first = SceneManager.shapesAndops[0];
        Assert.Equal(713, scene.cam.transform.position.x);

        scene.Play("reset");
        Assert.Equal("camera 313 | ", scene.Screen());
        // Reset deactivates the old blocks rather than freeing them, so the reference kept from
        // before still answers.
        Assert.False(first.activeSelf);
        Assert.False(scene.numberButton.interactable);

        scene.Play("onBasicTriangleBtn 5 1");
        Assert.Equal("basicShape 69, camera 313 | ", scene.Screen());
    }

    [Fact]
    public void CameraScrollsOnlyOverTheChain()
    {
        Scene scene = Fresh();
        // With an empty chain, right leaves the camera where it is.
        scene.Play("right");
        Assert.Equal(313, scene.cam.transform.position.x);
        scene.Play("onBasicCircleBtn 1 1");
        for (int i = 0; i < 5; i++)
        {
            Play(scene, "onCircleOpBtn", "onBasicCircleBtn 1 1");
        }
        // The arrow keys act like the right and left handlers: the camera steps 400 and, for this
        // chain, stays between 313 and 713.
        string[] lines = { "RightArrow", "right", "left", "right", "LeftArrow", "LeftArrow", "left" };
        float[] xs = { 713, 713, 313, 713, 313, 313, 313 };
        for (int i = 0; i < lines.Length; i++)
        {
            scene.Play(lines[i]);
            Assert.Equal(xs[i], scene.cam.transform.position.x);
        }
    }

    [Fact]
    public void RunShowsTheResult()
    {
        Scene scene = Fresh();
        // (2+3)*(10-4)=30, then the nested multiplication (1+1)*5=10 is added, giving 40.
        Play(scene, "onBasicCircleBtn 2 3", "onRectangleOpBtn", "onBasicTriangleBtn 10 4", "onCircleOpBtn",
            "nestedRecHandler", "onBasicCircleBtn 1 1", "numberBtnHandler 5", "evalTotal");
        Assert.Equal("Result= 40", scene.resultText.text);

        Play(scene, "onRhombusOpBtn", "evalTotal");
        Assert.Equal("You must end the program with a basic shape", scene.errorText.text);

        // A nested block without its number also fails the end check, and the earlier result
        // stays.
        Play(scene, "nestedCirHandler", "onBasicCircleBtn 1 1", "evalTotal");
        Assert.Equal("You must end the program with a basic shape", scene.errorText.text);
        Assert.Equal("Result= 40", scene.resultText.text);
    }

    [Fact]
    public void SameLevelOperationsGoLeftToRight()
    {
        Scene scene = Fresh();
        // Each circle gets one value plus 0. Subtraction runs left to right, 1-2-3-4=-8, and
        // division runs the same way, 64/4/2/2=4.
        Play(scene, "onBasicCircleBtn 1", "onTriangleOpBtn", "onBasicCircleBtn 2", "onTriangleOpBtn",
            "onBasicCircleBtn 3", "onTriangleOpBtn", "onBasicCircleBtn 4", "evalTotal");
        Assert.Equal("Result= -8", scene.resultText.text);

        Play(scene, "reset", "onBasicCircleBtn 64", "onRhombusOpBtn", "onBasicCircleBtn 4", "onRhombusOpBtn",
            "onBasicCircleBtn 2", "onRhombusOpBtn", "onBasicCircleBtn 2", "evalTotal");
        Assert.Equal("Result= 4", scene.resultText.text);
    }

    [Fact]
    public void ExitQuitsTheApplication()
    {
        Scene scene = Fresh();
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        scene.Play("exit");
        // The event is static, so the handler is removed before the assertion, even when it fails.
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void EvaluateReadsStrictlyLeftToRight()
    {
        // Evaluate is called directly on a comma-separated string. A trailing operator or an empty
        // element is expected to leave 2 unchanged.
        Assert.Equal(20, SceneManager.Evaluate("2,3,*,4"));
        Assert.Equal(2, SceneManager.Evaluate("2,-"));
        Assert.Equal(2, SceneManager.Evaluate("2,*,"));
    }
}
