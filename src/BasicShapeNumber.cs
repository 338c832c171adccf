using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A block holding a single number. It takes the place of a basic shape wherever a number is
/// chosen.
/// </summary>
public class BasicShapeNumber : MonoBehaviour
{
    public float result;
    public InputField number1;
    public float getResult()
    {
        // A field that is blank or holds no number yet counts as 0 but, unlike BasicShape, is left
        // as it is on screen.
        if (float.TryParse(number1.text, out _)){

            result = float.Parse(number1.text);

        }
        else
        {
            result = 0;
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
