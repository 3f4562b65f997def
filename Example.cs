/*
 * Builds a small scene by hand and drives it the way the engine would. It creates the objects,
 * sets private fields of Shoot by reflection, sends Start to each object in the scene, runs two
 * Update passes with scripted input, then sends one collision message. Finally it logs each
 * object's rotation and velocity.
 */
using System.Reflection;
using UnityEngine;

static class Example
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static void Main()
    {
        // The bullet is never added to the scene, so it gets no messages and serves only as the
        // template handed to Shoot.
        var bullet = new GameObject("Bullet", typeof(Rigidbody), typeof(Kill));
        var player = new GameObject("Player", typeof(Rigidbody), typeof(PlayerMovement), typeof(Shoot)) { children = [new("Camera", typeof(Camera))] };
        var target = new GameObject("Target", typeof(Collider)) { tag = "Target" };
        var movement = player.transform.GetComponent<PlayerMovement>();
        movement.sensX = movement.sensY = 100;
        var shoot = movement.GetComponent<Shoot>();
        // These fields are private, so they are set through reflection; a wrong field name gives
        // null here and makes SetValue throw.
        typeof(Shoot).GetField("bullet", Private).SetValue(shoot, bullet.transform);
        typeof(Shoot).GetField("bulletSpawnPoint", Private).SetValue(shoot, player.children[0].transform);
        Object.scene.AddRange([player, target]);
        Object.scene.ForEach(live => Send(live, "Start"));
        Input.axes = new() { ["Vertical"] = 1, ["Mouse X"] = 1, ["Mouse Y"] = 40 };
        Input.pressed = KeyCode.Mouse0;
        for (int frame = 0; frame < 2; frame++)
            foreach (var live in Object.scene.ToArray())
                Send(live, "Update");
        // Index 2 is the first object added to the scene after the player and the target.
        Send(Object.scene[2], "OnCollisionEnter", new Collision { collider = target.transform.GetComponent<Collider>() });
        Object.scene.ForEach(live => Debug.Log($"{live.name}: rotation {live.transform.rotation.eulerAngles}, velocity {live.transform.GetComponent<Rigidbody>()?.velocity}"));
    }

    /// <summary>
    /// Only non-public instance methods are found; components without a matching method are
    /// skipped, and wrong arguments make Invoke throw.
    /// </summary>
    static void Send(GameObject live, string message, params object[] arguments)
    {
        foreach (var component in live.components)
            component.GetType().GetMethod(message, Private)?.Invoke(component, arguments);
    }
}
