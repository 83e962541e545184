/*
 * Pans the attached object opposite to the mouse while the left button is held, and zooms the main
 * camera's orthographic size with the scroll wheel, clamped between 1 and 60.
 */
using UnityEngine;

public class MouseMove : MonoBehaviour
{
    public float zoomSpeed = 8f;
    private Vector3 lastMousePosition;
    float scroll;

    void Start()
    {

    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Starting from the press position keeps the first drag frame from jumping.
            lastMousePosition = Input.mousePosition;
        }
        if (Input.GetMouseButton(0))
        {
            Vector3 mouseDelta = Input.mousePosition - lastMousePosition;

            transform.Translate(-mouseDelta.x * Time.deltaTime * 4f, -mouseDelta.y * Time.deltaTime * 4f, 0);

            lastMousePosition = Input.mousePosition;
        }
        scroll = Input.GetAxis("Mouse ScrollWheel");
        Camera.main.orthographicSize = Mathf.Clamp(Camera.main.orthographicSize - scroll * zoomSpeed, 1, 60);

    }
}
