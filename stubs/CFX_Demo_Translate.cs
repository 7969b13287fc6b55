// Stand-in for the Cartoon FX demo script that moves an effect; the game only turns it off.
using UnityEngine;

public class CFX_Demo_Translate : MonoBehaviour { }
