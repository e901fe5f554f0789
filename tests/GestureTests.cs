/*
 * Sends touch sequences to the started editor and checks how mask 0's transform responds. A
 * two-finger pinch scales and turns the mask relative to its state when the second finger began,
 * and a one-finger drag moves it only from a touch that began on it.
 */
using System;
using UnityEngine;
using Xunit;

public class GestureTests
{
    /// <summary>
    /// Takes the z turn in degrees from the quaternion as 2 * atan2(z, w).
    /// </summary>
    static double TurnDegrees(Transform mask) => 2 * Math.Atan2(mask.rotation.z, mask.rotation.w) * 180 / Math.PI;

    [Fact]
    public void PinchScalesAndTurnsTheSelectedMaskFromWhereItBegan()
    {
        Host.Start();
        var mask = Host.Editor.mascara[0].transform;
        mask.localScale = new Vector3(2, 2, 2);
        // Widening the finger gap from 200 to 300 pixels scales 2 up to 3. The next move brings
        // the gap back to 200, so the scale returns to 2.
        Host.Run("touch stationary 300 640 began 500 640", "touch stationary 300 640 moved 600 640");
        Assert.Equal(new Vector3(3, 3, 3), mask.localScale);
        Assert.Equal(0, TurnDegrees(mask));

        // The second finger goes from straight right of the first to straight above it.
        Host.Run("touch stationary 300 640 moved 300 840");
        Assert.Equal(new Vector3(2, 2, 2), mask.localScale);
        Assert.Equal(-2.5 * Math.PI / 2, TurnDegrees(mask), 3);

        // Holding the turned position turns the mask no further.
        Host.Run("touch stationary 300 640 moved 300 840", "touch stationary 300 640 ended 300 840", "touch stationary 300 640 moved 300 840");
        Assert.Equal(-2.5 * Math.PI / 2, TurnDegrees(mask), 3);
    }

    [Fact]
    public void DragMovesTheMaskOnlyFromATouchThatBeganOnIt()
    {
        Host.Start();
        var mask = Host.Editor.mascara[0].transform;
        // A touch at 100 100, over the hidden mask 3, must leave mask 0 where it is.
        Host.Editor.mascara[3].transform.position = Camera.main.ScreenToWorldPoint(new Vector3(100, 100, 63));
        Host.Run("touch began 100 100", "touch moved 104 100");
        Assert.Equal(Vector3.zero, mask.position);

        Vector3 At(float x) => Camera.main.ScreenToWorldPoint(new Vector3(x, 640, 63));
        var offset = Vector3.zero - At(402);
        var expected = Vector3.zero;
        Host.Run("touch began 402 640");
        for (int x = 406; x <= 426; x += 4)
        {
            Host.Run($"touch moved {x} 640");
            // Each move eases 90% of the way toward the touch point plus the offset taken when the
            // touch began.
            expected = Vector3.Lerp(expected, At(x) + offset, 0.9f);
        }
        Assert.True(expected.x > 0.9f);
        Assert.Equal(expected.x, mask.position.x, 4);

        // A move after the touch has ended leaves the mask in place.
        Host.Run("touch ended 426 640", "touch moved 440 640");
        Assert.Equal(expected.x, mask.position.x, 4);
    }
}
