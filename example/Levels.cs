// The host's part: the game's three levels, built from the objects that the scripts look up or are
// handed, with the components and public fields that they use.
using UnityEngine;

public static class Levels {
    /// <summary>
    /// Makes later calls skip registration and only restart.
    /// </summary>
    private static bool registered;

    // Registers 0 Intro, 1 Scene1 and 2 PlayAgain once, then starts afresh on the level of that index.
    public static void Play(int level) {
        if (!registered) {
            registered = true;
            Engine.AddLevel("Intro", Intro);
            Engine.AddLevel("Scene1", Scene1);
            Engine.AddLevel("PlayAgain", PlayAgain);
        }
        Engine.Restart(level);
    }

    private static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f) {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    /// <summary>
    /// GUIText reads x and y as screen fractions, so (0.5, 0.6) puts the splash just above the
    /// centre and x = -1 puts the RDInfo texts off screen.
    /// </summary>
    private static GameObject Text(string name, string text, float x, float y) {
        GameObject made = Make(name, x, y);
        made.AddComponent<GUIText>().text = text;
        // Needed because the GUIText material's colour starts with all four channels at 0, which
        // is clear black.
        made.transform.guiText.color = Color.white;
        return made;
    }

    /// <summary>
    /// LogoJumpin and loadscene1 are handed the same blackScreen, splash and introText objects.
    /// </summary>
    private static void Intro() {
        GameObject blackScreen = Make("blackScreen");
        blackScreen.AddComponent<GUITexture>();
        blackScreen.AddComponent<fadetoblack>();
        GameObject logoBlack = Make("logoBlack");
        logoBlack.AddComponent<Renderer>();
        logoBlack.AddComponent<FadeController>();
        GameObject splash = Text("splash", "Tinker Dreams", 0.5f, 0.6f);
        GameObject introText = Text("IntroText", "Light the ghost pumpkins before the night is over.", 0.5f, 0.4f);
        // Both texts start at scale (0, 0, 0), and each gets its own copy of the struct.
        splash.transform.localScale = introText.transform.localScale = new Vector3();
        GameObject logo = Make("logo");
        logo.AddComponent<AudioSource>();
        LogoJumpin jumpin = logo.AddComponent<LogoJumpin>();
        jumpin.blackScreen = blackScreen;
        jumpin.splash = splash;
        jumpin.logoBlack = logoBlack;
        jumpin.IntroText = introText;
        loadscene1 title = Make("Title").AddComponent<loadscene1>();
        title.logo = logo;
        title.blackScreen = blackScreen;
        title.splash = splash;
        title.IntroText = introText;
    }

    private static void Scene1() {
        Make("AGameMaster").AddComponent<score>();
        // AddComponent returns the counter script, so .gameObject leads back to the text object
        // for its AudioSource.
        Text("PumpGCount", "", 0.9f, 0.9f).AddComponent<PumpGhostCount>().gameObject.AddComponent<AudioSource>();
        Text("PumpJCount", "", 0.1f, 0.9f).AddComponent<PumpkinCount>().gameObject.AddComponent<AudioSource>();
        GameObject ground = Make("ground");
        ground.AddComponent<Collider>();
        ground.AddComponent<AudioSource>();
        Transform camera = Make("camera", 0f, 3f, -10f).transform;
        // All six ghosts get this material at alpha 0.05. Each renderer copies it on its first
        // material read, so a colour change on one ghost stays with that ghost.
        Material ghostly = new Material { name = "ghost", color = new Color(1f, 1f, 1f, 0.05f) };
        for (int i = 1; i <= 6; i++) {
            // x = 2i - 7 gives -5, -3, -1, 1, 3 and 5.
            GameObject ghost = Make("Newghost" + i, 2f * i - 7f, 4f, 3f);
            ghost.tag = "ghost";
            ghost.AddComponent<Renderer>().material = ghostly;
            ghost.AddComponent<Rigidbody>().useGravity = false;
            ghost.AddComponent<Collider>();
            ghost.AddComponent<ghostscript>().target = ground.transform;
            ghost.AddComponent<destroyGhost>();
        }
        GameObject owl = Make("owl", 6f, 4f, 4f);
        owl.AddComponent<owlScript>();
        owl.AddComponent<AudioSource>();
        owl.AddComponent<lookAt>().target = camera;
        // Made at the origin and then parented, the head keeps local position (0, 0, 0) and so
        // sits at the owl's (6, 4, 4).
        Make("head").transform.parent = owl.transform;
        for (int i = 1; i <= 4; i++) {
            arrowRotTargUp arrow = Make("arrow" + i).AddComponent<arrowRotTargUp>();
            arrow.button = i;
            arrow.target = camera;
        }
        GameObject orb = Engine.Prefab(Make("orb"));
        orb.AddComponent<starparticles>();
        // Two templates at x = 0 for the spawners, then two ready pumpkins at x = -2 and 2. In
        // each pair the first gets movepumpkin and the second addforceup.
        GameObject ghostpumpkin1 = Engine.Prefab(Pumpkin("ghostpumpkin1", 0f, camera, orb));
        ghostpumpkin1.AddComponent<movepumpkin>();
        GameObject ghostpumpkin2 = Engine.Prefab(Pumpkin("ghostpumpkin2", 0f, camera, orb));
        ghostpumpkin2.AddComponent<addforceup>();
        Pumpkin("pumpkin1", -2f, camera, orb).AddComponent<movepumpkin>();
        Pumpkin("pumpkin2", 2f, camera, orb).AddComponent<addforceup>();
        for (int i = 1; i <= 3; i++) {
            // x = 3i - 6 gives -3, 0 and 3, and each spawner holds both templates.
            PumpkinSpawner spawner = Make("spawner" + i, 3f * i - 6f, 2f, 4f).AddComponent<PumpkinSpawner>();
            spawner.newObject1 = ghostpumpkin1.transform;
            spawner.newObject2 = ghostpumpkin2.transform;
        }
        // box is set false only on the template. The box object at (0, 12, 8) gets the template's
        // Rigidbody as star, and the shooting stars repeat this at x = -5.
        StarSpawner star = Star("star").AddComponent<StarSpawner>();
        star.box = false;
        Make("starBox", 0f, 12f, 8f).AddComponent<StarSpawner>().star = star.rigidbody;
        shootingstars shootingstar = Star("shootingstar").AddComponent<shootingstars>();
        shootingstar.box = false;
        Make("shootingStarBox", -5f, 12f, 8f).AddComponent<shootingstars>().star = shootingstar.rigidbody;
    }

    private static GameObject Pumpkin(string name, float x, Transform camera, GameObject orb) {
        GameObject pumpkin = Make(name, x, 2f, 2f);
        pumpkin.AddComponent<Renderer>();
        pumpkin.AddComponent<Rigidbody>().useGravity = false;
        GhostPumpkin ghostPumpkin = pumpkin.AddComponent<GhostPumpkin>();
        ghostPumpkin.target = camera;
        ghostPumpkin.orb = orb;
        changecolor colors = pumpkin.AddComponent<changecolor>();
        for (int i = 1; i <= 6; i++) {
            // Fills texture1 to texture6 by name. GetField gives null for a field that changecolor
            // lacks, and SetValue then throws.
            typeof(changecolor).GetField("texture" + i).SetValue(colors, new Material { name = "pumpkin" + i });
        }
        GameObject particles = Make("ghostpumpkinParticles");
        particles.AddComponent<ParticleEmitter>();
        // Parented after being made at the origin, the particles sit on the pumpkin, and
        // Instantiate's clone of a template copies them too.
        particles.transform.parent = pumpkin.transform;
        return pumpkin;
    }

    private static GameObject Star(string name) {
        GameObject star = Engine.Prefab(Make(name));
        star.AddComponent<Rigidbody>();
        star.AddComponent<Collider>().isTrigger = true;
        star.AddComponent<AudioSource>();
        return star;
    }

    private static void PlayAgain() {
        Text("FinalScore", "", 0.5f, 0.6f).AddComponent<FinalScoreText>();
        quitPlay info = Button("Info", 1, 0.4f);
        for (int i = 1; i <= 6; i++) {
            // RDInfo1 to RDInfo6 run from y = 0.9 down to 0.4 and fill the Info button's fields of
            // the same names.
            typeof(quitPlay).GetField("RDInfo" + i).SetValue(info, Text("RDInfo" + i, "", -1f, 1f - 0.1f * i));
        }
        Button("Quit", 0, 0.3f);
        Button("Replay", 2, 0.2f);
        Button("Website", 4, 0.1f);
    }

    /// <summary>
    /// j is 1 for Info, 0 for Quit, 2 for Replay and 4 for Website.
    /// </summary>
    private static quitPlay Button(string name, int j, float y) {
        quitPlay button = Text(name, name, 0.5f, y).AddComponent<quitPlay>();
        button.j = j;
        return button;
    }
}
