// Stand-in for the game's Character and Player: only the members the plugin patches or reads.
public class Character
{
    public void Jump() { }
}

public class Player : Character
{
    public static Player m_localPlayer;
    public float m_stamina = 100f;

    public void OnJump()
    {
        Jump();
        UseStamina(10f);
    }

    public void UseStamina(float amount) { m_stamina -= amount; }
}
