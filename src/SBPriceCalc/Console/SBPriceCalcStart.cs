sealed class SBPriceCalcStart
{
	/// <summary>
	/// Start the program at the Small Basic compiler's entry point.
	/// </summary>
	static void Main()
	{
		// The whole calculator runs inside _Main; this only starts it.
		_SmallBasicProgram._Main();
	}
}
