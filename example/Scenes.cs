// The game's scenes, built as the scene files would hold them: the objects, names, tags, children,
// components, public fields, Animator rules, collider radii and prefabs that the scripts look up,
// with blank placeholder art and sound. No game logic lives here.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Program.Start registers Build on SceneManager.sceneLoaded, so every scene load calls it with
/// that scene. Scripts look up the object names set here with GameObject.Find (SE, MainSoundScript,
/// character and the objects Program.Click names), so renaming one breaks that lookup.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A scene name other than opening, main2 or characterset builds nothing and leaves the scene
    /// empty.
    /// </summary>
    public static void Build(Scene scene, LoadSceneMode mode)
    {
        if (scene.name == "opening")
        {
            Opening();
        }
        else if (scene.name == "main2")
        {
            Main2();
        }
        else if (scene.name == "characterset")
        {
            Characterset();
        }
    }

    /// <summary>
    /// x and y are an offset from the parent. The parent's position is added before SetParent,
    /// which keeps world position. So pos1 at (0.5, 0.2) under the character at the origin sits at
    /// (0.5, 0.2), and woo's warning at (0, 1.5) under woo at x -8 sits at (-8, 1.5). Deactivation
    /// comes last, after parenting.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        if (parent != null)
        {
            g.transform.position += parent.transform.position;
            g.transform.SetParent(parent.transform);
        }
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Tags the object, Untagged by default, and hands it to Engine.Prefab. The builders then store
    /// it in a script field that the scripts use as their prefab.
    /// </summary>
    static GameObject Prefab(GameObject g, string tag = "Untagged")
    {
        g.tag = tag;
        Engine.Prefab(g);
        return g;
    }

    static T Add<T>(GameObject g) where T : Component, new()
    {
        return g.AddComponent<T>();
    }

    static Text Label(string name, GameObject parent)
    {
        return Add<Text>(Obj(name, parent));
    }

    /// <summary>
    /// The Image is black with the given alpha. FadeCanvas takes its starting darkness from this
    /// alpha, since Fade.Range reads and writes this Image's alpha.
    /// </summary>
    static Image Img(string name, GameObject parent, float alpha = 1)
    {
        GameObject g = Obj(name, parent);
        Add<RectTransform>(g);
        Image image = Add<Image>(g);
        image.color = new Color(0, 0, 0, alpha);
        return image;
    }

    /// <summary>
    /// Clip names run from prefix0 to prefix(n-1), so Clips("se", 25) gives se0 to se24 and
    /// setSE.SE accepts indices 0 to 24.
    /// </summary>
    static AudioClip[] Clips(string prefix, int n)
    {
        AudioClip[] clips = new AudioClip[n];
        for (int i = 0; i < n; i++)
        {
            clips[i] = new AudioClip { name = prefix + i };
        }
        return clips;
    }

    /// <summary>An Animator with its first state and rules such as "attack=True>uneuneattack".</summary>
    static Animator Anim(GameObject g, string first, params string[] rules)
    {
        // Each rule is split at '>' into a key and a next state, so "attack=True>uneuneattack"
        // maps key attack=True to uneuneattack. A later rule with the same key replaces the
        // earlier one, and a rule without '>' throws IndexOutOfRangeException.
        Animator a = Add<Animator>(g);
        a.state = first;
        foreach (string rule in rules)
        {
            a.rules[rule.Split('>')[0]] = rule.Split('>')[1];
        }
        return a;
    }

    /// <summary>Item slots, each with its children Image and c1, numbered from 1.</summary>
    static T[] Slots<T>(string name, GameObject parent, int n, Action<T, int> set) where T : Component, new()
    {
        // Slots are named from 1 (bag1 to bag8), and set gets the same 1-based number. Each slot
        // holds an invisible Image child and a c1 label before the component T is added to it.
        T[] slots = new T[n];
        for (int i = 0; i < n; i++)
        {
            GameObject slot = Img(name + (i + 1), parent).gameObject;
            Img("Image", slot, 0);
            Label("c1", slot);
            slots[i] = Add<T>(slot);
            set(slots[i], i + 1);
        }
        return slots;
    }

    /// <summary>What every scene holds: messages, fade, sound, music, settings and the terminal.</summary>
    static void Common(float dark)
    {
        // All message parts sit on MessageCanvas, where SetStory's GetComponent<Message>() finds
        // them. The window starts inactive until Message.setMessage opens it.
        GameObject canvas = Obj("MessageCanvas");
        Message message = Add<Message>(canvas);
        message.window = Obj("MessageWindow", canvas, false);
        message.nameText = Label("Name", message.window);
        message.messageText = Label("Text", message.window);
        Add<MessageList>(canvas);
        Add<SetStory>(canvas);

        // dark becomes the fade image's starting alpha: the opening passes 1 to start fully dark,
        // and the other scenes pass 0 to start clear.
        Add<Fade>(Img("FadeCanvas", null, dark).gameObject);

        GameObject se = Obj("SE");
        Add<AudioSource>(se);
        setSE sounds = Add<setSE>(se);
        sounds.se = Clips("se", 25);
        // setSE.EnemySE indexes these six clips, so its valid indices are 0 to 5.
        sounds.enemySE = Clips("enemySE", 6);

        GameObject music = Obj("MainSoundScript");
        Add<AudioSource>(music);
        // MainSoundScript.setMusic(i) indexes these four clips, so i runs from 0 to 3.
        Add<MainSoundScript>(music).music = Clips("music", 4);

        Add<SystemScript>(Obj("SystemScript"));
        Add<tanmatu>(Obj("tanmatuWindow"));
    }

    static void Opening()
    {
        Common(1);
        OpeningScene s = Add<OpeningScene>(Obj("OpeningScene"));
        s.op1 = Obj("op1");
        GameObject anim = Obj("Anim", s.op1);
        Anim(anim, "op01");
        // Each of the four figures is a child of Anim and gets its own Animator whose first state
        // is its own name.
        foreach (string name in new string[] { "syujinko", "mobA", "mobB", "mobC" })
        {
            Anim(Obj(name, anim), name);
        }
        // At the start only op1, with Anim and its figures, is active. Its other parts and op2 to
        // op5 start inactive, and op5_ani1 is active itself but hidden inside the inactive op5.
        s.op1_kyori = Obj("op1_kyori", s.op1, false);
        s.op1_planet = Obj("op1_planet", s.op1, false);
        s.op1_map = Obj("op1_map", s.op1, false);
        s.op1_energy = Obj("op1_energy", s.op1, false);
        s.op2 = Obj("op2", null, false);
        s.op3 = Obj("op3", null, false);
        s.op4 = Obj("op4", null, false);
        s.op5 = Obj("op5", null, false);
        s.op5_ani1 = Obj("op5_ani1", s.op5);
        s.op5_ani2 = Obj("op5_ani2", s.op5, false);
        s.op5_ani3 = Obj("op5_ani3", s.op5, false);
        s.fadeback = Img("fadeback", null, 0).gameObject;
        s.audioClip = Clips("opening", 4);
    }

    static void Main2()
    {
        Common(0);
        GameObject cam = Obj("Main Camera");
        // The MainCamera tag is what Unity's Camera.main looks up.
        cam.tag = "MainCamera";
        Add<Camera>(cam);

        GameObject chara = Obj("character");
        // The damage rule answers the damage trigger that move.setDamageAnimation sets.
        Anim(chara, "idle", "damage>damage");
        Add<Collider2D>(chara);
        move mv = Add<move>(chara);
        mv.noppoEf = Obj("noppoEf", null, false);
        mv.wooEf = Obj("wooEf", null, false);
        attack at = Add<attack>(chara);
        at.bullet1 = Bullet("bullet1");
        at.bullet3 = Bullet("bullet3");
        at.knife = Prefab(Obj("knife"));
        at.empty = Obj("empty_pop", null, false);
        at.pos1 = Obj("pos1", chara, true, 0.5f, 0.2f);
        at.pos3 = Obj("pos3", chara, true, 0.5f, 0.5f);

        // GameOverCanvas starts inactive; HP.Update activates it once HP.hp is 0 or less.
        GameObject gameOver = Obj("GameOverCanvas", null, false);
        Add<gameoverbtn>(gameOver);
        Add<debugDialog>(Obj("debugDialog", gameOver));
        GameObject hud = Obj("HUD");
        HP hp = Add<HP>(hud);
        hp.hpText = Label("HPtext", hud);
        hp.gameOverCanvas = gameOver;
        Add<battery>(hud).batteryText = Label("batteryText", hud);
        Add<weaponbtn>(Obj("weapon2", hud));
        Label("stonetext", hud);

        GameObject foot = Obj("footprint", null, true, -1, -1);
        Add<SpriteRenderer>(foot);
        Add<footprint>(foot);

        // Enemies stand along x: woo2 at -25, woo at -8, uneune at 2.5, hotm at 15 and noppo at
        // 40. With the character at 0 and move.reach at 6, only uneune is within reach at the
        // start.
        Enemy("uneune", 0, 2.5f, "左", "uneuneattack");
        Enemy("woo", 1, -8, "右", "wooattack").GetComponent<enemyeffect>().ef1 = Prefab(Obj("wooAttackParticle"));
        Enemy("woo2", 1, -25, "右", "wooattack").GetComponent<enemyeffect>().ef1 = Prefab(Obj("wooAttackParticle"));
        GameObject ball = Obj("hotmBall");
        Add<Collider2D>(ball).radius = 0.3f;
        enemyAttackBall ballScript = Add<enemyAttackBall>(ball);
        ballScript.effect = Prefab(Obj("ballEffect"));
        // hotmBall is built whole, with its collider, script and an Animator carrying an
        // enemyattack behaviour, before it becomes hotm's attackObj prefab.
        Anim(ball, "hotmattackBall").behaviours.Add(new enemyattack());
        Enemy("hotm", 3, 15, "左", "hotmattack").GetComponent<enemyeffect>().attackObj = Prefab(ball);
        // noppo's empty attackState makes its attack=True rule lead to an empty state name.
        Enemy("noppo", 5, 40, "左", "");

        GameObject popup = Obj("itemdrone_popup_base");
        itemdrone drone = Add<itemdrone>(popup);
        // One forcus prefab, tagged itemForcus, is shared by all sixteen bag and drone slots.
        GameObject forcus = Prefab(Obj("forcus"), "itemForcus");
        drone.bags = Slots<bagbtn>("bag", popup, 8, (b, no) => { b.no = no; b.s1 = Sprite("UI/slot"); b.s2 = Sprite("UI/slot_locked"); b.forcus = forcus; });
        drone.drones = Slots<dronebtn>("drone", popup, 8, (b, no) => { b.no = no; b.s1 = Sprite("UI/slot"); b.s2 = Sprite("UI/slot_locked"); b.forcus = forcus; });
        drone.detailName = Label("detailName", popup);
        drone.detailNum = Label("detailNum", popup);

        Add<kakou_kyouka>(Obj("workshopMenu"));
    }

    static Sprite Sprite(string path)
    {
        // Resources.Load returns null when no sprite exists at the path, which leaves the slot's
        // sprite field null.
        return Resources.Load<Sprite>(path);
    }

    static GameObject Bullet(string name)
    {
        GameObject b = Obj(name);
        Add<bullet>(b);
        Add<Collider2D>(b).radius = 0.3f;
        return Prefab(b);
    }

    /// <summary>An enemy facing muki, with its HP bar, warning, drop points and an Animator that plays attackState.</summary>
    static enemyAI Enemy(string name, int kind, float x, string muki, string attackState)
    {
        GameObject e = Obj(name, null, true, x, 0);
        // The enemy tag is what move.Update searches with FindGameObjectsWithTag when it picks
        // nearObj.
        e.tag = "enemy";
        Add<PolygonCollider2D>(e).radius = 0.8f;
        Add<SpriteRenderer>(e);
        // For uneune the states are uneuneidle at first, uneuneattack on attack=True, back to
        // uneuneidle on attack=False, and uneunedeath on death.
        Anim(e, name + "idle", "attack=True>" + attackState, "attack=False>" + name + "idle", "death>" + name + "death").behaviours.Add(new enemyattack());
        enemyAI ai = Add<enemyAI>(e);
        ai.enemyKind = kind;
        ai.muki = muki;
        ai.warning = Obj("warning", e, false, 0, 1.5f);
        GameObject bar = Obj("enemyGuage", e, true, 0, 1);
        ai.slider = Add<Slider>(bar);
        Add<SpriteRenderer>(Obj("enemyGuage_Base", bar));
        Img("Background", bar);
        // The drop points sit 0.5 below the enemy, at x offsets -0.5, 0 and 0.5.
        ai.droppos1 = Obj("droppos1", e, true, -0.5f, -0.5f);
        ai.droppos2 = Obj("droppos2", e, true, 0, -0.5f);
        ai.droppos3 = Obj("droppos3", e, true, 0.5f, -0.5f);
        // Each enemy makes its own jelly and tekkouseki prefabs, with drop probabilities 60 and
        // 30.
        ai.drop = new enemyAI.DROP[] {
            new enemyAI.DROP { dropitem = Prefab(Obj("jelly")), dropprobability = 60 },
            new enemyAI.DROP { dropitem = Prefab(Obj("tekkouseki")), dropprobability = 30 } };
        ai.effect1 = Prefab(Obj("hitEffect1"));
        ai.effect2 = Prefab(Obj("hitEffect2"));
        Add<enemyeffect>(e);
        return ai;
    }

    static void Characterset()
    {
        Common(0);
        characterset cs = Add<characterset>(Obj("characterset"));
        // kyoka, kakou and souko start inactive, while tutorial starts active with all four of its
        // panels hidden.
        cs.kyoka = Obj("kyoka", null, false);

        cs.kakou = Obj("kakou", null, false);
        kakou k = Add<kakou>(cs.kakou);
        k.t1 = Label("t1", cs.kakou);
        k.t2 = Label("t2", cs.kakou);
        k.t3 = Label("t3", cs.kakou);
        k.t4 = Label("t4", cs.kakou);
        k.t5 = Label("t5", cs.kakou);
        k.t6 = Label("t6", cs.kakou);
        k.gazou1 = Img("gazou1", cs.kakou).gameObject;
        k.gazou2 = Img("gazou2", cs.kakou).gameObject;
        k.inp = Add<InputField>(Obj("inp", cs.kakou));
        k.effect = Obj("effect", cs.kakou, false);
        k.popupWindow = Obj("popupWindow", cs.kakou, false);
        Anim(k.popupWindow, "open", "close>closed");
        k.itemImage = Img("itemImage", k.popupWindow);
        k.itemName = Label("itemName", k.popupWindow);
        k.itemNum = Label("itemNum", k.popupWindow);
        k.itemDis = Label("itemDis", k.popupWindow);
        k.yaji1 = Obj("yaji1", cs.kakou);
        k.yaji2 = Obj("yaji2", cs.kakou);
        // Twelve labels are made, label0 to label11, and only the last two get a LetterSpacing of
        // 10.
        k.languageObjects = new Text[12];
        for (int i = 0; i < 12; i++)
        {
            k.languageObjects[i] = Label("label" + i, cs.kakou);
        }
        Add<LetterSpacing>(k.languageObjects[10].gameObject).spacing = 10;
        Add<LetterSpacing>(k.languageObjects[11].gameObject).spacing = 10;

        cs.souko = Obj("souko", null, false);
        souko s = Add<souko>(cs.souko);
        GameObject forcus = Prefab(Obj("souko_0003_itemForcus"), "itemForcus");
        s.bags = Slots<bagbtn>("bag", cs.souko, 8, (b, no) => { b.no = no; b.s1 = Sprite("UI/slot"); b.s2 = Sprite("UI/slot_locked"); b.forcus = forcus; });
        // There are twelve chest slots, and unlike the bag slots they get no s2 sprite.
        s.chests = Slots<chestbtn>("chest", cs.souko, 12, (b, no) => { b.no = no; b.s1 = Sprite("UI/slot"); b.forcus = forcus; });
        s.storeWindow = Obj("storeWindow", cs.souko, false);
        s.detailName = Label("detailName", cs.souko);
        s.detailExp = Label("detailExp", cs.souko);
        s.detailNum = Label("detailNum", cs.souko);

        cs.tutorial = Obj("tutorial");
        Tutorial t = Add<Tutorial>(cs.tutorial);
        t.panels = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // Tutorial.Tutorialshow(no) indexes this array, so no runs from 0 to 3.
            t.panels[i] = Obj("tutorial" + i, cs.tutorial, false);
        }

        Add<close>(Obj("closeButton"));
    }
}
