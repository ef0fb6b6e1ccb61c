/*
 * Drives ShakeTransform through the stub's SendMessage, stepping frames of 0.1 seconds. Play
 * starts a 0.5-second shake, keeps the first shaken position, then updates until the component
 * disables itself; each test then checks which transform moved and where it came to rest.
 */
using UnityEngine;
using Xunit;

public class ShakeTransformTests
{
    private static Vector3 Play(ShakeTransform shake, Transform shaken)
    {
        Time.deltaTime = 0.1f;
        shake.StartShaking(0.5f);
        shake.SendMessage("Update");
        var firstFrame = shaken.localPosition;
        // The 20-frame cap keeps a shake that never stops from hanging the test.
        for (int frame = 0; shake.enabled && frame < 20; frame++)
        {
            shake.SendMessage("Update");
        }
        return firstFrame;
    }

    [Fact]
    public void ShakesOwnTransformThenRestsAndRecordsNewRest()
    {
        var shake = new ShakeTransform();
        shake.SendMessage("Awake");
        shake.enabled = true;
        Assert.InRange(Play(shake, shake.transform).Length(), 1e-6f, shake.shakeMagnitude);
        Assert.Equal(Vector3.Zero, shake.transform.localPosition);
        Assert.False(shake.enabled);
        // Moving the rest while disabled checks that the next shake returns there.
        shake.transform.localPosition = Vector3.One;
        Play(shake, shake.transform);
        Assert.Equal(Vector3.One, shake.transform.localPosition);
    }

    [Fact]
    public void ShakesOverrideTargetAndLeavesOwnTransform()
    {
        var shake = new ShakeTransform { overrideTarget = new Transform { localPosition = Vector3.One } };
        shake.SendMessage("Awake");
        shake.enabled = true;
        Assert.NotEqual(Vector3.One, Play(shake, shake.overrideTarget));
        Assert.Equal(Vector3.One, shake.overrideTarget.localPosition);
        Assert.Equal(Vector3.Zero, shake.transform.localPosition);
    }
}
