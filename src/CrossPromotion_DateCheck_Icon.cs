/*
 * Declares no members, so attaching it to an object changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class CrossPromotion_DateCheck_Icon : MonoBehaviour
{	
}
