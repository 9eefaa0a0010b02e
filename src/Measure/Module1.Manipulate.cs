using System;
using ELREVIK.Measure;

// ********************************************************
// Match A to B and stitching C = A -> B
// ********************************************************
internal unsafe partial class Module1
{
	const string TodoManipulate = "Manipulation: match A to B, stitching, reset A, QBox simulation, mic-calibration form";

	internal static void matchAToB(Measurement* a, Measurement* b, double fCenter, double nLengthOct, bool fMatchPhase) { throw new NotImplementedException(TodoManipulate); }
	internal static void stitchABC(Measurement* a, Measurement* b, Measurement* c, double fCenter, double nLengthOct, bool fMatchPhase) { throw new NotImplementedException(TodoManipulate); }
}
