/*
 * Drives the mask editor with taps and waits through Host.Run on the default 800 by 1280 screen,
 * then checks the editor component, the mask parts and the GUI listing that the "show" command
 * returns. Each test calls Host.Start first, so it begins with mask 0 as the only mask shown. The
 * taps must come in the order given, because later ones depend on the style, row and panel that
 * earlier ones leave behind.
 */
using UnityEngine;
using Xunit;

public class EditorTests
{
    [Fact]
    public void StyleArrowsSwapTheStyleAndCarryTheMaskOver()
    {
        // Mask 0 is moved, scaled and turned, and its part 1 is coloured red, before the switch,
        // so that each change can be seen carried over.
        Host.Start();
        var venetian = Host.Editor.mascara[0].transform;
        venetian.position = new Vector3(1, 2, 0);
        venetian.localScale = new Vector3(2, 2, 2);
        venetian.Rotate(0, 0, 30);
        Host.Part(0, 1).renderer.material.color = Color.red;

        // After the second tap the label reads Mexican, and mask 4 takes over mask 0's transform
        // and part colour while all three slider positions reset to zero.
        Host.Run("tap 442 1054", "tap 658 730");
        Assert.Contains("label \"Mexican\"", Host.Run("show"));
        Assert.False(Host.Part(0, 0).renderer.enabled);
        Assert.True(Host.Part(4, 0).renderer.enabled);
        var mexican = Host.Editor.mascara[4].transform;
        Assert.Equal((venetian.position, venetian.localScale, venetian.rotation), (mexican.position, mexican.localScale, mexican.rotation));
        Assert.Equal(Color.red, Host.Part(4, 1).renderer.material.color);
        Assert.Equal((0, 0, 0), (Host.Editor.nSliderPos1, Host.Editor.nSliderPos2, Host.Editor.nSliderPos3));

        // The left arrow returns to Venetian and shows mask 0 again.
        Host.Run("tap 226 730");
        Assert.Contains("label \"Venetian\"", Host.Run("show"));
        Assert.True(Host.Part(0, 0).renderer.enabled);
        Assert.False(Host.Part(4, 0).renderer.enabled);
    }

    [Fact]
    public void ModelRowShowsTheTappedModelAndLeavesTheShownOneAlone()
    {
        Host.Start();
        // This tap hides mask 0 and shows mask 2. Tapping the same model again must neither hide
        // it nor reset its position.
        Host.Run("tap 570 924");
        Assert.False(Host.Part(0, 0).renderer.enabled);
        Assert.True(Host.Part(2, 0).renderer.enabled);
        Host.Editor.mascara[2].transform.position = new Vector3(3, 0, 0);
        Host.Run("tap 570 924");
        Assert.True(Host.Part(2, 0).renderer.enabled);
        Assert.Equal(new Vector3(3, 0, 0), Host.Editor.mascara[2].transform.position);

        // In the Mexican style the same row shows mask 5 in place of mask 4, and mask 5 takes the
        // position that mask 2 had.
        Host.Run("tap 658 730", "tap 442 924");
        Assert.True(Host.Part(5, 0).renderer.enabled);
        Assert.False(Host.Part(4, 0).renderer.enabled);
        Assert.Equal(new Vector3(3, 0, 0), Host.Editor.mascara[5].transform.position);
    }

    [Theory]
    [InlineData(false, "tap 314 1184", 1, "MASK TEXTURES/01_02/01_02_03", "MASK TEXTURES/01_02/01_02_03_01")]
    [InlineData(true, "tap 442 1184", 5, "MASK TEXTURES/02_02/02_02_03", "MASK TEXTURES/02_02/02_02_00_02")]
    public void PatternAndAccessoryRowsTextureTheParts(bool mexican, string accessory, int slot, string pattern, string accessoryPath)
    {
        // Slot is 1 for Venetian and 5 for Mexican, and the expected texture folders, 01_02 and
        // 02_02, match those masks' prefab names.
        Host.Start();
        if (mexican)
            Host.Run("tap 658 730");
        Host.Run("tap 442 924", "tap 570 1054", accessory);
        Assert.Equal(pattern, Host.Part(slot, 1).renderer.material.mainTexture.name);
        Assert.Equal(accessoryPath, Host.Part(slot, 2).renderer.material.mainTexture.name);
    }

    [Fact]
    public void RowsScrollToTheirLastItemAndBack()
    {
        Host.Start();
        // Three right-arrow taps scroll row 1 to x 256, where the right arrow is no longer drawn.
        Host.Run("tap 658 1054", "tap 658 1054", "tap 658 1054");
        Assert.Equal(256, Host.Editor.scrollPosition[1].x);
        Assert.DoesNotContain("button der at (637, 990", Host.Run("show"));
        // With the row scrolled, these taps set nSliderPos2 to 0 and then to 2.
        Host.Run("tap 150 1054");
        Assert.Equal(0, Host.Editor.nSliderPos2);
        Host.Run("tap 314 1054");
        Assert.Equal(2, Host.Editor.nSliderPos2);

        Host.Run("tap 226 1054", "tap 226 1054", "tap 226 1054");
        Assert.Equal(0, Host.Editor.scrollPosition[1].x);
        Assert.DoesNotContain("button izq at (205, 990", Host.Run("show"));
    }

    [Fact]
    public void PaletteColoursThePartAndItsSwatchUntilCancel()
    {
        Host.Start();
        var editor = Host.Editor;
        // A colour-picker pixel is set to red so that the palette opened by 736 1050 yields a
        // known colour at the 400 1000 tap.
        editor.colorPicker.SetPixel(130, 346 - 155, Color.red);
        Host.Run("tap 442 1054", "tap 736 1050", "tap 400 1000");
        Assert.Equal(Color.red, Host.Part(0, 1).renderer.material.color);
        Assert.Equal(Color.red, editor.cuadrado2.GetPixel(0, 0));
        Host.Run("tap 260 1054");
        Assert.Equal(1, editor.nSliderPos2);

        // Cancelling closes the palette and puts back black, part 1's starting colour, on both the
        // part and its swatch.
        Host.Run("tap 400 1230");
        Assert.False(editor.ventana);
        Assert.Equal(Color.black, Host.Part(0, 1).renderer.material.color);
        Assert.Equal(Color.black, editor.cuadrado2.GetPixel(0, 0));

        // After a second pick, the tap at 495 1230 closes the palette and keeps the red.
        Host.Run("tap 736 1050", "tap 400 1000", "tap 495 1230");
        Assert.False(editor.ventana);
        Assert.Equal(Color.red, Host.Part(0, 1).renderer.material.color);
        Assert.Equal(Color.red, editor.cuadrado2.GetPixel(0, 0));
    }

    [Fact]
    public void PanelArrowLowersThePanelAndBringsItBack()
    {
        Host.Start();
        // One second into the lowering, posicionYVentanaInf is 640 + 30 * 14 = 1060. Two seconds
        // later the panel window is drawn at y 1200.
        Host.Run("tap 400 684", "wait 1");
        Assert.Equal(640 + 30 * 14, Host.Editor.posicionYVentanaInf);
        Host.Run("wait 2");
        Assert.Contains("window 1 at (0, 1200, 800, 640)", Host.Run("show"));
        Host.Run("tap 400 1244", "wait 3");
        Assert.Equal(640, Host.Editor.posicionYVentanaInf);
    }

    [Fact]
    public void ShareButtonSwapsThePanelToTheShareOptionsAndBack()
    {
        Host.Start();
        // By 1.4 seconds the panel is at y 1186 and already draws the share logo. By 2.9 seconds
        // it has risen back to 640.
        Host.Run("tap 731 173", "wait 1.4");
        string shown = Host.Run("show");
        Assert.Contains("window 1 at (0, 1186, 800, 640)", shown);
        Assert.Contains("texture shareLogo", shown);
        Host.Run("wait 1.5");
        Assert.Equal(640, Host.Editor.posicionYVentanaInf);

        Host.Run("tap 731 173", "wait 3");
        Assert.Equal(640, Host.Editor.posicionYVentanaInf);
        Assert.Contains("label \"Venetian\"", Host.Run("show"));
    }

    [Theory]
    [InlineData("tap 148 1126", "Gallery: save screenshot\nAdMob: analytics save screenshot\n")]
    [InlineData("tap 400 1126", "Share: Facebook\nAdMob: analytics share Facebook\n")]
    [InlineData("tap 652 1126", "Share: screenshot\nAdMob: analytics share screenshot\n")]
    public void ShareActionsHideTheGuiAroundTheCapture(string tap, string capture)
    {
        Host.Start();
        Host.Run("tap 731 173", "wait 3");
        Assert.Equal("AdMob: interstitial\n", Host.Run(tap));
        // Nothing prints for 1.9 seconds after the tap. The next 0.1 seconds prints the capture
        // and its analytics line, and every window stays hidden until 2 seconds after that.
        Assert.Equal("", Host.Run("wait 1.9"));
        Assert.DoesNotContain("window", Host.Run("show"));
        Assert.Equal(capture, Host.Run("wait 0.1"));
        Host.Run("wait 1.9");
        Assert.DoesNotContain("window", Host.Run("show"));
        Host.Run("wait 0.1");
        Assert.Contains("window 1", Host.Run("show"));
    }

    [Fact]
    public void GalleryAndCameraButtonsAskReciver1()
    {
        Host.Start();
        Assert.Equal("Gallery: image from gallery\nAdMob: analytics gallery\n", Host.Run("tap 109 790"));
        Assert.Equal("Gallery: image from camera\nAdMob: analytics photo\n", Host.Run("tap 109 920"));
    }

    [Fact]
    public void TutorialStepsThroughItsImagesAndStartsOverNextTime()
    {
        Host.Start();
        var editor = Host.Editor;
        // While the tutorial is open, the right style arrow advances its step instead of changing
        // the style, so eight taps leave the label at Venetian.
        Host.Run("tap 738 798");
        for (int step = 1; step <= 8; step++)
        {
            Assert.Equal(step, editor.pasosTutorial);
            Host.Run("tap 658 730");
        }
        Assert.Equal("Venetian", editor.stringTipo);
        Host.Run("wait 0.1");
        Assert.False(editor.tutorial);
        Assert.DoesNotContain("modal window 2", Host.Run("show"));

        // Reopening starts again at step 1, so a single tap anywhere gives step 2.
        Host.Run("tap 738 798", "tap 400 400");
        Assert.Equal(2, editor.pasosTutorial);
    }

    [Fact]
    public void ControlsAnswerAtHalfTheirCoordinatesOnAHalfSizeScreen()
    {
        // On a half-size screen the controls answer at half their coordinates, so 658 730 becomes
        // 329 365 and 109 790 becomes 55 395.
        Host.Start(400, 640);
        Host.Run("tap 329 365");
        Assert.Equal("Mexican", Host.Editor.stringTipo);
        Assert.Contains("Gallery: image from gallery", Host.Run("tap 55 395"));
    }
}
