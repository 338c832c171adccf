/*
 * Starts a nested shape, the operand that combines two inner operands. Each handler places one of
 * four prefabs at SceneManager's next free x, appends it to SceneManager.shapesAndops, stores it
 * in parent and sets isNested. SceneManager's operand buttons then read parent and isNested to
 * fill the prefab's child slots, and they clear isNested when the second slot is filled. A click
 * is refused with a message while a nested shape is still open or when an operand already ends the
 * sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class NestedHandler : MonoBehaviour
{
    public GameObject recShape;
    public GameObject triShape;
    public GameObject cirShape;
    public GameObject rhoShape;
    public static float posX = 69;
    /// <summary>
    /// Set from the creation of a nested shape until its second operand is placed, or until it is
    /// deleted or reset. While it is set, another nested shape is refused and the operator buttons
    /// do nothing.
    /// </summary>
    public static bool isNested = false;
    public static int count = 0;
    public Button number;
    public Text error;
    /// <summary>
    /// The nested shape created last. SceneManager's operand buttons take its operand slots by
    /// child index while isNested is set.
    /// </summary>
    public static GameObject parent;
    // Start is called before the first frame update
    void Start()
    {
    }   
    // Update is called once per frame
    void Update()
    {
        
    }
    public void nestedRecHandler()
    {
        // Accepted only where an operand is expected, as at the start or right after an operator,
        // and with no nested shape open.
        if (!SceneManager.smallshape & !isNested)
        {
            // The number button is offered only while a nested shape waits for operands, and
            // SceneManager switches it off again.
            number.interactable = true;
            isNested = true;
            // creationPosX is not advanced here because only operator buttons move it, so the
            // nested shape takes the slot a plain operand would.
            GameObject  rec = Instantiate(recShape, new Vector3(SceneManager.creationPosX, 181, 0), Quaternion.identity);
            parent = rec;
            SceneManager.shapesAndops.Add(rec);

            if (SceneManager.count == 2)
            {
                SceneManager.count = 0;
                SceneManager.shapesAndops.Add(rec);
                SceneManager.smallshape = true;
            }

        }         
        else
        {
            // An open nested shape is reported first. Otherwise the refusal means an operand
            // already ends the sequence.
            if (isNested)
            {
                error.enabled = true;
                error.text = "Please choose basic shape of the nested shape first";
            }
            else
            {
                error.enabled = true;
                error.text = "Please choose operation first";
            }
        }
    }
    /// <summary>
    /// Same flow as nestedRecHandler, with the triangle prefab.
    /// </summary>
    public void nestedTriHandler()
    {
        if (!SceneManager.smallshape & !isNested)
        {
            number.interactable = true;
            isNested = true;
            GameObject tri = Instantiate(triShape, new Vector3(SceneManager.creationPosX, 181, 0), Quaternion.identity);
            parent = tri;
            SceneManager.shapesAndops.Add(tri);

            if (SceneManager.count == 2)
            {
                SceneManager.count = 0;
                SceneManager.shapesAndops.Add(tri);
                SceneManager.smallshape = true;
            }

        }         
        else
        {
            if (isNested)
            {
                error.enabled = true;
                error.text = "Please choose basic shape of the nested shape first";
            }
            else
            {
                error.enabled = true;
                error.text = "Please choose operation first";
            }
        }
    }
    /// <summary>
    /// Same flow as nestedRecHandler, with the circle prefab.
    /// </summary>
    public void nestedCirHandler()
    {
        if (!SceneManager.smallshape & !isNested)
        {
            number.interactable = true;
            isNested = true;
            GameObject cir = Instantiate(cirShape, new Vector3(SceneManager.creationPosX, 181, 0), Quaternion.identity);
            parent = cir;
            SceneManager.shapesAndops.Add(cir);

            if (SceneManager.count == 2)
            {
                SceneManager.count = 0;
                SceneManager.shapesAndops.Add(cir);
                SceneManager.smallshape = true;
            }

        }         
        else
        {
            if (isNested)
            {
                error.enabled = true;
                error.text = "Please choose basic shape of the nested shape first";
            }
            else
            {
                error.enabled = true;
                error.text = "Please choose operation first";
            }
        }
    }
    /// <summary>
    /// Same flow as nestedRecHandler, with the rhombus prefab.
    /// </summary>
    public void nestedRhoHandler()
    {
        if (!SceneManager.smallshape & !isNested)
        {
            number.interactable = true;
            isNested = true;
            GameObject rho = Instantiate(rhoShape, new Vector3(SceneManager.creationPosX, 181, 0), Quaternion.identity);
            parent = rho;
            SceneManager.shapesAndops.Add(rho);

            if (SceneManager.count==2){
                SceneManager.count=0;
                SceneManager.shapesAndops.Add(rho);
                SceneManager.smallshape = true;
            }

        }
        else
        {
            if (isNested)
            {
                error.enabled = true;
                error.text = "Please choose basic shape of the nested shape first";
            }
            else
            {
                error.enabled = true;
                error.text = "Please choose operation first";
            }
        }
    }

}
