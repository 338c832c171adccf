/*
 * Builds and evaluates an arithmetic expression from shapes placed in a row on screen. Every
 * placed object is appended in order to the static shapesAndops list, where operands (basic
 * shapes, number shapes, nested shapes followed by their two operand slots) alternate with
 * operator shapes. The smallshape flag records which of the two is expected next, and creationPosX
 * holds the x of the next object. NestedHandler creates nested shapes, and while
 * NestedHandler.isNested is set the operand buttons reveal the nested shape's child slots instead
 * of creating objects. evalTotal turns the list into tokens for calculateResult, and the camera
 * pans along the row in steps of 400.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour
{
    public GameObject basicCircle;
    public GameObject basicRectangle;
    public GameObject basicRhombus;
    public GameObject basicTriangle;
    public GameObject circleOp;
    public GameObject rectangleOp;
    public GameObject rhombusOp;
    public GameObject triangleOp;
    public Text result_text;
    public Text error;
    public Button numButton;
    public Camera cam;
    bool cammm = false;
    /// <summary>
    /// Shared with NestedHandler, which also appends to it. An entry whose tag contains Nested is
    /// followed by its operand slots as they are placed, and delete and evalTotal rely on that
    /// layout.
    /// </summary>
    public static List<GameObject> shapesAndops;
    // by default the x of the first creation should be in 69
    public static float creationPosX = 69;
    /// <summary>
    /// True when the last entry is an operand, so an operator is expected next. It is false at the
    /// start, after an operator and while a nested shape is open.
    /// </summary>
    public static bool smallshape = false;
    // counter to make sure to only those shapes which should be in the nested ones
    public static int count = 0;

    public bool wasNested = false;
    

    // Start is called before the first frame update
    void Start()
    {
        // shapesAndops is first created here, and every handler and Update read it.
        error.enabled = false;
        // intialize shapesAndOps
        shapesAndops = new List<GameObject>();
        creationPosX = 69;
        // deaactivate number
        numButton.interactable = false;
    }

    /// <summary>
    /// Returns to the start state. It clears the flags of both classes, destroys every listed
    /// object, makes creationPosX 69 again and moves the camera back to its first view.
    /// </summary>
    public void reset()
    {
        smallshape = false;
        NestedHandler.isNested = false;
        NestedHandler.count = 0;
        error.enabled = false;
        for (int i=0; i < shapesAndops.Count; i++){
            Destroy(shapesAndops[i]);
        }
        shapesAndops = new List<GameObject>();
        creationPosX = 69;
        // deaactivate number
        numButton.interactable = false;
        wasNested = true;
        count = 0;
        // 313 is the leftmost camera x, the same value that left() and the Left arrow clamp to.
        cam.transform.position = new Vector3(313, cam.transform.position.y, cam.transform.position.z);

    }

    /// <summary>
    /// Places a circle operand. While a nested shape is open it reveals the parent's child 6 for
    /// the first operand and child 7 for the second, since those slots already exist inside the
    /// nested prefab. Otherwise it instantiates a new circle at creationPosX.
    /// </summary>
    public void onBasicCircleBtn()
    {
        error.enabled = false;
        // Accepted when an operand is expected, or while a nested shape is open. In the nested
        // case count is at most 1 on entry, because reaching 2 resets it below.
        if (!smallshape | (NestedHandler.isNested & count <= 2))
        {
            GameObject basic;
            if (NestedHandler.isNested)
            {
                // count numbers the operands of the open nested shape: 1 for the first and 2 for
                // the second.
                count++;
                if (count == 1)
                {
                    // find the first child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(6).gameObject;
                    basic.SetActive(true);

                }
                else
                {
                    // find the second child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(7).gameObject;
                    basic.SetActive(true);

                }
                shapesAndops.Add(basic);
            }
            else
            {
                // Outside a nested shape the operand takes the current creationPosX. That is 69 at
                // the start, or the value the preceding operator already advanced by 140.
                basic = Instantiate(basicCircle, new Vector3(creationPosX, 181, 0), Quaternion.identity);
                shapesAndops.Add(basic);
                smallshape = true;
            }
            // Once the second operand is placed, this closes the nested shape, resets count for
            // the next one and marks that an operator is expected. Outside a nested shape count is
            // 0, so this block is skipped.
            if (count == 2)
            {
                wasNested = true;
                NestedHandler.isNested = false;
                count = 0;
                smallshape = true;
                // deaactivate number
                numButton.interactable = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose an operation first";
        }
    }
    /// <summary>
    /// Same as onBasicCircleBtn, with the rectangle prefab and child slots 2 and 3.
    /// </summary>
    public void onBasicRectangleBtn()
    {
        error.enabled = false;
        if (!smallshape | (NestedHandler.isNested & count <= 2))
        {
            GameObject basic;
            if (NestedHandler.isNested)
            {
                count++;
                if (count == 1)
                {
                    // find the first child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(2).gameObject;
                    basic.SetActive(true);
                }
                else
                {
                    // find the second child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(3).gameObject;
                    basic.SetActive(true);

                }
                shapesAndops.Add(basic);
            }
            else
            {
                basic = Instantiate(basicRectangle, new Vector3(creationPosX, 181, 0), Quaternion.identity);
                shapesAndops.Add(basic);
                smallshape = true;
            }

            if (count == 2)
            {
                wasNested = true;
                NestedHandler.isNested = false;
                count = 0;
                smallshape = true;
                // deaactivate number
                numButton.interactable = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose an operation first";
        }
    }
    /// <summary>
    /// Same as onBasicCircleBtn, with the rhombus prefab and child slots 4 and 5.
    /// </summary>
    public void onBasicRhombusBtn()
    {
        error.enabled = false;
        if (!smallshape | (NestedHandler.isNested & count <= 2))
        {
            GameObject basic;
            if (NestedHandler.isNested)
            {
                count++;
                if (count == 1)
                {
                    // find the first child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(4).gameObject;
                    basic.SetActive(true);

                }
                else
                {
                    // find the second child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(5).gameObject;
                    basic.SetActive(true);

                }
                shapesAndops.Add(basic);
            }
            else
            {
                basic = Instantiate(basicRhombus, new Vector3(creationPosX, 181, 0), Quaternion.identity);
                shapesAndops.Add(basic);
                smallshape = true;
            }

            if (count == 2)
            {
                wasNested = true;
                NestedHandler.isNested = false;
                count = 0;
                smallshape = true;
                // deaactivate number
                numButton.interactable = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose an operation first";
        }
    }
    /// <summary>
    /// Same as onBasicCircleBtn, with the triangle prefab and child slots 0 and 1.
    /// </summary>
    public void onBasicTriangleBtn()
    {
        error.enabled = false;
        if (!smallshape | (NestedHandler.isNested & count<=2))
        {
            GameObject basic;
            if (NestedHandler.isNested)
            {
                count++;
                if (count == 1)
                {
                    // find the first child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(0).gameObject;
                    basic.SetActive(true);

                }
                else
                {
                    // find the second child of the parent nested shape
                    basic = NestedHandler.parent.transform.GetChild(1).gameObject;
                    basic.SetActive(true);

                }
                shapesAndops.Add(basic);
            }
            else
            {
                basic = Instantiate(basicTriangle, new Vector3(creationPosX, 181, 0), Quaternion.identity);
                shapesAndops.Add(basic);
                smallshape = true;
            }


            if (count == 2)
            {
                wasNested = true;
                NestedHandler.isNested = false;
                count = 0;
                smallshape = true;
                // deaactivate number
                numButton.interactable = false;
            }

        }
        else
        {
            error.enabled = true;
            error.text = "Please choose an operation first";
        }
    }
    /// <summary>
    /// Fills a slot of the open nested shape with a number operand, child 8 first and then child 9.
    /// Nothing is created outside a nested shape. The button is switched off on every press, so
    /// after a first number operand it stays off unless delete turns it on again.
    /// </summary>
    public void numberBtnHandler()
    {
        error.enabled = false;
        // deaactivate number
        numButton.interactable = false;
        if (!smallshape | (NestedHandler.isNested & count <= 2))
        {
            if (NestedHandler.isNested)
            {
                count++;
                GameObject basicNum;
                if (count == 1)
                {
                    // find the first child of the parent nested shape
                    basicNum = NestedHandler.parent.transform.GetChild(8).gameObject;
                    basicNum.SetActive(true);

                }
                else
                {
                    // find the second child of the parent nested shape
                    basicNum = NestedHandler.parent.transform.GetChild(9).gameObject;
                    basicNum.SetActive(true);

                }
                shapesAndops.Add(basicNum);
            }
            // Closes the nested shape as the shape buttons do. The button was already switched off
            // at the top.
            if (count == 2)
            {
                wasNested = true;
                NestedHandler.isNested = false;
                count = 0;
                smallshape = true;

            }

        }
        else
        {
            error.enabled = true;
            error.text = "Please choose an operation first";
        }
    }   
    /// <summary>
    /// Undoes the last placement, choosing by the tail of the list. A complete nested shape with
    /// both operands is removed as a unit of three entries. A nested shape with no operand yet is
    /// removed and closes nesting. One operand of an open nested shape is hidden back into its
    /// slot. Anything else is destroyed. Only removing an operator moves creationPosX back, since
    /// only operators advanced it.
    /// </summary>
    public void delete()
    {
        
        if (shapesAndops.Count > 0){
            if (shapesAndops.Count >= 3){
                // For example, with [rect, +, nestedAdd, circle, number] the last entry is an
                // operand and index Count-3 is the nested parent, so all three entries go.
                if ((shapesAndops[shapesAndops.Count-1].tag.Equals("basicShape") || (shapesAndops[shapesAndops.Count-1].tag.Equals("basicShapeNumber"))) && shapesAndops[shapesAndops.Count-3].tag.Contains("Nested"))
                {
                    GameObject lastobj = shapesAndops[shapesAndops.Count - 1];
                    Destroy(lastobj); shapesAndops.Remove(lastobj);
                    lastobj = shapesAndops[shapesAndops.Count - 1];
                    Destroy(lastobj); shapesAndops.Remove(lastobj);
                    lastobj = shapesAndops[shapesAndops.Count - 1];
                    Destroy(lastobj); shapesAndops.Remove(lastobj);
                    // A complete nested shape counted as one operand, so smallshape flips from
                    // true to false and an operand is expected again. creationPosX stays as it is
                    // because placing the nested shape did not move it.
                    smallshape = !smallshape;
                    return;
                }

            } 
            // This is a nested shape without operands. smallshape was false while it was open and
            // stays false.
            if (shapesAndops[shapesAndops.Count - 1].tag.Contains("Nested")){
                GameObject lastobj = shapesAndops[shapesAndops.Count - 1];
                Destroy(lastobj); shapesAndops.Remove(lastobj);
                NestedHandler.isNested = false;
                count = 0;
                // deaactivate number
                numButton.interactable = false;
                 return;
            }
            // The operand of a nested shape that still waits for its second one frees its slot: the
            // slot stays hidden in the parent for the next operand, and the number button is
            // offered again as it was when the nested shape was created.
            if (NestedHandler.isNested){
                GameObject lastobj = shapesAndops[shapesAndops.Count - 1];
                lastobj.SetActive(false); shapesAndops.Remove(lastobj);
                count--;
                numButton.interactable = true;
                return;
            }
            GameObject lastObj = shapesAndops[shapesAndops.Count-1];
                Destroy(lastObj); shapesAndops.Remove(lastObj);
                // Removing an operand makes an operand expected again, and removing an operator
                // makes an operator expected, so flipping the flag restores the previous state.
                smallshape = !smallshape;
                // Both basicShape and basicShapeNumber contain "basicShape", so only operators
                // reach this step. Subtracting 140 undoes the advance made when the operator was
                // placed, for example from 209 back to 69.
                if (!lastObj.tag.Contains("basicShape")){
                    creationPosX-=140;
                } 
        }


    }

    // operation
    public void onCircleOpBtn()
    {
        error.enabled = false;
        // Operators need an operand before them. An open nested shape leaves smallshape false, so
        // an operator is refused then as well.
        if (smallshape)
        {
            if (!NestedHandler.isNested)
            {
                // The operator sits 70 to the right of the operand before it, then creationPosX
                // moves 140 so the next operand follows. For example, an operand at 69 gives an
                // operator at 139 and the next operand at 209.
                GameObject op = Instantiate(circleOp, new Vector3(creationPosX + 70, 173, 0), Quaternion.identity);
                creationPosX += 140;
                shapesAndops.Add(op);
                smallshape = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose a Basic shape or Nested shape first";
        }
    }
    /// <summary>
    /// Same as onCircleOpBtn, with the rectangle operator prefab.
    /// </summary>
    public void onRectangleOpBtn()
    {
        error.enabled = false;
        if (smallshape)
        {
            if (!NestedHandler.isNested)
            {
                GameObject op = Instantiate(rectangleOp, new Vector3(creationPosX + 70, 173, 0), Quaternion.identity);
                creationPosX += 140;
                shapesAndops.Add(op);
                smallshape = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose a Basic shape or Nested shape first";
        }
    }
    /// <summary>
    /// Same as onCircleOpBtn, with the rhombus operator prefab.
    /// </summary>
    public void onRhombusOpBtn()
    {
        error.enabled = false;
        if (smallshape)
        {
            if (!NestedHandler.isNested)
            {
                GameObject op = Instantiate(rhombusOp, new Vector3(creationPosX + 70, 173, 0), Quaternion.identity);
                creationPosX += 140;
                shapesAndops.Add(op);
                smallshape = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose a Basic shape or Nested shape first";
        }
    }
    /// <summary>
    /// Same as onCircleOpBtn, with the triangle operator prefab.
    /// </summary>
    public void onTriangleOpBtn()
    {
        error.enabled = false;
        if (smallshape)
        {
            if (!NestedHandler.isNested)
            {
                GameObject op = Instantiate(triangleOp, new Vector3(creationPosX + 70, 173, 0), Quaternion.identity);
                creationPosX += 140;
                shapesAndops.Add(op);
                smallshape = false;
            }
        }
        else
        {
            error.enabled = true;
            error.text = "Please choose a Basic shape or Nested shape first";
        }
    }
    // camera move to left
    public void left()
    {
        //make sure the camera on the first or not
        if (cam.transform.position.x<=313)
        {
            // At or left of the first view the camera is pinned to 313 instead of moving further.
            cam.transform.position = new Vector3(313, cam.transform.position.y, cam.transform.position.z);
        }
        else
        {
            // Right steps also move 400 from 313, so this returns to the previous view, for
            // example from 713 to 313.
            cam.transform.position = new Vector3(cam.transform.position.x - 400, cam.transform.position.y, cam.transform.position.z);
        }
    }
    // camera move to right
    public void right()
    {
        // only move the camera right when the last item lies beyond the current view
        if (shapesAndops.Count > 0 && shapesAndops[shapesAndops.Count - 1].transform.position.x >= cam.transform.position.x + 400)
        {
            // For example, with the camera at 313 the last object must be at x 713 or more before
            // the camera moves.
            cam.transform.position = new Vector3(cam.transform.position.x + 400, cam.transform.position.y, cam.transform.position.z);

        }
    }



    // Update is called once per frame
    void Update()
    {
        // The arrow keys repeat the logic of left() and right(), so the keyboard and the on-screen
        // buttons pan the camera alike.
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            //make sure the camera on the first or not
            if (cam.transform.position.x <= 313)
            {
                cam.transform.position = new Vector3(313, cam.transform.position.y, cam.transform.position.z);
            }
            else
            {
                cam.transform.position = new Vector3(cam.transform.position.x - 400, cam.transform.position.y, cam.transform.position.z);
            }
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // only move the camera right when the last item lies beyond the current view
            if (shapesAndops.Count > 0 && shapesAndops[shapesAndops.Count - 1].transform.position.x >= cam.transform.position.x + 400)
            {
                cam.transform.position = new Vector3(cam.transform.position.x + 400, cam.transform.position.y, cam.transform.position.z);

            }
        }
    }



    // evaluate nested shapes
    public static float EvaluateNested(GameObject mainNestedShape, GameObject basic1, GameObject basic2)
    {
        // Computes the value of one nested shape. Each operand is read through BasicShape, or
        // through BasicShapeNumber for any other tag, and the two values are combined by the
        // parent's tag. Any unmatched tag is treated as multiplication. For example, addNested
        // with operands 3 and 4 gives 7. Float division by zero gives infinity or NaN rather than
        // an exception.
        float result = 0;
        float basicNum1;
        // get the value of basic obj 1
        if (basic1.tag == "basicShape")
        {
            basicNum1 = basic1.GetComponent<BasicShape>().getResult();
        }
        else
        {
            basicNum1 = basic1.GetComponent<BasicShapeNumber>().getResult();
        }

        // get the value of basic obj 2
        float basicNum2;
        if (basic2.tag == "basicShape")
        {
            basicNum2 = basic2.GetComponent<BasicShape>().getResult();
        }
        else
        {

            basicNum2 = basic2.GetComponent<BasicShapeNumber>().getResult();
        }

        if (mainNestedShape.tag == "addNested")
        {
            result = basicNum1 + basicNum2;

        }
        else if (mainNestedShape.tag == "subNested")
        {
            result = basicNum1 - basicNum2;
        }
        else if (mainNestedShape.tag == "divNested")
        {
            result = basicNum1 / basicNum2;
        }
        else // if it is a multiplication nested shape
        {
            result = basicNum1 * basicNum2;

        }


        return result;
    }
    

    /// <summary>
    /// Reads a comma-separated string from left to right. Each numeric token is added to the
    /// running total. A non-numeric token followed by a non-empty token applies itself as an
    /// operator to that next token, which is then skipped. For example, "2,*,3,+,1" gives 2, then
    /// 6, then 7, with no precedence. If the token after an operator is not a number, the parse
    /// inside the catch throws out of the method.
    /// </summary>
    public static float Evaluate(string s)
    {
        float num = 0;
        string[] list = s.Split(',');
        for (int i = 0; i < list.Length; i++)
        {
            try
            {
                // add all numbers (that separated by comma) 
                num += float.Parse(list[i]);


            }
            catch (System.Exception)
            {
                // A trailing operator, or one followed by an empty token, is ignored.
                if (i != (list.Length - 1) && !list[i + 1].Equals(""))
                {
                    if (list[i].Equals("+"))
                    {
                        num += float.Parse(list[i + 1]);
                    }
                    else if (list[i].Equals("-"))
                    {
                        num -= float.Parse(list[i + 1]);
                    }
                    else if (list[i].Equals("*"))
                    {
                        num *= float.Parse(list[i + 1]);
                    }
                    else
                    {
                        // Any other non-numeric token divides, not only "/".
                        num /= float.Parse(list[i + 1]);
                    }
                    i += 1;
                }
            }
        }

        return  num;
    }

    // evaluate total result
    public void evalTotal()
    {
        // Enabling the text with an empty message clears an earlier error and leaves the text
        // ready for a new one.
        error.enabled = true;
        error.text = "";
        // An empty list leaves the result text unchanged.
        if (shapesAndops.Count > 0){
            // make sure that the computation ends with basic shape, and no nested shape still waits
            // for an operand
            if (!(shapesAndops[shapesAndops.Count-1].tag.Equals("basicShape")|shapesAndops[shapesAndops.Count-1].tag.Equals("basicShapeNumber")) | NestedHandler.isNested)
            {
                error.text = "You must end the program with a basic shape";
                return;
            }
            List<string> numberList = new List<string>();

           // Turns the list into alternating tokens for calculateResult. Operands become their
           // numbers as strings and operators become their symbols, and calculateResult later
           // parses the number strings back with float.Parse.
           for (int i=0; i<shapesAndops.Count;i++){
               if (shapesAndops[i].tag == "basicShape")
                {
                    numberList.Add(shapesAndops[i].GetComponent<BasicShape>().getResult().ToString());
                }
                else if (shapesAndops[i].tag == "basicShapeNumber")
                {
                    numberList.Add(shapesAndops[i].GetComponent<BasicShapeNumber>().getResult().ToString());
                }
                else if (shapesAndops[i].tag == "addOp")
                {
                    numberList.Add("+");
                }
                else if (shapesAndops[i].tag == "multOp")
                {
                    numberList.Add("*");
                }
                else if (shapesAndops[i].tag == "divOp")
                {
                    numberList.Add("/");
                }
                else if (shapesAndops[i].tag == "subtOp")
                {
                    numberList.Add("-");
                }
                else // nested shapes
                {          
                    // Any other tag is taken as a nested shape, whose two operand slots follow it
                    // in the list. They are folded into one number and skipped by i += 2. The
                    // check above stops evaluation while a nested shape is still open, so both
                    // slots are present here.
                    numberList.Add(EvaluateNested(shapesAndops[i], shapesAndops[i + 1], shapesAndops[i + 2]).ToString());
                    i+=2;
                }

            }
            // For example, the list [3, *, nestedAdd(1, 1), +, 4] gives the tokens 3, *, 2, +, 4
            // and the text "Result= 10".
            result_text.text = "Result= "+calculateResult(numberList);

            

        }

    }
    public void exit()
    {
        // This has no effect inside the Unity editor and ends a built player.
        Application.Quit();
    }

    /// <summary>
    /// Reduces the token list in place to one number, applying every * and / before any + or -. The
    /// leftmost matching operator is combined with its two neighbours, those three tokens are
    /// replaced by the result, and the scan restarts. A single token is parsed and returned as it
    /// is. evalTotal calls this only with a non-empty list.
    /// </summary>
    private float calculateResult( List<string> numberList)
    {
        if (numberList.Count > 1) // if there are more than one element we should apply the logic
        {
            // when we have *, / in numberList
            while (numberList.Contains("*") || numberList.Contains("/"))
            {
                for (int i = 0; i < numberList.Count; i++)
                {
                    if (numberList[i].Equals("*") | numberList[i].Equals("/"))
                    {
                        float num1 = float.Parse(numberList[i - 1]);
                        float num2 = float.Parse(numberList[i + 1]);
                        float res;
                        if (numberList[i].Equals("*"))
                        {
                            res = num1 * num2;

                        }
                        else
                        {
                            res = num1 / num2;
                        }
                        // The result is first written after the right operand, so removing index
                        // i-1 three times (left operand, operator, right operand) leaves the
                        // result at i-1. For example, in [2,+,3,*,4] the * at index 3 gives 12,
                        // the list grows to [2,+,3,*,4,12] and then becomes [2,+,12].
                        if (i + 2 < numberList.Count)
                        {
                            numberList.Insert(i + 2, res.ToString());

                        }
                        else
                        {
                            numberList.Add(res.ToString());
                        }
                        numberList.RemoveAt(i - 1);
                        numberList.RemoveAt(i - 1);
                        numberList.RemoveAt(i - 1);
                        break;
                    }
                }
            }
            // when we have  + and - in numberList
            while (numberList.Contains("+") || numberList.Contains("-"))
            {
                // After each removal the scan starts again from the left, so the leftmost operator
                // is applied first. The outer while repeats until no + or - is left.
                for (int i = 0; i < numberList.Count; i++)
                {
                    // A negative number such as "-3" is a single token and never equals "-", so it
                    // is not taken for an operator.
                    if (numberList[i].Equals("+") | numberList[i].Equals("-"))
                    {
                        float num1 = float.Parse(numberList[i - 1]);
                        float num2 = float.Parse(numberList[i + 1]);
                        float res;
                        if (numberList[i].Equals("+"))
                        {
                            res = num1 + num2;

                        }
                        else
                        {
                            res = num1 - num2;
                        }
                        if (i + 2 < numberList.Count)
                        {
                            numberList.Insert(i + 2, res.ToString());

                        }
                        else
                        {
                            numberList.Add(res.ToString());
                        }
                        // Continuing the example, this pass turns [2,+,12] into [2,+,12,14] and
                        // then into [14].
                        numberList.RemoveAt(i - 1);
                        numberList.RemoveAt(i - 1);
                        numberList.RemoveAt(i - 1);
                        break;
                    }


                }
            }
        }
        // return the result which is in the first element of the list
        return float.Parse(numberList[0]);
    }

}
