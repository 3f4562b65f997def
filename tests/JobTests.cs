using UnityEngine;
using Xunit;

public class JobTests
{
    static JobTests() => Example.Main();
    static string Velocity(int index) => $"{Object.scene[index].transform.GetComponent<Rigidbody>().velocity}";

    [Fact] public void PlayerWalks() => Assert.Equal("(0.17, 0.00, 5.00)", Velocity(0));
    [Fact] public void ShootFires() => Assert.Equal("(0.04, 1.93, 0.52)", Velocity(2));
    [Fact] public void KillEndsBulletAndTipsTarget() =>
        Assert.Equal("3 (270.00, 0.00, 0.00)", $"{Object.scene.Count} {Object.scene[1].transform.rotation.eulerAngles}");
}
