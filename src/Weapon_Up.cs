/*
 * Upgrades the player's weapons from pickups. Trigger entries tagged Weapon_Plus, S_Weapon_Plus,
 * Roket_Plus and Orb_Plus each raise one counter. Each physics step, FixedUpdate compares every
 * counter to its tier thresholds and activates the one matching GameObject of that group while
 * deactivating the rest. An Energy pickup resets the Player_Health_3 on the same object to
 * health_2.
 */
using UnityEngine;

public class Weapon_Up : MonoBehaviour {

  Player_Health_3 myHealth;
  public int health_2 = 8;

  public GameObject weapon_1;
  public GameObject weapon_1X2;
  public GameObject weapon_1X3;
  public GameObject weapon_1X4;
    public GameObject weapon_1X5;

    public GameObject side_Weapon;
    public GameObject side_WeaponX2;
    public GameObject side_WeaponX3;
    public GameObject side_WeaponX4;

    public GameObject cannon_1;
    public GameObject cannon_2;

    public GameObject orb1;
    public GameObject orb2;
    public GameObject orb3;
    public GameObject orb4;

    /// <summary>
    /// Starts at 0, which matches no side-weapon tier, so the scene's initial side-weapon setup
    /// stays until the first S_Weapon_Plus pickup makes it 1.
    /// </summary>
    public int s_weap;
    public int roket;
    public int orbita;
    /// <summary>
    /// Starts at 1, which matches none of weap_2 to weap_5, so weapon_1 stays as the scene sets it.
    /// Past weap_5, for example at 6, no branch matches and weapon_1X5 stays active.
    /// </summary>
    public int weap = 1;
    /// <summary>
    /// Compared with healt_2 in FixedUpdate; this component only reads it.
    /// </summary>
    public int healt = 1;
    public int weap_2 = 2;
    public int weap_3 = 3;
    public int weap_4 = 4;
    public int weap_5 = 5;

    public int s_weap_1 = 1;
    public int s_weap_2 = 2;
    public int s_weap_3 = 3;
    public int s_weap_4 = 4;

    public int roket_1 = 1;
    public int roket_2 = 2;

    public int myOrb_1 = 1;
    public int myOrb_2 = 2;
    public int myOrb_3 = 3;
    public int myOrb_4 = 4;

    public int healt_2 = 2;


    void Start(){
    myHealth = GetComponent<Player_Health_3>();

    }

    void OnTriggerEnter(Collider col){

    if(col.gameObject.tag == "Weapon_Plus")
    {
      weap = weap + 1;
    }

    if(col.gameObject.tag == "S_Weapon_Plus")
    {
      s_weap = s_weap + 1;
    }

    if(col.gameObject.tag == "Roket_Plus")
    {
      roket = roket + 1;
    }

    if(col.gameObject.tag == "Orb_Plus")
    {
      orbita = orbita + 1;
    }

    if(col.gameObject.tag == "Energy")
    {
      // Sets both current and maximum health, so it is a full refill to health_2 (8 by default).
      myHealth.health = health_2;
      myHealth.maxHealth = health_2;
    }
  }

void FixedUpdate(){
      // Each group uses exact equality, so a counter between or beyond its thresholds leaves that
      // group's active objects as they were.
      if (weap == weap_2) {
        weapon_1.SetActive(false);
        weapon_1X2.SetActive(true);
        weapon_1X3.SetActive(false);
        weapon_1X4.SetActive(false);
        weapon_1X5.SetActive(false);
    }
      if (weap == weap_3)
      {
        weapon_1.SetActive(false);
        weapon_1X2.SetActive(false);
        weapon_1X3.SetActive(true);
        weapon_1X4.SetActive(false);
        weapon_1X5.SetActive(false);
      }
    if (weap == weap_4)
    {
      weapon_1.SetActive(false);
      weapon_1X2.SetActive(false);
      weapon_1X3.SetActive(false);
      weapon_1X4.SetActive(true);
      weapon_1X5.SetActive(false);
    }
        if (weap == weap_5)
        {
        weapon_1.SetActive(false);
        weapon_1X2.SetActive(false);
        weapon_1X3.SetActive(false);
        weapon_1X4.SetActive(false);
        weapon_1X5.SetActive(true);
    }

    if (s_weap == s_weap_1)
    {
      side_Weapon.SetActive(true);
      side_WeaponX2.SetActive(false);
        side_WeaponX3.SetActive(false);
        side_WeaponX4.SetActive(false);
    }
    if (s_weap == s_weap_2)
    {
      side_Weapon.SetActive(false);
      side_WeaponX2.SetActive(true);
        side_WeaponX3.SetActive(false);
        side_WeaponX4.SetActive(false);
    }
        if (s_weap == s_weap_3)
        {
            side_Weapon.SetActive(false);
            side_WeaponX2.SetActive(false);
            side_WeaponX3.SetActive(true);
            side_WeaponX4.SetActive(false);
        }
        if (s_weap == s_weap_4)
        {
            side_Weapon.SetActive(false);
            side_WeaponX2.SetActive(false);
            side_WeaponX3.SetActive(false);
            side_WeaponX4.SetActive(true);
        }

        // Only two cannon tiers exist; a third Roket_Plus pickup leaves cannon_2 active.
        if (roket == roket_1)
    {
      cannon_1.SetActive(true);
      cannon_2.SetActive(false);
    }
    if (roket == roket_2)
    {
      cannon_1.SetActive(false);
      cannon_2.SetActive(true);
    }
    if (orbita == myOrb_1)
    {
      orb1.SetActive(true);
      orb2.SetActive(false);
            orb3.SetActive(false);
            orb4.SetActive(false);
    }
    if (orbita == myOrb_2)
    {
      orb1.SetActive(false);
      orb2.SetActive(true);
            orb3.SetActive(false);
            orb4.SetActive(false);
    }
        if (orbita == myOrb_3)
        {
            orb1.SetActive(false);
            orb2.SetActive(false);
            orb3.SetActive(true);
            orb4.SetActive(false);
        }
        if (orbita == myOrb_4)
        {
            orb1.SetActive(false);
            orb2.SetActive(false);
            orb3.SetActive(false);
            orb4.SetActive(true);
        }
        // While healt equals healt_2, this branch runs every physics step and holds health at
        // health_2 whatever damage is taken.
        if(healt == healt_2)
    {
      myHealth.health = health_2;
      myHealth.maxHealth = health_2;
    }
    }

}
