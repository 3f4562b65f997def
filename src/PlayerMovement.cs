/*
 * Each frame, sets the Rigidbody's horizontal velocity from the keyboard axes along the camera's
 * flattened forward and right directions, then applies mouse look. Start locks the cursor, and
 * Update fetches the Rigidbody and the child Camera again every frame before using them.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    private Rigidbody rb;
    public Vector2 turn;
    [SerializeField] private Transform cam;

    public float speed = 5f;
    public float xRotation;
    public float yRotation;
    public float sensX;
    public float sensY;

    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    void Update()
    {
        rb = GetComponent<Rigidbody>();
        cam = GetComponentInChildren<Camera>().transform;
        // Vertical velocity is kept so that gravity is not overwritten by the horizontal input.
        float yVelocity = rb.velocity.y;

        float h = Input.GetAxis("Horizontal");
        float v = Input.GetAxis("Vertical");
        Vector3 camF = cam.forward;
        Vector3 camR = cam.right;
        // Zeroing y keeps camera pitch from tilting movement up or down, and camF is normalized
        // afterwards because flattening shortens it.
        camF.y = 0f;
        camR.y = 0f;
        Vector3 f = v * camF.normalized;
        Vector3 r = h * camR;
        Vector3 fr = f + r;

        rb.velocity = new Vector3(fr.x * speed, yVelocity, fr.z * speed);

        Rotation();
    }

    void Rotation()
    {
        float MouseX = Input.GetAxisRaw("Mouse X") * Time.deltaTime * sensX;
        float MouseY = Input.GetAxisRaw("Mouse Y") * Time.deltaTime * sensY;

        yRotation += MouseX;
        xRotation -= MouseY;

        // Limiting pitch to 75 degrees either way stops the camera from flipping over the
        // vertical.
        xRotation = Mathf.Clamp(xRotation, -75f, 75f);

        // The body takes yaw alone; the camera takes pitch and yaw.
        transform.rotation = Quaternion.Euler(0, yRotation, 0);
        cam.rotation = Quaternion.Euler(xRotation, yRotation, 0);
    }
}
