/*
 * On each left mouse press, spawns a copy of the bullet at the spawn point's position and rotation
 * and launches it along that point's forward axis at bulletSpeed.
 */
using UnityEngine;

public class Shoot : MonoBehaviour
{
    [SerializeField] private Transform bullet;
    [SerializeField] private Transform bulletSpawnPoint;
    public float bulletSpeed = 2f;

    void Update()
    {
        Shooting();
    }

    void Shooting()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            Transform newBullet = Instantiate(bullet, bulletSpawnPoint.position, bulletSpawnPoint.rotation);

            // The bullet prefab must have a Rigidbody, or this line fails.
            newBullet.GetComponent<Rigidbody>().velocity = bulletSpawnPoint.forward * bulletSpeed;
        }
    }
}
