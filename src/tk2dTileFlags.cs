/*
 * High-byte bit flags for flipping and rotating tiles, combinable with OR.
 */
using System;
using UnityEngine;

[Flags]
public enum tk2dTileFlags 
{ 
	None			= 0,
	FlipX			= 0x01000000,
	FlipY			= 0x02000000,
	Rot90			= 0x04000000,
};
