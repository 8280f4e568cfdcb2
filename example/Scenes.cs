// Stand-in for Unity's scenes, which are not written: each scene's objects that the scripts look up,
// built in code with the fields that the Inspector would set. Art is left out: sprites are blank
// placeholders that carry only a name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Host.Load calls Build with a scene name; each call makes new objects, so no state survives from
/// one scene to the next.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Host.Launch loads this scene first, so it must be one of Build's cases or Build throws.
    /// </summary>
    public const string First = "ScreenC";

    // Besides the item icons, the opened locks and the cut-scenes: objects that the scripts only show.
    static readonly string[] hiddenAtFirst = { "Banana_Use", "Berry_Use", "DoorOpen", "Deguchi_Key", "Bt_D_L", "Bt_D_R", "Bt_E_L", "Bt_E_C", "Bt_E_R" };

    /// <summary>
    /// Each pair names a game_main GameObject field and the script to put on that object. A name
    /// ending in "Anime" also gets an AudioSource with the clip name + "_se".
    /// </summary>
    static readonly (string name, Type script)[] cutScenes =
    {
        ("DoorAnime", typeof(Door_Anime)), ("SaruAnime", typeof(Saru_Anime_Sc)), ("ToriAnime", typeof(Tori_Anime_Sc)),
        ("KyubanAnime", typeof(Kyuban_Anime_Sc)), ("KakusiAnime", typeof(Kakusi_Anime_Sc)), ("KeyAnime", typeof(Key_Anime_Sc)),
        ("PassDAnime", typeof(PassD_Anime_Sc)), ("PassEAnime", typeof(PassE_Anime_Sc)),
    };

    /// <summary>
    /// Pairs of the same kind for the lock buttons. Each name is also in hiddenAtFirst, so these
    /// objects start inactive.
    /// </summary>
    static readonly (string name, Type script)[] buttonFlashes =
    {
        ("Bt_D_L", typeof(Bt_A_Sc)), ("Bt_E_L", typeof(Bt_A_Sc)), ("Bt_D_R", typeof(Bt_B_Sc)), ("Bt_E_C", typeof(Bt_B_Sc)), ("Bt_E_R", typeof(Bt_C_Sc)),
    };

    public static List<GameObject> Build(string scene)
    {
        var objects = new List<GameObject>();
        // Objects go into the list in call order. Host.Scripts follows that order, so it decides
        // which Start and Update run first and which script answers a Tap when two have the
        // handler.
        GameObject Add(string name, bool active = true)
        {
            var added = new GameObject(name, active);
            objects.Add(added);
            return added;
        }

        switch (scene)
        {
            case "ScreenC":
                Add("ScreenC").AddComponent<ScreenC>();
                break;
            case "Title":
            case "Title_B":
                // Both title scenes get the same objects. ContButton and PrivacyPage start
                // inactive.
                var root = Add("g_root");
                root.AddComponent<AudioSource>().clip = new AudioClip { name = "start" };
                var title = root.AddComponent<g_root>();
                title.ContButton = Add("ContButton", false);
                title.PrivacyPage = Add("PrivacyPage", false);
                Add("AdMob").AddComponent<AdMob>();
                break;
            case "Game_01":
            case "Game_02":
                var main = Add("game_main");
                for (int i = 1; i <= 12; i++)
                {
                    // "00" pads the number, so 1 gives "se01" and 12 gives "se12". The tests look
                    // for these clip names in lines such as "sound se10".
                    main.AddComponent<AudioSource>().clip = new AudioClip { name = "se" + i.ToString("00") };
                }
                var game = main.AddComponent<game_main>();
                var named = new Dictionary<string, GameObject>();
                // Every public GameObject field of game_main gets an object with the same name, so
                // tests can find objects by field name.
                foreach (var field in typeof(game_main).GetFields().Where(f => f.FieldType == typeof(GameObject)))
                {
                    string name = field.Name;
                    // && binds tighter than ||. A name is hidden when it starts with ItemICon_,
                    // when it both starts with Nyuryoku_ and ends with _Open, when it ends with
                    // Anime, or when it is listed in hiddenAtFirst. So Nyuryoku_A starts shown and
                    // Nyuryoku_A_Open starts hidden.
                    bool hidden = name.StartsWith("ItemICon_") || name.StartsWith("Nyuryoku_") && name.EndsWith("_Open")
                        || name.EndsWith("Anime") || hiddenAtFirst.Contains(name);
                    var added = named[name] = Add(name, !hidden);
                    if (name.StartsWith("Dial_") || name == "SeText")
                    {
                        added.AddComponent<Text>();
                    }
                    field.SetValue(game, added);
                }
                // The array lengths come from game_main's own initializers. Elements are named
                // with their index, such as "ButtonDial_B[2]", which is how the tests find them.
                for (int i = 0; i < game.ButtonDial_B.Length; i++)
                {
                    (game.ButtonDial_B[i] = Add("ButtonDial_B[" + i + "]")).AddComponent<Image>();
                }
                for (int i = 0; i < game.PanelDial_F.Length; i++)
                {
                    (game.PanelDial_F[i] = Add("PanelDial_F[" + i + "]")).AddComponent<Image>();
                }
                // Fills the sprite arrays in place, so an image set from them prints a name such
                // as "Dial_B_Pic[7]".
                Blank(game.Dial_B_Pic, "Dial_B_Pic");
                Blank(game.Dial_FA_Pic, "Dial_FA_Pic");
                Blank(game.Dial_FB_Pic, "Dial_FB_Pic");
                Blank(game.Dial_FC_Pic, "Dial_FC_Pic");
                Blank(game.Dial_FD_Pic, "Dial_FD_Pic");
                // This runs only after every named object exists, because it looks up named[name].
                // A name not declared on game_main throws KeyNotFoundException.
                foreach (var (name, script) in cutScenes.Concat(buttonFlashes))
                {
                    if (name.EndsWith("Anime"))
                    {
                        named[name].AddComponent<AudioSource>().clip = new AudioClip { name = name + "_se" };
                    }
                    var added = named[name].AddComponent(script);
                    // MapCv is the map itself; the arrows are the game's own.
                    foreach (var field in script.GetFields().Where(f => f.FieldType == typeof(GameObject)))
                    {
                        // Each GameObject field of the added script gets the game_main object of
                        // the same name, except MapCv, which gets AllMap.
                        field.SetValue(added, named[field.Name == "MapCv" ? "AllMap" : field.Name]);
                    }
                }
                // Added last, so its script comes after all the others in Host.Scripts order.
                Add("AdMobVideo_Sc").AddComponent<AdMobVideo_Sc>().ItemUpWindow = named["ItemUpWindow"];
                break;
            case "Ending":
            case "Ending_B":
                Add("End_TItle").AddComponent<End_TItle>().BgmCt = Add("BgmCt", false);
                break;
            default:
                // By this point Host.Load has already set its scene and printed the header.
                throw new ArgumentException("no scene " + scene);
        }
        return objects;
    }

    /// <summary>
    /// Keeps the array's length and puts a new named sprite in every slot, numbered from 0.
    /// </summary>
    static void Blank(Sprite[] sprites, string name)
    {
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i] = new Sprite { name = name + "[" + i + "]" };
        }
    }
}
