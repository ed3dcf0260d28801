/*
 * Places an object once at start against a chosen edge of the main orthographic camera, offset by
 * xOffset and yOffset.
 */
using UnityEngine;

public class ScreenRelativePosition : MonoBehaviour 
{
    public enum ScreenEdge
    {
        LEFT,
        RIGHT,
        TOP,
        BOTTOM
    }

    public ScreenEdge screenEdge;
    public float yOffset;
    public float xOffset;

	void Start () 
	{
        Vector3 pos = transform.position;
        Camera cam = Camera.main;

        switch (screenEdge)
        {
            case ScreenEdge.RIGHT:
                // orthographicSize is half the view height and aspect times it is half the width:
                // size 5 and aspect 1.6 put the right edge at x = 8.
                pos.x = (cam.aspect * cam.orthographicSize) + xOffset;
                pos.y = yOffset;
                break;
            case ScreenEdge.TOP:
                pos.y = cam.orthographicSize + yOffset;
                pos.x = xOffset;
                break;
            case ScreenEdge.LEFT:
                pos.x = -(cam.aspect * cam.orthographicSize) + xOffset;
                pos.y = yOffset;
                break;
            case ScreenEdge.BOTTOM:
                pos.y = -(cam.orthographicSize) + yOffset;
                pos.x = xOffset;
                break;
        }
        // z is kept from the original position.
        transform.position = pos;
	}
	
	void Update () 
	{
	
	}
}
