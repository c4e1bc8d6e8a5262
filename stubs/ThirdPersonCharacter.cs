// Stand-in for Standard Assets' third-person character: the character's movement, which is not simulated here.
using UnityEngine;

public class ThirdPersonCharacter : MonoBehaviour { }
