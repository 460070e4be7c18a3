using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep static state, as in one Unity session, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game scene that Play builds, with Play's own commands, as a player would.
/// </summary>
public class GameTests
{
    public GameTests()
    {
        Scene.Clear();
        Scenes.Load(Scenes.Game);
        // Sounds played during the load's first frame are dropped, so each test sees only the
        // sounds its own commands cause.
        AudioSource.played.Clear();
    }

    static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            // The command text is the failure message, so it names the line that was refused.
            Assert.True(Program.Command(command), command);
        }
    }

    static GameObject[] Clones(string name) => Scene.Objects.Where(o => o.name == name + "(Clone)").ToArray();

    static string[] CloneNames() => Scene.Objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.name).ToArray();

    static Dragon Ship => GameObject.Find("Dragon").GetComponent<Dragon>();

    static (int, int, int, int) Combo => (Ship.campoA, Ship.campoB, Ship.campo, Ship.animGuria.GetInteger("guria"));

    static float Energy => GameObject.Find("barOfEnergy").GetComponent<Slider>().value;

    static string[] Sounds => AudioSource.played.Select(source => source.gameObject.name).ToArray();

    [Fact]
    public void HoldingADirectionMovesTheShipAtItsSpeed()
    {
        // Each hold also runs one released frame after it. Net 25 frames of right and 25 of up
        // from (0, -20) should reach (15, -5), which is 0.6 units a frame, or 30 a second at the
        // 0.02 s step.
        Run("hold direita 50", "hold esquerda 25", "hold cima 50", "hold baixo 25");
        Assert.Equal(15, Ship.transform.position.x, 3);
        Assert.Equal(-5, Ship.transform.position.y, 3);
    }

    [Fact]
    public void ComboKeysFillCampoAThenCampoBAndEnterClears()
    {
        Run("qButton");
        Assert.Equal((1, 0, 1, 1), Combo);
        Run("eButton");
        Assert.Equal((1, 3, 2, 2), Combo);
        Run("enter");
        Assert.Equal((0, 0, 0, 0), Combo);
    }

    [Fact]
    public void AThirdComboKeyOverwritesCampoA()
    {
        Run("wButton", "rButton", "eButton");
        Assert.Equal((3, 4, 3, 1), Combo);
    }

    [Fact]
    public void ComboKeyThreePicksAttackEight()
    {
        Run("eButton", "qButton", "ataque");
        Assert.Equal(new[] { "fire8(Clone)" }, CloneNames());
        Assert.Equal((3, 1), (Ship.animA.GetInteger("campoA"), Ship.animB.GetInteger("campoB")));
    }

    [Fact]
    public void AComboWithoutItsSecondKeyKeepsTheLastAttack()
    {
        Run("wButton", "wButton", "enter", "qButton", "ataque");
        Assert.Equal(new[] { "fire2(Clone)" }, CloneNames());
    }

    [Fact]
    public void TheAttackButtonFiresAtTheShipAndAttackFourHeals()
    {
        Run("hold direita 10", "qButton", "wButton", "ataque");
        // Ten frames of right put the ship at x 6, so a fire1 clone at x 6 shows that it appears
        // at the ship's position.
        Assert.Equal(6, Assert.Single(Clones("fire1")).transform.position.x, 3);
        Assert.Equal(new[] { "som2" }, Sounds);
        Run("rButton", "qButton", "ataque", "wait 1");
        // The earlier attack cost 3, and attack four brings the energy back to the maximum of 100.
        Assert.Equal(100, Energy);
        Assert.Contains("som4", Sounds);
        Assert.Empty(Clones("fire4"));
    }

    [Fact]
    public void WithNoAttackActiveTheButtonOnlyPlaysItsSoundAndCosts()
    {
        Run("ataque");
        Assert.Equal(new[] { "som2" }, Sounds);
        Assert.Equal(97, Energy);
        Assert.Empty(CloneNames());
    }

    [Fact]
    public void AttacksByNameLeaveOnlyTheLastActiveAndPerdePoderClearsThem()
    {
        Run("send Dragon Ativa3", "send Dragon Ativa7", "ataque");
        Assert.Equal(new[] { "fire7(Clone)" }, CloneNames());
        Run("send Dragon PerdePoder", "ataque");
        Assert.Equal(new[] { "fire7(Clone)" }, CloneNames());
    }

    [Fact]
    public void Fire1VanishesAfterAMomentAndFire2RisesToTheLimit()
    {
        Run("send Dragon Ativa1", "ataque", "wait 5");
        Assert.Single(Clones("fire1"));
        Run("wait 10");
        Assert.Empty(Clones("fire1"));

        Run("send Dragon Ativa2", "ataque", "wait 10");
        // Ten frames after firing, the fire2 clone is expected at y -6.8, which is 13.2 above the
        // ship's -20.
        Assert.Equal(-6.8, Assert.Single(Clones("fire2")).transform.position.y, 3);
        Run("wait 40");
        Assert.Empty(Clones("fire2"));
    }

    [Fact]
    public void AnEnemyFallsDropsItsMinionAndCostsEnergyAtTheLimit()
    {
        Run("send SpawnManager SpawnEnemy02", "wait 10");
        GameObject enemy = Assert.Single(Clones("enemy2"));
        Assert.Equal(19.4, enemy.transform.position.y, 3);
        Run("wait 139");
        Assert.Empty(Clones("minion"));
        Run("wait 5");
        Assert.Single(Clones("minion"));

        // Moving the enemy to y -28 makes its 4-tall box overlap the 2-tall lower limit at -30,
        // since twice the gap of 2 is 4, which is below 4 + 2.
        enemy.transform.position = new Vector3(5, -28, 0);
        Run("wait 2");
        Assert.Empty(Clones("enemy2"));
        Assert.Equal(97, Energy);
        Assert.Contains("som1", Sounds);
    }

    [Fact]
    public void Fire1IsAbsorbedByAnEnemyAndFire2DestroysBoth()
    {
        Run("send Dragon Ativa1", "send SpawnManager SpawnEnemy02");
        Assert.Single(Clones("enemy2")).transform.position = new Vector3(0, -17, 0);
        Run("ataque");
        Assert.Empty(Clones("fire1"));
        Assert.Single(Clones("enemy2"));

        Run("send Dragon Ativa2", "ataque");
        Assert.Empty(Clones("fire2"));
        Assert.Empty(Clones("enemy2"));
    }

    [Fact]
    public void AMinionMovesTowardThePlayerAndTurnsItsUpAxisToIt()
    {
        GameObject prefab = GameObject.Find("SpawnManager").GetComponent<SpawnManager>().enemy[0].GetComponent<EnemyAI1>().ShootFire;
        Transform minion = Object.Instantiate(prefab, new Vector3(10, -20, 0), prefab.transform.rotation).transform;
        Run("wait 1");
        // The ship sits at (0, -20), straight left of the minion. The minion therefore steps 0.1
        // toward x 0 in one frame and turns 90 degrees, which points its up axis along -x.
        Assert.Equal(9.9, minion.position.x, 3);
        Assert.Equal(90, minion.rotation.eulerAngles.z, 3);
    }

    [Fact]
    public void TheSpawnPointSpawnsAnEnemyEveryThreeSeconds()
    {
        // Three seconds is 150 frames of 0.02 s. With the load's frame, 149 frames have run at
        // this point and no enemy is expected, while after 154 frames there is one.
        Run("wait 148");
        Assert.Empty(Clones("enemy0"));
        Run("wait 5");
        Assert.Equal(0, Assert.Single(Clones("enemy0")).transform.position.x);
    }

    [Fact]
    public void AWavePlacesItsEnemiesOnItsLanes()
    {
        Run("send SpawnManager SpawnEnemy09");
        // These x values are those of ponto0, 2, 4, 6 and 7, from -35 + 10i: -35, -15, 5, 25 and
        // 35.
        Assert.Equal(new float[] { -35, -15, 5, 25, 35 }, Clones("enemy0").Select(o => o.transform.position.x));
        Assert.All(Clones("enemy0"), o => Assert.Equal(20, o.transform.position.y));
    }

    [Fact]
    public void EachAttackPressCostsThreeAndBackspaceRefills()
    {
        Run("ataque", "ataque");
        // Two presses at 3 each give 100 - 6 = 94.
        Assert.Equal(94, Energy);
        Run("backspace");
        Assert.Equal(100, Energy);
    }

    [Fact]
    public void TheBarStopsAtZeroWhereFillHidesUntilARefill()
    {
        GameObject fill = GameObject.Find("barOfEnergy").GetComponent<barOfEnergy>().barToDisable;
        // Thirty-four presses would cost 102, but the slider clamps at its minimum, so the value
        // stops at 0.
        for (int i = 0; i < 34; i++)
        {
            Run("ataque");
        }
        Assert.Equal(0, Energy);
        Assert.False(fill.activeSelf);
        Run("backspace");
        Assert.True(fill.activeSelf);
    }

    [Fact]
    public void HealAndDamageInOneFrameRefillFirstThenCost()
    {
        Run("ataque");
        AudioSource.played.Clear();
        // With both flags raised, the expected 97 comes from 97 refilled to 100 and then cost 3.
        // If the cost came first, the refill would end at 100.
        barOfEnergy.vida = true;
        barOfEnergy.perdeLife = true;
        Run("wait 2");
        Assert.Equal(97, Energy);
        Assert.Equal(new[] { "som1", "som4" }, Sounds);
    }

    [Fact]
    public void ARaisedSoundFlagPlaysOnceAndIsCleared()
    {
        gerenciadorSons.som3 = true;
        Run("wait 2");
        Assert.Equal(new[] { "som3" }, Sounds);
        Assert.False(gerenciadorSons.som3);
    }

    [Fact]
    public void TheMenuMusicSurvivesTheLoadAndTheGameRemovesIt()
    {
        Scene.Clear();
        // Loading the menu twice must still leave exactly one musica1.
        Run("menu", "menu");
        GameObject musica = Assert.Single(Scene.Objects, o => o.name == "musica1");
        Run("game");
        Assert.Same(musica, GameObject.Find("DestroiMusicaAntiga").GetComponent<DestroiMusicaAntiga>().musica);
        Assert.Null(GameObject.Find("musica1"));

        TextWriter standardError = System.Console.Error;
        var errors = new StringWriter();
        System.Console.SetError(errors);
        Run("menu", "game");
        Assert.NotNull(GameObject.Find("DestroiMusicaAntiga").GetComponent<DestroiMusicaAntiga>().musica);
        Run("game");
        System.Console.SetError(standardError);
        Assert.Equal("", errors.ToString());
    }

    [Fact]
    public void AComboKeyShakesTheCameraThenItComesBackToRest()
    {
        Transform camera = GameObject.Find("Main Camera").transform;
        Run("wButton");
        Assert.NotEqual((0f, 0f), (camera.position.x, camera.position.y));
        // Twelve more frames are 0.24 s, which is past the 0.2 s shake, so the camera is back at
        // its rest position.
        Run("wait 12");
        Assert.Equal((0f, 0f, -10f), (camera.position.x, camera.position.y, camera.position.z));
    }
}
