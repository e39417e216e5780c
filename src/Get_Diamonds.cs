using UnityEngine;

/// <summary>
/// weapon_1 declares a field of this type; nothing calls a member of it.
/// </summary>
public class Get_Diamonds : MonoBehaviour {
}
