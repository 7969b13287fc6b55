using UnityEngine;

// Used for passing Chartboost level types.
namespace ChartboostSDK
{
	/// <summary>
	/// Numbering starts at 1, so default(CBLevelType), which is zero, matches no named member.
	/// Casting zero from an unset field gives an unnamed value.
	/// </summary>
	public enum CBLevelType
    {
        // Highest level reached by the user, or an equivalent metric of progress. For example, "sub-level" for a recipe game.
        HIGHEST_LEVEL_REACHED = 1,	

                // The current visual area of the game.
                CURRENT_AREA = 2, 
        
                // The level of the player character (e.g. the rank, or gear score).
                CHARACTER_LEVEL = 3,
        
                // Represents a custom value that has an explicitly set sequential order.
                OTHER_SEQUENTIAL = 4,
        
                // Represents a custom value that lacks any implicit sequential order.
                OTHER_NONSEQUENTIAL = 5,
    }
}
