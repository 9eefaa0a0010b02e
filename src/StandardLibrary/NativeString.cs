namespace StandardLibrary
{
	// ********************************************************
	// Native strings and vectors in unmanaged memory, created and
	// freed by Module1 (NativeString_New, StringVector_New, ...).
	// ********************************************************

	// ********************************************************
	// A null terminated UTF-16 string
	// ********************************************************
	public unsafe struct NativeString
	{
		public char* data;
		public int length;
	}

	// ********************************************************
	// A list of strings (the device names of an audio API)
	// ********************************************************
	public unsafe struct StringVector
	{
		public NativeString* items;
		public int size;
	}

	// ********************************************************
	// A list of doubles (the frequencies of the frequency plot)
	// ********************************************************
	public unsafe struct DoubleVector
	{
		public double* items;
		public int size;
	}
}
