using System;
using System.Reflection;
using NoJumpStamina;

// Does the loader's part: creates the plugin and calls its private Awake.
typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
var local = Player.m_localPlayer = new Player();
var other = new Player();
local.OnJump();
other.OnJump();
Console.WriteLine($"Local player's stamina: {local.m_stamina}");
Console.WriteLine($"Other player's stamina: {other.m_stamina}");
