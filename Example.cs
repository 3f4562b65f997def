using System.Reflection;
using UnityEngine;

static class Example
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static void Main()
    {
        var bullet = new GameObject("Bullet", typeof(Rigidbody), typeof(Kill));
        var player = new GameObject("Player", typeof(Rigidbody), typeof(Camera), typeof(PlayerMovement), typeof(Shoot));
        var target = new GameObject("Target", typeof(Collider)) { tag = "Target" };
        var movement = player.transform.GetComponent<PlayerMovement>();
        movement.sensX = movement.sensY = 100;
        var shoot = movement.GetComponent<Shoot>();
        typeof(Shoot).GetField("bullet", Private).SetValue(shoot, bullet.transform);
        typeof(Shoot).GetField("bulletSpawnPoint", Private).SetValue(shoot, player.transform);
        Object.scene.AddRange([player, target]);
        Object.scene.ForEach(live => Send(live, "Start"));
        Input.axes["Vertical"] = Input.axes["Mouse X"] = 1;
        Input.axes["Mouse Y"] = 40;
        for (int frame = 0; frame < 2; frame++)
        {
            Input.pressed = KeyCode.Mouse0;
            foreach (var live in Object.scene.ToArray())
                Send(live, "Update");
            Input.pressed = null;
        }
        Send(Object.scene[2], "OnCollisionEnter", new Collision { collider = target.transform.GetComponent<Collider>() });
        Debug.Log($"Velocities: player {movement.GetComponent<Rigidbody>().velocity}, second bullet {Object.scene[^1].transform.GetComponent<Rigidbody>().velocity}; Target rotation {target.transform.rotation.eulerAngles}");
    }

    static void Send(GameObject live, string message, params object[] arguments)
    {
        foreach (var component in live.components)
            component.GetType().GetMethod(message, Private)?.Invoke(component, arguments);
    }
}
