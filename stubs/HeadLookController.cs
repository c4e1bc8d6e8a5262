// Stand-in for the head-look asset that turns the character's head; nothing turns here.
using UnityEngine;

public class HeadLookController : MonoBehaviour { }
