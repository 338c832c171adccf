using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: builds in code the scene that Unity would load, starts it, and turns a
/// typed line into a button press, a key press and the values typed into the new block's fields.
/// </summary>
public class Scene
{
    /// <summary>
    /// Holds SceneManager and NestedHandler, so that one call by name reaches every button's handler.
    /// </summary>
    public GameObject manager;
    public Camera cam;
    public Text resultText;
    public Text errorText;
    public Button numberButton;

    /// <summary>
    /// One shape means one operation throughout: circle addition, rectangle multiplication, rhombus
    /// division and triangle subtraction.
    /// </summary>
    public static Scene Load()
    {
        Scene scene = new Scene();
        scene.manager = new GameObject();
        scene.cam = new GameObject().AddComponent<Camera>();
        scene.cam.transform.position = new Vector3(313, 0, 0);
        scene.resultText = new GameObject().AddComponent<Text>();
        scene.errorText = new GameObject().AddComponent<Text>();
        scene.numberButton = new GameObject().AddComponent<Button>();

        SceneManager sceneManager = scene.manager.AddComponent<SceneManager>();
        sceneManager.basicCircle = BasicShapePrefab("Addition");
        sceneManager.basicRectangle = BasicShapePrefab("Multiplication");
        sceneManager.basicRhombus = BasicShapePrefab("Division");
        sceneManager.basicTriangle = BasicShapePrefab("Subtraction");
        sceneManager.circleOp = Prefab("addOp");
        sceneManager.rectangleOp = Prefab("multOp");
        sceneManager.rhombusOp = Prefab("divOp");
        sceneManager.triangleOp = Prefab("subtOp");
        sceneManager.result_text = scene.resultText;
        sceneManager.error = scene.errorText;
        sceneManager.numButton = scene.numberButton;
        sceneManager.cam = scene.cam;

        NestedHandler nestedHandler = scene.manager.AddComponent<NestedHandler>();
        nestedHandler.cirShape = NestedPrefab("addNested");
        nestedHandler.recShape = NestedPrefab("multNested");
        nestedHandler.rhoShape = NestedPrefab("divNested");
        nestedHandler.triShape = NestedPrefab("subNested");
        nestedHandler.error = scene.errorText;
        nestedHandler.number = scene.numberButton;

        scene.manager.SendMessage("Start");
        return scene;
    }

    static GameObject Prefab(string tag)
    {
        GameObject prefab = new GameObject();
        prefab.tag = tag;
        return prefab;
    }

    static GameObject BasicShapePrefab(string operation)
    {
        GameObject prefab = Prefab("basicShape");
        BasicShape shape = prefab.AddComponent<BasicShape>();
        shape.operation = operation;
        shape.number1 = Field(prefab, -20);
        shape.number2 = Field(prefab, 20);
        return prefab;
    }

    static InputField Field(GameObject shape, float offset)
    {
        GameObject field = new GameObject();
        field.transform.parent = shape.transform;
        field.transform.localPosition = new Vector3(offset, 0, 0);
        return field.AddComponent<InputField>();
    }

    /// <summary>
    /// Ten inactive slots in the order SceneManager reads them: triangle, rectangle, rhombus and
    /// circle basic shapes, then number blocks, a pair each, the first left of the centre.
    /// </summary>
    static GameObject NestedPrefab(string tag)
    {
        GameObject prefab = Prefab(tag);
        string[] operations = { "Subtraction", "Multiplication", "Division", "Addition" };
        for (int i = 0; i < 10; i++)
        {
            GameObject slot;
            if (i < 8)
            {
                slot = BasicShapePrefab(operations[i / 2]);
            }
            else
            {
                slot = Prefab("basicShapeNumber");
                slot.AddComponent<BasicShapeNumber>().number1 = Field(slot, 0);
            }
            slot.transform.parent = prefab.transform;
            slot.transform.localPosition = new Vector3(i % 2 == 0 ? -35 : 35, 0, 0);
            slot.SetActive(false);
        }
        return prefab;
    }

    /// <summary>
    /// A line is a handler's name, optionally followed by the values typed into the new block's
    /// fields, or an arrow key's name, pressed for this frame. Then one frame runs.
    /// </summary>
    public void Play(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        if (Enum.IsDefined(typeof(KeyCode), words[0]))
        {
            Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[0]));
        }
        // A button that is not interactable takes no press.
        else if (words[0] != "numberBtnHandler" || numberButton.interactable)
        {
            int blocks = SceneManager.shapesAndops.Count;
            manager.SendMessage(words[0]);
            if (words.Length > 1 && SceneManager.shapesAndops.Count > blocks)
            {
                GameObject block = SceneManager.shapesAndops[SceneManager.shapesAndops.Count - 1];
                BasicShape shape = block.GetComponent<BasicShape>();
                BasicShapeNumber number = block.GetComponent<BasicShapeNumber>();
                if (shape != null)
                {
                    shape.number1.text = words[1];
                    shape.number2.text = words.Length > 2 ? words[2] : "";
                }
                else if (number != null)
                {
                    number.number1.text = words[1];
                }
            }
        }
        manager.SendMessage("Update");
        Input.keysDown.Clear();
    }

    /// <summary>
    /// What the screen shows: each block of the chain with its tag and x, the camera's x, the error
    /// while it shows, and the result.
    /// </summary>
    public string Screen()
    {
        string screen = "";
        foreach (GameObject block in SceneManager.shapesAndops)
        {
            screen += block.tag + " " + block.transform.position.x + ", ";
        }
        screen += "camera " + cam.transform.position.x;
        if (errorText.enabled && errorText.text != "")
        {
            screen += " | " + errorText.text;
        }
        return screen + " | " + resultText.text;
    }
}
