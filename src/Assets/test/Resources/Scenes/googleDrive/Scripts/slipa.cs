/*
 * Writes a console log line for each Unity mouse event on this object's collider: down, up, over,
 * enter and drag.
 */
using UnityEngine;

public class slipa : MonoBehaviour
{
    private void OnMouseDown()
    {
        Debug.Log("On Mouse Down Event!!!!!!!!!");
    }
    private void OnMouseUp()
    {
        Debug.Log("On Mouse Up Event");
    }
    private void OnMouseOver()
    {
        Debug.Log("On Mouse Over Event");
    }
    private void OnMouseEnter()
    {
        Debug.Log("On Mouse Enter Event");
    }
    private void OnMouseDrag()
    {
        Debug.Log("On Mouse Drag Event");
    }

}
