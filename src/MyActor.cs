/*
 * Empty marker component that Scene puts on the player object.
 */
using UnityEngine;

public class MyActor : MonoBehaviour {
}
