/*
 * Each test gets a fresh scene, as the constructor reruns Load, then drives it with Play strings
 * of keys, f and a frame count, and checks positions, Engine.objects and the readouts. Enemies are
 * copies of the enemy template, which itself stays out of the scene.
 */
using UnityEngine;
using Xunit;
using static Program;

// One class, as the scene is static.
public class GameTests
{
    public GameTests() => Load();

    static GameObject Enemy(float x, float y) => GameObject.Instantiate(enemy, new Vector3(x, y, 0), Quaternion.identity);

    [Fact]
    public void PlayerMovesAtItsSpeedAndFacesEachWay()
    {
        var player = Program.player.transform;
        foreach (var keys in "w s a d wd wa sd sa".Split())
        {
            Vector2 from = player.position;
            Play(keys + " 25");
            // Expects 2 units along the facing for one key and 2√2 ≈ 2.83 for two, so diagonals
            // are not normalized and facing follows the move.
            Assert.Equal(0, Vector2.Distance(player.position, player.up * 2 * System.MathF.Sqrt(keys.Length) + from), 3);
        }
        Play("");
        // With no keys the player keeps facing down-left from the last sa move.
        Assert.Equal(-0.707, player.up.x, 3);
    }

    [Fact]
    public void BulletFliesWherePlayerFacesAndStopsOnOthers()
    {
        Enemy(4, 0);
        Play("df 2");
        var bullet = Engine.objects.FindLast(o => o.tag == "Player");
        Assert.Equal(20, bullet.GetComponent<Rigidbody2D>().velocity.x, 3);
        Play("10");
        // At 20 units per second, 0.4 a frame, the bullet comes within touching distance of the
        // enemy at x = 4 inside these ten frames.
        Assert.DoesNotContain(bullet, Engine.objects);
    }

    [Fact]
    public void EnemySurvivesFourHits()
    {
        var enemy = Enemy(8, 0);
        Play("d");
        for (int hit = 0; hit < 5; hit++)
        {
            Assert.Contains(enemy, Engine.objects);
            Play("f 20");
        }
        Assert.DoesNotContain(enemy, Engine.objects);
    }

    [Fact]
    public void ShellCopyIsGoneAfterDestroyTime()
    {
        Play("f");
        var copy = Engine.objects.FindLast(o => o.tag == "bullet");
        Play("f 98");
        Assert.Equal(2, Engine.objects.FindAll(o => o.tag == "bullet" && o.transform.position.y > 0).Count);
        Play("");
        // 1 + 98 + 1 frames make 100, or two seconds, by which time the copy taken after the first
        // frame is gone.
        Assert.DoesNotContain(copy, Engine.objects);
    }

    [Fact]
    public void SpawnerAddsAnEnemyAtSpawnTime()
    {
        Play("499");
        // 499 frames are 9.98 seconds; the 500th frame, at 10 seconds, brings the first enemy.
        Assert.Null(GameObject.FindGameObjectWithTag("Enemy"));
        Play("");
        var at = GameObject.FindGameObjectWithTag("Enemy").transform.position;
        // Both squares lying between 25 and 289 put each coordinate 5 to 17 units from the origin.
        Assert.InRange(at.x * at.x, 25, 289);
        Assert.InRange(at.y * at.y, 25, 289);
    }

    [Fact]
    public void EnemyClosesInAndStopsAtItsDistance()
    {
        var enemy = Enemy(0, -8);
        enemy.GetComponent<EmeyFollow>().distance = 2;
        Play("50");
        // 50 frames at speed 2 cover 2 units from y = -8.
        Assert.Equal(-6, enemy.transform.position.y, 3);
        Play("200");
        Assert.Equal(-2, enemy.transform.position.y, 1);
    }

    [Fact]
    public void EnemyHurtsThePlayerAndOwnBulletsDoNot()
    {
        Play("f 5");
        Enemy(2, 0);
        Play("40");
        Assert.Equal(40, player.GetComponent<PlayerDamage>().health);
    }

    [Fact]
    public void ZoneIsRemovedOnTouchAndOthersStay()
    {
        var solid = Enemy(0.5f, 3);
        solid.GetComponent<Collider2D>().isTrigger = false;
        Play("w 30");
        Assert.Null(GameObject.FindGameObjectWithTag("Zone"));
        Assert.Contains(solid, Engine.objects);
    }

    [Fact]
    public void CameraStandsWhereThePlayerIs()
    {
        Play("wd 10");
        Assert.Equal(player.transform.position, GameObject.FindGameObjectWithTag("MainCamera").transform.position);
    }

    [Fact]
    public void ScoreShowsWholeSecondsPlayed()
    {
        Play("190");
        Assert.Equal("3", score.text);
    }
}
