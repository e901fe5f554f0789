/*
 * Sets the screen size, registers a builder for level 0 and one for level 1 with the player loop,
 * then loads level 0. Each builder creates its level's GameObjects whenever the loop loads that
 * level.
 */
using UnityEngine;

// The host's part of the engine: the two scenes Unity would load, built in code.
public static class Scenes
{
    public static void Start(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        // Both builders are registered before Load, because Load looks up its builder by level
        // number.
        PlayerLoop.Register(0, Intro);
        PlayerLoop.Register(1, Editor);
        PlayerLoop.Load(0);
    }

    static void Intro()
    {
        new GameObject("intro").AddComponent<intro>().animacion = new AnimationClip { name = "intro", length = 3 };
    }

    static void Editor()
    {
        var camera = new GameObject("CAMERA_mascara");
        camera.transform.position = new Vector3(0, 0, -63);
        camera.AddComponent<Camera>();
        camera.AddComponent<AdMob>();
        var plane = new GameObject("Plane");
        plane.AddComponent<Renderer>();
        var reciver1 = new GameObject("Reciver1");
        reciver1.AddComponent<GalleryCamera>();
        var reciver2 = new GameObject("Reciver2");
        reciver2.AddComponent<Share>();
        var playService = new GameObject("PlayService");
        playService.AddComponent<JSUseExample>();
        playService.AddComponent<PlayService>();

        var editor = new GameObject("mascaras").AddComponent<mascaras>();
        // Every public field of mascaras whose type is a Texture gets a 128 x 128 texture named
        // after that field, so the show command lists these textures by name.
        foreach (var field in typeof(mascaras).GetFields())
            if (typeof(Texture).IsAssignableFrom(field.FieldType))
                field.SetValue(editor, new Texture2D(128, 128) { name = field.Name });
        editor.colorPicker = new Texture2D(346, 346) { name = "colorPicker" };
        editor.plano = plane;
        editor.Reciver1 = reciver1;
        editor.Reciver2 = reciver2;
    }
}
