/*
 * Fills the static players list, builds a ball and checks the visuals that AddExtraBallVisuals is
 * expected to add once the plug-in is loaded, since its own body in the stub is empty. The checks
 * cover one candy ball per distinct Candy variant, the hat transforms inside those balls, the cuff
 * visuals for Cops, the render queues and the shock scale. A second match with only Cops must
 * produce no candy balls.
 */
using System.Linq;
using GameplayEntities;
using UnityEngine;
using Xunit;

namespace tests;

/// <summary>
/// The shared collection supplies the Host fixture that loads the plug-in, and it keeps these
/// classes from running in parallel over the static player list and model table.
/// </summary>
[Collection("plug-in")]
public class BallTests
{
    [Fact]
    public void AddExtraBallVisualsBuildsOneCandyBallPerVariantAndTheCuffsThePlayersNeed()
    {
        // The duplicate Candy Alt02 must yield a single candy ball, and Skate and the two Cop
        // specials add no candy ball.
        BallEntity ball = Ball(2.5f, (Character.Candy, CharacterVariant.Alt02), (Character.Candy, CharacterVariant.Alt02), (Character.Candy, CharacterVariant.Special03),
            (Character.Skate, CharacterVariant.Default), (Character.Cop, CharacterVariant.Special01), (Character.Cop, CharacterVariant.Special03));

        // Ball names carry the variant's enum number, in order of first appearance: Alt02 is 2 and
        // Special03 is 15.
        Assert.Equal(new[] { "candyBall2Visual", "candyBall15Visual" }, ball.candyballs);
        Assert.Equal(2, ball.hatTf.Length);
        Assert.NotNull(ball.hatTf[0]);
        // Each hat transform must be the exact centerhead/hat001 node built under its candy ball's
        // model.
        for (int i = 0; i < 2; i++)
            Assert.Same(ball.GetVisual(ball.candyballs[i]).gameObject.transform.Find("centerhead/hat001"), ball.hatTf[i]);
        Assert.Equal("candyBallSaturn", ball.GetVisual("candyBall15Visual").model.model);
        // Candy Special03 is a Lair entry in the model table, so its ball is expected to come from
        // the Lair bundle.
        Assert.Equal("Lair", ball.GetVisual("candyBall15Visual").model.EDKLFODCINA.name);
        Assert.Equal(1998, ball.GetVisual("bubbleVisual").renderQueue);
        Assert.NotNull(ball.GetVisual("cuffVisual"));
        Assert.NotNull(ball.GetVisual("cuffDetectiveVisual"));
        Assert.Equal("BallEntityVisuals", ball.GetVisual("cuffLuchaVisual").model.EDKLFODCINA.name);
        Assert.Equal((1999, 1998, 1998, 1900), (ball.GetVisual("glowVisual").renderQueue, ball.GetVisual("grindVisual").renderQueue,
            ball.GetVisual("shockVisual").renderQueue, ball.GetVisual("buntVisual").renderQueue));
        Assert.Equal(Vector3.one * 2.5f, ball.GetVisual("shockVisual").scale);

        // Two Cops without specials expect exactly five visuals: no bubble, no detective or Lucha
        // cuff and no candy ball.
        BallEntity copsOnly = Ball(1f, (Character.Cop, CharacterVariant.Default), (Character.Cop, CharacterVariant.Alt04));
        Assert.Equal(new[] { "buntVisual", "cuffVisual", "glowVisual", "grindVisual", "shockVisual" }, copsOnly.visuals.Keys.OrderBy(name => name));
        Assert.Empty(copsOnly.candyballs);
    }

    /// <summary>
    /// Clears the static list first, so players from an earlier call do not leak into this ball.
    /// </summary>
    private static BallEntity Ball(float shockScale, params (Character, CharacterVariant)[] players)
    {
        ALDOKEMAOMB.players.Clear();
        foreach ((Character character, CharacterVariant variant) in players)
            ALDOKEMAOMB.players.Add(new ALDOKEMAOMB(character, variant));
        BallEntity ball = new GameObject("ball").AddComponent<BallEntity>();
        ball.AddExtraBallVisuals(shockScale);
        return ball;
    }
}
