// Stand-ins for two Standard Assets character scripts, for Controller.cs, which only switches them
// off when a level ends. Here they read no input and move nothing.
using UnityEngine;

public class PlayerInputControllerC : MonoBehaviour
{
}

public class CharacterMotorC : MonoBehaviour
{
}
