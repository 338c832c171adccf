using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One block holding two input fields and an operation name, which are combined into one value.
/// </summary>
public class BasicShape : MonoBehaviour
{
    public float result;
    public string operation;
    public InputField number1;
    public InputField number2;
    /// <summary>
    /// A field that is blank or holds no number yet, such as only a sign or a decimal point, is
    /// written back as "0", so the user sees the zero that was used.
    /// </summary>
    public float getResult()
    {
        if (!float.TryParse(number1.text, out _)){
            number1.text = "0";
        }
        if (!float.TryParse(number2.text, out _)){
            number2.text = "0";
        }
        // Any operation name other than the three checked here falls through to subtraction.
        if (operation.Equals("Addition"))
        {
            result = float.Parse(number1.text) + float.Parse(number2.text);
        }
        else if (operation.Equals("Multiplication"))
        {
            result = float.Parse(number1.text)*float.Parse(number2.text);
        }
        else if (operation.Equals("Division"))
        {
            // A divisor of 0 gives infinity or NaN, not an exception, because these are floats.
            result = float.Parse(number1.text) / float.Parse(number2.text);
        }
        else
        {
            result = float.Parse(number1.text) - float.Parse(number2.text);
        }
        return result;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
