// The start: builds the scene, adds the scripts and runs frames, as the engine would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static GameObject player, enemy;
    public static Text score;

    /// <summary>
    /// Instantiates a copy of a fresh template at (0, y, 0); only the copy joins Engine.objects and
    /// gets frame messages.
    /// </summary>
    static GameObject Add(string tag = null, float y = 0) =>
        GameObject.Instantiate(new GameObject { tag = tag }, new Vector3(0, y, 0), Quaternion.identity);

    public static void Load()
    {
        Engine.Clear();
        // The bullet and the enemy stay uninstantiated templates here, outside the scene until the
        // gun, the spawner or a test copies them.
        var bullet = new GameObject { tag = "Player" };
        bullet.AddComponent<Collider2D>().isTrigger = true;
        // Instantiate remaps rb to each copy's own Rigidbody2D.
        bullet.AddComponent<BulletMove>().rb = bullet.AddComponent<Rigidbody2D>();
        enemy = new GameObject { tag = "Enemy" };
        enemy.AddComponent<Collider2D>().isTrigger = true;
        enemy.AddComponent<EnemyHealth>();
        enemy.AddComponent<EmeyFollow>().speed = 2;
        player = Add("Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        player.AddComponent<PlayerMovement>();
        player.AddComponent<PlayerDamage>();
        player.AddComponent<HealZone>();
        var gun = player.AddComponent<weapon>();
        gun.FirePoint = player.transform;
        gun.bulletPrefab = bullet;
        var spawner = Add().AddComponent<CreateSpawner>();
        spawner.Enemy = enemy;
        spawner.player = player;
        Add("MainCamera").AddComponent<PlayerLink>().player = player;
        score = Add().AddComponent<Text>();
        score.gameObject.AddComponent<Score>();
        var shell = Add("bullet", -3);
        shell.AddComponent<Rigidbody2D>();
        shell.AddComponent<Destroy_Object_Over_Time>();
        Add("Zone", 3).AddComponent<Collider2D>();
    }

    public static void Play(string line)
    {
        // With both keys of a pair, w beats s and d beats a.
        Input.axes["Vertical"] = line.Contains('w') ? 1 : line.Contains('s') ? -1 : 0;
        Input.axes["Horizontal"] = line.Contains('d') ? 1 : line.Contains('a') ? -1 : 0;
        // All digits are joined into one count: "wd 25" gives 25 frames, "1 2" gives 12, and no
        // digits or an int overflow gives 1.
        int frames = int.TryParse(string.Concat(line.Where(char.IsDigit)), out int count) ? count : 1;
        for (int i = 0; i < frames; i++)
        {
            // Fire1 is down on the first frame only, so one f counts once per line.
            Input.buttons = i == 0 && line.Contains('f') ? ["Fire1"] : [];
            Engine.Frame();
        }
    }

    public static void Main()
    {
        Load();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Play(line);
            // Time is frames times 0.02; for example, 190 frames print 3.80.
            Console.WriteLine($"time {Engine.frame * Time.deltaTime:F2} score {score.text} health {player.GetComponent<PlayerDamage>().health}");
            // Untagged objects, such as the spawner and the score holder, are not listed.
            Engine.objects.FindAll(o => o.tag != null).ForEach(o => Console.WriteLine($"{o.tag} at {o.transform.position} facing {o.transform.up}"));
        }
    }
}
