/*
 * Two screen anchor positions, top as 0 and bottom as 1.
 */
using UnityEngine;

public enum AMPosition
{
    Top = 0,
    Bottom = 1
}
