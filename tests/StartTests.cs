/*
 * Checks how the program opens and closes. The intro fades in and gives way to the editor after
 * about three seconds, and the editor starts with mask 0 alone visible. Escape stops the player
 * loop and removes the editor camera, and the play service hears of connect and disconnect events.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void IntroFadesInAndOpensTheEditorAfterItsClip()
    {
        Scenes.Start(800, 1280);
        string log = Host.Run("wait 2.9");
        // The first printed values rise by 0.004 per step.
        Assert.StartsWith("0.004\n0.008\n", log);
        Assert.NotNull(GameObject.Find("intro"));
        Assert.Null(GameObject.Find("mascaras"));

        // Between 2.9 and 3.1 seconds the intro object is replaced by the editor.
        Host.Run("wait 0.2");
        Assert.Null(GameObject.Find("intro"));
        Assert.NotNull(GameObject.Find("mascaras"));
    }

    [Fact]
    public void EditorStartShowsOnlyMaskZeroInItsColours()
    {
        string log = Host.Start();
        var editor = Host.Editor;
        Assert.Equal(new[] { "01_01", "01_02", "01_03", "01_04", "02_01", "02_02", "02_03", "02_04" }.Select(n => n + "(Clone)"), editor.mascara.Select(m => m.name));
        // Mask 0's three parts start white, black and red and all shown, while masks 1 to 7 start
        // hidden with their colliders off.
        Assert.Equal(new[] { Color.white, Color.black, Color.red }, Enumerable.Range(0, 3).Select(p => Host.Part(0, p).renderer.material.color));
        Assert.All(Enumerable.Range(0, 3), p => Assert.True(Host.Part(0, p).renderer.enabled));
        Assert.True(Host.Part(0, 0).collider.enabled);
        for (int mask = 1; mask < 8; mask++)
        {
            Assert.All(Enumerable.Range(0, 3), p => Assert.False(Host.Part(mask, p).renderer.enabled));
            Assert.False(Host.Part(mask, 0).collider.enabled);
        }
        Assert.Equal("texturaPlano", GameObject.Find("Plane").renderer.material.mainTexture.name);
        Assert.Contains("AdMob: banner", log);
    }

    [Fact]
    public void EscapeQuitsAndTheEditorTakesThePlaneWithIt()
    {
        Host.Start();
        // Destroying the editor object removes the Plane as well.
        Object.Destroy(GameObject.Find("mascaras"));
        Assert.Null(GameObject.Find("Plane"));

        Host.Start();
        Host.Run("key Escape");
        Assert.False(PlayerLoop.running);
        Assert.Null(GameObject.Find("CAMERA_mascara"));
    }

    [Fact]
    public void ConnectTellsThePlayServiceAndTheEndOfTheSceneDisconnects()
    {
        Host.Start();
        // A tap away from the connect button prints nothing, and the later Escape reports no
        // disconnect.
        Assert.Equal("", Host.Run("tap 300 400", "wait 1"));
        Assert.DoesNotContain("Disconected", Host.Run("key Escape"));

        Host.Start();
        Assert.Equal("Player Connected Event received\n", Host.Run("tap 50 100"));
        Assert.Equal("Player Disconected Event received\n", Host.Run("key Escape"));
    }
}
