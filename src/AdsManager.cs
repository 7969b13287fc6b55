/*
 * Three enums numbered from zero: account names, game type, flip direction.
 */
using UnityEngine;
using UnityEngine.iOS;

public enum AccountName
{
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex,
	SyvaDor
}

public enum GameType
{
	Game3D,
	Game2D
}

public enum FlipMode { RightToLeft, LeftToRight };
