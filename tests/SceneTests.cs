/*
 * Checks scene behaviours that advance with the wait command: the walker's animation and position,
 * the car's movement and the panel's width.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    [Fact]
    public void TheWalkerWalksUntilAnEnemyThenAttacksWhileTheCarMoves()
    {
        LevelScene scene = Play.Level(1);
        Animator anim = scene.walker.GetComponent<Animator>();
        Play.Wait(1);
        // After one second the walker is near z 2, about 2 units per second.
        Assert.InRange(scene.walker.transform.position.z, 1.9f, 2.1f);
        Assert.Equal("walk", anim.state);

        Play.Do("touch", "Player");
        Assert.Equal("walk", anim.state);
        // Touching the Player changes nothing.
        Assert.Equal(0, scene.car.position.z);

        // Touching an Enemy stops the walker in attack3 while the car covers about 6 units in one
        // second.
        Play.Do("touch", "Enemy");
        float stop = scene.walker.transform.position.z;
        Play.Wait(1);
        Assert.Equal("attack3", anim.state);
        Assert.Equal(stop, scene.walker.transform.position.z);
        Assert.InRange(scene.car.position.z, 5.9f, 6.3f);
    }

    [Fact]
    public void ThePanelWidensToItsChildAfterASecond()
    {
        RectTransform panel = Play.Level(1).panel;
        Play.Wait(0.9f);
        // The width is still 300 at 0.9 seconds and reaches 600 by 1.1 seconds.
        Assert.Equal(300, panel.rect.width);
        Play.Wait(0.2f);
        Assert.Equal(600, panel.rect.width);
        Assert.Equal(100, panel.rect.height);
    }
}
