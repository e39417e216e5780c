using UnityEngine;

/// <summary>
/// The player's health; Weapon_Up sets both values on an "Energy" pickup.
/// </summary>
public class Player_Health_3 : MonoBehaviour {
    public int health;
    public int maxHealth;
}
