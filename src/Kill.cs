/*
 * Destroys the object it is attached to on its first collision and logs the name of what it hit.
 * If that object is tagged Target, it is also tipped to 270 degrees on x and shifted 0.4 units
 * back along world z.
 */
using UnityEngine;

public class Kill : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        if (collision != null)
        {
            // Destroy only takes effect after this frame's update, so the Target handling below
            // still runs.
            Destroy(this.gameObject);
            Debug.Log(collision.collider.gameObject.name);
        }

        if (collision != null && collision.collider.CompareTag("Target"))
        {
            collision.collider.gameObject.transform.rotation = Quaternion.Euler(270f, 0f, 0f);
            collision.collider.gameObject.transform.position =
                collision.collider.gameObject.transform.position - new Vector3(0, 0, 0.4f);
            Destroy(this.gameObject);
        }
    }
}
