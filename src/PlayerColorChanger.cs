/*
 * When the widget is clicked, sets a shared material's color to the pixel of the UITexture's image
 * under the mouse.
 */
using UnityEngine;

public class PlayerColorChanger : MonoBehaviour {

    public int paramX;
    public int paramY;
    public UITexture uiTexture;
    Texture2D colorPicker;
    public Material itemColor;
    int imageWidth;
    int imageHeight;
    Material matCar;
    MeshRenderer meshCar;
    public GameObject car;
    // Use this for initialization
    void Start() {
        imageWidth = uiTexture.width;
        imageHeight = uiTexture.height;
        colorPicker = (Texture2D)uiTexture.mainTexture;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClick() 
    {
        Vector3 point = Input.mousePosition;
        int xvalue = (int)point.x;
        int yvalue = (int)point.y;
        // Screen coordinates become texel coordinates after adding paramX and paramY: a click at
        // (200,150) with offsets -100 and -50 reads pixel (100,100).
        Color itemtColors = colorPicker.GetPixel(xvalue+paramX, yvalue+paramY);

        itemColor.color = itemtColors;
        print("Plane Color: " + itemColor.color);

    }
}
