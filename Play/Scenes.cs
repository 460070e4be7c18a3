/*
 * Builds the menu and game scenes object by object and fills the scripts' fields the way a scene
 * file would. Game wires the ship to ten fire prefabs by reflection and gives the spawn manager
 * seven enemy prefabs and eight spawn points. It also places the energy bar, the camera, the two
 * limits and the four sound sources. Prefab keeps each template out of the running scene so that
 * only its copies act.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part that a Unity scene and the editor's wiring would do: makes the menu and the
/// game from the scripts' own classes and fills their fields.
/// </summary>
public static class Scenes
{
    /// <summary>Loads the scene and runs its first frame, so its scripts start.</summary>
    public static void Load(Action build)
    {
        // The extra frame runs Start on every new script, so Load leaves a scene that is already
        // one frame in.
        Scene.Load(build);
        Scene.Frame();
    }

    public static void Menu()
    {
        var musica = new GameObject("musica1");
        musica.AddComponent<AudioSource>();
        musica.AddComponent<DontDestroy>();
    }

    public static void Game()
    {
        var sons = new GameObject("gerenciadorSons").AddComponent<gerenciadorSons>();
        sons.Sound1 = new GameObject("som1").AddComponent<AudioSource>();
        sons.Sound2 = new GameObject("som2").AddComponent<AudioSource>();
        sons.Sound3 = new GameObject("som3").AddComponent<AudioSource>();
        sons.Sound4 = new GameObject("som4").AddComponent<AudioSource>();

        var bar = new GameObject("barOfEnergy");
        var slider = bar.AddComponent<Slider>();
        slider.maxValue = 100;
        var energy = bar.AddComponent<barOfEnergy>();
        energy.barToDisable = new GameObject("Fill");
        // The slider calls its listeners only when its clamped value changes, so ChecarVida runs
        // on each real change of energy.
        slider.onValueChanged.AddListener(value => energy.ChecarVida());

        var ship = new GameObject("Dragon") { tag = "Player" };
        ship.transform.position = new Vector3(0, -20, 0);
        var dragon = ship.AddComponent<Dragon>();
        dragon.pontoTiro = ship;
        for (int i = 1; i <= 10; i++)
        {
            // Each fireN prefab gets the script type of that same name, a 2 by 2 box and a tag
            // equal to its name. Dragon needs a public field of each name, because GetField
            // returns null otherwise and SetValue then throws.
            GameObject fire = Prefab("fire" + i, typeof(Dragon).Assembly.GetType("fire" + i), 2);
            fire.tag = fire.name;
            typeof(Dragon).GetField(fire.name).SetValue(dragon, fire.transform);
        }
        // Instantiate maps references to the source object onto the copy, so every fire1 clone's
        // pivot is that clone itself.
        dragon.fire1.GetComponent<fire1>().pivot = dragon.fire1.gameObject;
        dragon.animA = new GameObject("campoA").AddComponent<Animator>();
        dragon.animB = new GameObject("campoB").AddComponent<Animator>();
        dragon.animGuria = new GameObject("guria").AddComponent<Animator>();

        new GameObject("Main Camera").AddComponent<ShakeCam>().transform.position = new Vector3(0, 0, -10);

        foreach (float y in new[] { 30f, -30f })
        {
            var limite = new GameObject("limite") { tag = "limite" };
            limite.transform.position = new Vector3(0, y, 0);
            // The two limits sit at y 30 and y -30, and each spans x from -100 to 100.
            limite.AddComponent<BoxCollider2D>().size = new Vector2(200, 2);
        }

        // A box size of 0 gives the minion no collider.
        GameObject minion = Prefab("minion", typeof(minionLive), 0);
        minion.GetComponent<minionLive>().speed = 5;
        var manager = new GameObject("SpawnManager").AddComponent<SpawnManager>();
        manager.enemy = new GameObject[7];
        for (int i = 0; i < manager.enemy.Length; i++)
        {
            manager.enemy[i] = Prefab("enemy" + i, typeof(EnemyAI1), 4);
            manager.enemy[i].GetComponent<EnemyAI1>().ShootFire = minion;
        }
        manager.ponto = new GameObject[8];
        for (int i = 0; i < manager.ponto.Length; i++)
        {
            manager.ponto[i] = new GameObject("ponto" + i);
            // The points run from x -35 to 35 in steps of 10, all at y 20.
            manager.ponto[i].transform.position = new Vector3(-35 + 10 * i, 20, 0);
        }

        var point = new GameObject("pointInstanciate").AddComponent<pointInstanciate>();
        point.transform.position = new Vector3(0, 20, 0);
        point.enemyToSpawn = manager.enemy[0];

        new GameObject("DestroiMusicaAntiga").AddComponent<DestroiMusicaAntiga>();
    }

    /// <summary>A prefab with its script and, where box is above 0, a box collider of that size.</summary>
    static GameObject Prefab(string name, Type script, float box)
    {
        // Scene.Prefab keeps the object out of the scene list, so its scripts never run and only
        // its copies do.
        GameObject prefab = Scene.Prefab(name);
        prefab.AddComponent(script);
        if (box > 0)
        {
            prefab.AddComponent<BoxCollider2D>().size = new Vector2(box, box);
        }
        return prefab;
    }
}
