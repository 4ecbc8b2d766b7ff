/*
 * Runs the defenders and attackers on a lane built for each test, drives frames through Engine,
 * and checks health, timers, animator flags, render layers, row positions and the attacker count.
 * Damage, heal amounts and timings come out of the units' own scripts, and each test sets only the
 * speeds, powers and counts it needs to make one rule visible.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
    public BattleTests()
    {
        // xUnit creates a new instance for every test, so each test starts on a freshly built
        // lane.
        Lane();
    }

    [Fact]
    public void HealerHealsItselfAndLivingDefendersInRangeUpToTheirMaximum()
    {
        var bulma = Plant<Bulma>(0, 0, 100);
        var hurt = Plant<Plant>(2, 0, 100);
        var dead = Plant<Plant>(3, 0, 100);
        var far = Plant<Plant>(20, 0, 100);
        // One frame lets the units initialise before their health is lowered, so the values set
        // afterwards are the ones the heal works on.
        Engine.Frame(0.05f);
        bulma.bloodVolume = 50;
        hurt.bloodVolume = 80;
        dead.bloodVolume = 0;
        far.bloodVolume = 10;
        // Within 2.7 s one heal of 30 lands. The healer goes from 50 to 80, the hurt defender is
        // capped at its 100, and the dead one at 0 and the one at x 20 stay unchanged.
        Engine.Run(2.7f, 0.05f);
        Assert.Equal(80, bulma.bloodVolume);
        Assert.Equal(100, hurt.bloodVolume);
        Assert.Equal(0, dead.bloodVolume);
        Assert.Equal(10, far.bloodVolume);
        Assert.True(hurt.halo.activeSelf);
        Assert.False(dead.halo.activeSelf);
        Engine.Run(0.5f, 0.05f);
        Assert.False(hurt.halo.activeSelf);
        // The timer restarts at the end of the heal: the next one comes two seconds later.
        hurt.bloodVolume = 10;
        // 2.3 s after the heal there is still nothing, and by 2.8 s the heal of 30 takes it from
        // 10 to 40.
        Engine.Run(2.3f, 0.05f);
        Assert.Equal(10, hurt.bloodVolume);
        Engine.Run(0.5f, 0.05f);
        Assert.Equal(40, hurt.bloodVolume);
    }

    [Fact]
    public void HealerAloneNeverHeals()
    {
        var bulma = Plant<Bulma>(0, 0, 100);
        Engine.Frame(0.05f);
        bulma.bloodVolume = 50;
        // With no other living defender in range the heal never starts, not even for the healer
        // itself, and Attack stays off.
        Engine.Run(5, 0.05f);
        Assert.Equal(50, bulma.bloodVolume);
        Assert.False(bulma.animator.GetBool("Attack"));
    }

    [Fact]
    public void OneShotStrikesFirstAttackerOfItsRowThenVanishes()
    {
        // The one-shot targets the first attacker in its own row. The stopped one at 5 comes
        // before the one at 6, and the row 1 attacker at 4 is ignored despite being nearer.
        var jiaozi = Plant<JiiaoZi>(0, 0);
        jiaozi.group = Obj("group", jiaozi);
        jiaozi.hitPower = 300;
        var other = Spawn<Drum>(4, 1);
        var first = Spawn<Drum>(5, 0);
        first.speed = 0;
        var second = Spawn<Drum>(6, 0);
        Engine.Frame(0.05f);
        Assert.True(jiaozi.animator.GetBool("Attack"));
        Assert.False(jiaozi.img.enabled);
        Assert.False(jiaozi.group.activeSelf);
        // No damage while striking.
        Assert.Equal(0, jiaozi.beAttacked(50, "beEated"));
        // During the strike its health reads -1 and hits return 0.
        Assert.Equal(-1, jiaozi.bloodVolume);
        Engine.Run(0.6f, 0.05f);
        // The animator ends at the target's x, so the strike travels to the target instead of
        // firing from the cell.
        Assert.Equal(first.transform.position.x, jiaozi.animator.transform.position.x, 3);
        Assert.True(first.bloodVolume <= 0);
        Assert.Equal(100, second.bloodVolume);
        Assert.Equal(100, other.bloodVolume);
        Assert.False(jiaozi);
        // Once it is destroyed, its grid cell is free again.
        Assert.False(jiaozi.myGrid.hasPlant);

        // With a slow strike, its target is killed and gone first: the unit still vanishes.
        var late = Plant<JiiaoZi>(0, 1);
        late.group = Obj("group", late);
        // At a fifth of normal speed the strike is still under way when its target is killed.
        late.animator.speed = 0.2f;
        Engine.Frame(0.05f);
        other.beAttacked(100);
        Engine.Run(3, 0.05f);
        Assert.False(other);
        Assert.False(late);
        Assert.False(late.myGrid.hasPlant);
    }

    [Theory]
    [InlineData(typeof(Krillin))]
    [InlineData(typeof(Shinhan))]
    [InlineData(typeof(XiaoWuKong))]
    [InlineData(typeof(Yamcha))]
    public void TimedDefendersStrikeAtFirstContactThenOnTheirTimer(System.Type type)
    {
        // The helper is generic and the type arrives as a theory argument, so the helper is called
        // through reflection with the same arguments the other tests pass.
        var plant = (LongZhuPlant)typeof(Scene).GetMethod("Plant", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(type).Invoke(null, new object[] { 0f, 0, 100, 10f });
        var aside = Spawn<Drum>(5, 1);
        var zombie = Spawn<Drum>(8, 0);
        zombie.speed = 0;
        Engine.Frame(0.05f);
        Assert.True(plant.animator.GetBool("Attack"));
        Engine.Run(0.6f, 0.05f);
        // The first hit does 30, and the attacker in row 1 is untouched.
        Assert.Equal(70, zombie.bloodVolume);
        Assert.Equal(100, aside.bloodVolume);
        // While striking, the unit draws on the PlantBullet layer, and afterwards it returns to
        // Default.
        Assert.Equal("PlantBullet", plant.img.sortingLayerName);
        Engine.Run(1, 0.05f);
        Assert.Equal("Default", plant.img.sortingLayerName);
        Assert.False(plant.animator.GetBool("Attack"));
        Engine.Run(3, 0.05f);
        // A second hit of 30 within the next 3 s shows that strikes after the first contact come
        // on a timer.
        Assert.Equal(40, zombie.bloodVolume);
    }

    [Fact]
    public void YamchaSoundsOnTheHitOthersAtTheStart()
    {
        var yamcha = Plant<Yamcha>(0, 0);
        var krillin = Plant<Krillin>(0, 1);
        Spawn<Drum>(5, 0).speed = 0;
        Spawn<Drum>(5, 1).speed = 0;
        Engine.Run(0.2f, 0.05f);
        // At 0.2 s Yamcha is still silent while Krillin already plays, so Yamcha sounds on the hit
        // and Krillin at the start of the strike.
        Assert.False(yamcha.audioSource.isPlaying);
        Assert.True(krillin.audioSource.isPlaying);
        Engine.Run(0.4f, 0.05f);
        Assert.True(yamcha.audioSource.isPlaying);
        Engine.Run(0.5f, 0.05f);
        Assert.False(krillin.audioSource.isPlaying);
    }

    [Fact]
    public void ShinhanDropsDestroyedTargetsKrillinKeepsSwinging()
    {
        var shinhan = Plant<Shinhan>(0, 0);
        var krillin = Plant<Krillin>(0, 1);
        var a = Spawn<Drum>(5, 0);
        var b = Spawn<Drum>(5, 1);
        a.speed = b.speed = 0;
        Engine.Run(1.2f, 0.05f);
        // The targets are destroyed without being killed. Shinhan drops them and stops, while
        // Krillin's Attack stays on.
        Object.Destroy(a.gameObject);
        Object.Destroy(b.gameObject);
        Engine.Run(2.5f, 0.05f);
        Assert.False(shinhan.animator.GetBool("Attack"));
        Assert.True(krillin.animator.GetBool("Attack"));
    }

    [Fact]
    public void DeadTargetLeavesTheCount()
    {
        var krillin = Plant<Krillin>(0, 0);
        // One hit kills the attacker, and by 4 s Attack is off, so a dead target no longer counts
        // as one in range.
        krillin.hitPower = 100;
        Spawn<Drum>(5, 0).speed = 0;
        Engine.Run(1.2f, 0.05f);
        Engine.Run(4, 0.05f);
        Assert.False(krillin.animator.GetBool("Attack"));
    }

    [Fact]
    public void AttackerReachingTheBodyIsCountedOnce()
    {
        var wukong = Plant<XiaoWuKong>(0, 0);
        var drum = Spawn<Drum>(3, 0);
        drum.speed = 5;
        // At speed 5 the attacker reaches the defender's body. It takes one hit of 30, not one
        // from the range and another from the body.
        Engine.Run(0.7f, 0.05f);
        Assert.Same(wukong, drum.plant);
        Assert.Equal(70, drum.bloodVolume);
    }

    [Fact]
    public void CommonBaseScalesSpeedLayersRowsFlashesAndCountsDeath()
    {
        var z = Spawn<Drum>(8, 3);
        var y = Spawn<Drum>(8, 3);
        // Spawning sets a speed between 1 and 1.5 and copies it to continueSpeed, the animator
        // speed and animSpeed.
        Assert.InRange(z.speed, 1, 1.5f);
        Assert.Equal(z.speed, z.continueSpeed);
        Assert.Equal(z.speed, z.myAnimator.speed, 3);
        Assert.Equal(z.speed, z.animSpeed, 3);
        Assert.Equal(100, z.bloodVolumeMax);
        var img = z.myAnimator.GetComponent<SpriteRenderer>();
        // Each row has its own layer, and a second attacker in the same row is drawn 20 orders
        // above the first.
        Assert.Equal("Zombie-3", img.sortingLayerName);
        Assert.Equal(20, y.myAnimator.GetComponent<SpriteRenderer>().sortingOrder - img.sortingOrder);
        Assert.Equal(6, z.transform.position.y);
        Assert.Equal(2, zm.zombieNum_now);

        Engine.Run(1, 0.05f);
        // Speed is in units per second, so after 1 s the attacker stands at 8 minus its speed.
        Assert.Equal(8 - z.speed, z.transform.position.x, 1);
        z.beAttacked(40);
        // A hit tints the sprite (1, 0, 0), and white returns within 0.3 s.
        Assert.Equal(new Color(1, 0, 0), img.color);
        Engine.Run(0.3f, 0.05f);
        Assert.Equal(Color.white, img.color);
        z.beAttacked(60);
        z.beAttacked(60);
        // 40 + 60 kills it. The extra 60 hit does not lower the count a second time, so the one
        // other attacker remains.
        Assert.Equal(1, zm.zombieNum_now);
        Assert.False(z.GetComponent<BoxCollider2D>().enabled);
        var x = z.transform.position.x;
        Engine.Run(0.5f, 0.05f);
        Assert.Equal("Die", z.myAnimator.currentClip);
        // During the Die clip the body no longer moves, and by 1.1 s after death it is destroyed.
        Assert.Equal(x, z.transform.position.x);
        Engine.Run(0.6f, 0.05f);
        Assert.False(z);
    }

    [Fact]
    public void RelayPassesRangeContactsOn()
    {
        var z = Prefab<Drum>();
        var reach = Obj("reach", z);
        reach.AddComponent<BoxCollider2D>().isTrigger = true;
        // The relay on the "reach" child forwards trigger contacts to the attacker's ZombiesEvent
        // through its private _e field.
        Engine.Set(reach.AddComponent<ZombiesAttack>(), "_e", z.GetComponentsInChildren<ZombiesEvent>(true)[0]);
        // A spawn x of 0.8 places the trigger over the defender at 0, so the first frame already
        // enters it.
        zm.bornX = 0.8f;
        var spawned = zm.Bulid(z, 0);
        var seen = new List<Collider2D>();
        spawned.GetComponentInChildren<ZombiesEvent>().OnTriggerEnter = seen.Add;
        spawned.GetComponentInChildren<ZombiesEvent>().OnTriggerExit = c => seen.Remove(c);
        var plant = Plant<Plant>(0, 0);
        Engine.Frame(0.05f);
        Assert.Contains(plant.GetComponent<BoxCollider2D>(), seen);
        // Moving the defender to y 4 takes it out of the trigger, and the exit removes it from the
        // list again.
        plant.transform.position = new Vector2(0, 4);
        Engine.Frame(0.05f);
        Assert.Empty(seen);
    }

    [Fact]
    public void CymbalStrikesOnceThenRemovesItself()
    {
        var plant = Plant<Plant>(0, 0, 100);
        var beside = Plant<Plant>(0, 1, 100);
        var cymbal = Spawn<Cymbal>(3, 0);
        cymbal.attackPower = 50;
        cymbal.speed = 2;
        Engine.Run(1.2f, 0.05f);
        Assert.True(cymbal.myAnimator.GetBool("Attack"));
        Assert.False(cymbal.myAnimator.GetBool("Walk"));
        Assert.Same(plant, cymbal.plant);
        // While it attacks, hits are ignored and its health reads -1.
        cymbal.beAttacked(500);
        Assert.Equal(-1, cymbal.bloodVolume);
        Engine.Run(1.2f, 0.05f);
        // Its single strike of 50 hits only the defender it touched. The neighbour in row 1 stays
        // at 100, and the cymbal removes itself, leaving the count at 0.
        Assert.Equal(50, plant.bloodVolume);
        Assert.Equal(100, beside.bloodVolume);
        Assert.False(cymbal);
        Assert.Equal(0, zm.zombieNum_now);
    }

    [Fact]
    public void CymbalPassingTheLineEndsTheGame()
    {
        // Starting at 0 at speed 10, it is past the line within a second.
        Spawn<Cymbal>(0, 0).speed = 10;
        Engine.Run(1, 0.05f);
        Assert.True(gm.gameOverWindow.activeSelf);
    }

    [Fact]
    public void DrumBitesOnATimerUntilTheDefenderDiesThenWalksOn()
    {
        var plant = Plant<Plant>(0, 0, 30);
        var drum = Spawn<Drum>(2, 0);
        drum.speed = 2;
        Engine.Run(0.6f, 0.05f);
        Assert.Same(plant, drum.plant);
        Engine.Run(0.5f, 0.05f);
        // Each bite takes 10. No second bite comes in the next 2 s, so bites are further apart
        // than that.
        Assert.Equal(20, plant.bloodVolume);
        Assert.False(drum.myAnimator.GetBool("Walk"));
        Engine.Run(2, 0.05f);
        Assert.Equal(20, plant.bloodVolume);
        Engine.Run(6, 0.05f);
        // Three bites empty the 30 health. The cell is freed and the attacker walks on until it
        // passes the line.
        Assert.False(plant);
        Assert.False(plant.myGrid.hasPlant);
        Assert.True(drum.myAnimator.GetBool("Walk"));
        Assert.False(gm.gameOverWindow.activeSelf);
        Engine.Run(3, 0.05f);
        Assert.True(gm.gameOverWindow.activeSelf);
    }

    [Fact]
    public void TambourineHoldsUpToItsCountAndHitsThemAll()
    {
        var plants = new[] { Plant<Plant>(0, 0, 25), Plant<Plant>(1, 0, 100), Plant<Plant>(2, 0, 100) };
        var tambourine = Spawn<Tambourine>(1, 0, 5);
        // A hold count of 2 makes it take the two nearest defenders and leave the third alone.
        Engine.Set(tambourine, "_attackCount", 2);
        Engine.Run(0.7f, 0.05f);
        Assert.False(tambourine.myAnimator.GetBool("Walk"));
        // Each held defender loses 10 per hit, so 25 becomes 15 and 100 becomes 90.
        Assert.Equal(new[] { 15, 90, 100 }, System.Array.ConvertAll(plants, p => p.bloodVolume));
        Engine.Run(6, 0.05f);
        Assert.Equal(100, plants[2].bloodVolume);
        Assert.False(tambourine.myAnimator.GetBool("Walk"));
        plants[0].beAttacked(100, "");
        plants[1].beAttacked(100, "");
        // Once both held defenders are dead, it walks again.
        Engine.Run(0.2f, 0.05f);
        Assert.True(tambourine.myAnimator.GetBool("Walk"));
    }

    [Fact]
    public void BossAttacksHopsRowsSpawnsAndItsDeathWins()
    {
        // Its Die clip must not destroy it (ZombiesEvent.Die): the win comes five seconds after.
        var boss = Prefab<Piccolo>(1, "DieEnd");
        // A trigger 3 wide with offset -1.5 reaches 3 units to the boss's left, far enough for the
        // defender at 3.
        var reach = Obj("reach", boss);
        var box = reach.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector2(3, 1);
        box.offset = new Vector2(-1.5f, 0);
        Engine.Set(reach.AddComponent<ZombiesAttack>(), "_e", boss.GetComponentsInChildren<ZombiesEvent>(true)[0]);
        Engine.Set(boss, "_text", Obj("text", boss, false));
        var drum = Prefab<Drum>();
        // This node lists three drums and the boss, and it is the one the boss uses for its spawn.
        zm.nodes.Add(new ZombieManagement.Node { zombies = { drum, drum, drum, boss } });
        var piccolo = (Piccolo)zm.Bulid(boss, 0);
        var plant = Plant<Plant>(3, 2, 1000);
        Assert.Equal(new Vector3(4.3f, 4), piccolo.transform.position);

        Engine.Run(1, 0.05f);
        // The boss does not walk, so it stays at x 4.3.
        Assert.Equal(4.3f, piccolo.transform.position.x, 3);
        piccolo.beAttacked(10);
        Assert.Equal(90, piccolo.bloodVolume);
        Engine.Run(1.25f, 0.05f);
        Assert.True(piccolo.myAnimator.GetBool("Attack"));
        piccolo.beAttacked(10);
        // While attacking it ignores hits, unlike before, when 10 damage took it to 90.
        Assert.Equal(90, piccolo.bloodVolume);
        Engine.Run(1, 0.05f);
        Assert.Equal(990, plant.bloodVolume);
        // After the strike it has moved to another row's y.
        Assert.Equal(zm.initPosY[piccolo.pos_row], piccolo.transform.position.y);

        // Five seconds in, one alive (three or fewer): the last node spawns all but the boss.
        Engine.Run(3, 0.05f);
        // With only itself alive after five seconds, the boss spawns the three drums from the
        // node, not a copy of itself.
        Assert.Equal(4, zm.zombieNum_now);
        Assert.Single(Object.FindObjectsOfType<Piccolo>());

        while (piccolo.myAnimator.GetBool("Attack")) Engine.Frame(0.05f);
        Engine.Frame(0.05f);
        piccolo.beAttacked(100);
        // On death it goes back to y 4, and the win window opens between 5.5 and 6.1 s later, with
        // the boss gone.
        Assert.Equal(4, piccolo.transform.position.y);
        Engine.Run(5.5f, 0.05f);
        Assert.False(gm.winWindow.activeSelf);
        Engine.Run(0.6f, 0.05f);
        Assert.True(gm.winWindow.activeSelf);
        Assert.False(piccolo);
    }
}
