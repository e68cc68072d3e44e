// Stand-in for the engine's standard first-person controller: the game only switches it on and off.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}
