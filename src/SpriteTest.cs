using UnityEngine;

/// <summary>
/// Sets the sprite name on this object's own UISprite.
/// </summary>
public class SpriteTest : MonoBehaviour {    
	// Use this for initialization
	void Start () {
	
	}
    
	
	// Update is called once per frame
	void Update () {
	
	}
    void test1()
    {        
        UISprite sprite = GetComponent<UISprite>();
        sprite.spriteName = "bus";
    }
}
