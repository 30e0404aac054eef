// Stand-in for the two NGUI classes that src/ uses. Art is blank: a sprite is just its name.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public int depth;
    public string spriteName;
}

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    /// <summary>A tap on the button sends functionName to the target, with this button's object.</summary>
    void OnClick()
    {
        target.SendMessage(functionName, gameObject);
    }
}
