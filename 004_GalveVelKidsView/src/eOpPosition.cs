namespace GalveVel.Kids.View
{
	/// <summary>
	/// The ten cells of RootStage2133's _operation array, by position: P1 and P2 are the operands
	/// of the first sum, P3..P5 its answer choices, P6 the known operand of the second equation,
	/// P7..P9 its choices for the missing operand and P10 its result.
	/// </summary>
	public enum eOpPosition
	{
		P1,
		P2,
		P3,
		P4,
		P5,
		P6,
		P7,
		P8,
		P9,
		P10
	}
}
