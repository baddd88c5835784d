/*
 * Checks that a local player's jump spends no stamina while other players' jumps do, and that
 * stamina use after a jump is charged normally again, even when the jump throws.
 */
using System;
using System.Reflection;
using HarmonyLib;
using NoJumpStamina;
using Xunit;

public class PluginTests
{
    static PluginTests()
    {
        // Awake is private, so reflection calls it once, before any test in this class runs.
        typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
    }

    [Fact]
    public void LocalPlayersJumpCostsNoStamina()
    {
        var local = Player.m_localPlayer = new Player();
        local.OnJump();
        Assert.Equal(100f, local.m_stamina);
        local.UseStamina(5f);
        // Dropping from 100 to 95 shows the free-stamina effect ended with the jump.
        Assert.Equal(95f, local.m_stamina);
    }

    [Fact]
    public void OtherPlayersJumpTakesStamina()
    {
        Player.m_localPlayer = new Player();
        var other = new Player();
        other.OnJump();
        Assert.Equal(90f, other.m_stamina);
    }

    [Fact]
    public void JumpThatThrowsStillEndsTheScope()
    {
        var local = Player.m_localPlayer = new Player();
        var harmony = new Harmony("tests");
        // This prefix makes Jump throw partway through OnJump.
        harmony.Patch(AccessTools.Method(typeof(Character), "Jump"), new HarmonyMethod(Throw));
        Assert.Throws<InvalidOperationException>(local.OnJump);
        // Removing the throwing prefix keeps later jumps from failing.
        harmony.UnpatchAll("tests");
        local.UseStamina(5f);
        Assert.Equal(95f, local.m_stamina);
    }

    private static void Throw() => throw new InvalidOperationException();
}
