/*
 * Runs the example once in the static constructor and checks the states of the player, the target
 * and the spawned object; every test reads that same shared scene.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    static JobTests() => Example.Main();
    /// <summary>
    /// A missing Rigidbody prints as an empty velocity, as the target's expected string shows.
    /// </summary>
    static string State(int index) => $"{Object.scene[index].transform.rotation.eulerAngles} {Object.scene[index].transform.GetComponent<Rigidbody>()?.velocity}";

    [Fact] public void PlayerWalksAndTurnsUpright() => Assert.Equal("(0.00, 4.00, 0.00) (0.17, 0.00, 5.00)", State(0));
    [Fact] public void ShootFires() => Assert.Equal("(-75.00, 4.00, 0.00) (0.04, 1.93, 0.52)", State(2));
    [Fact] public void KillEndsBulletAndTipsTarget() => Assert.Equal("3 (270.00, 0.00, 0.00) ", $"{Object.scene.Count} {State(1)}");
}
