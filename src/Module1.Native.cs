/*
 * Supplies the unmanaged memory, native string and decibel helpers the rest of Module1 uses.
 * Memory comes zero filled from Marshal.AllocHGlobal and is released through NativeFree, which
 * accepts null. A native string owns a separately allocated, zero-terminated char buffer together
 * with its length.
 */
using System;
using System.Runtime.InteropServices;
using StandardLibrary;
using ELREVIK.Measure;

// ********************************************************
// The native side of Module1: unmanaged memory, native strings,
// the dB conversions and the release functions.
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// Unmanaged memory, zero filled
	// ********************************
	internal static void* NativeAlloc(int bytes)
	{
		// At least one byte is allocated, so a zero-size request, as NewDoubles(0) makes, still
		// returns a pointer NativeFree can release.
		IntPtr p = Marshal.AllocHGlobal(Math.Max(bytes, 1));
		byte* b = (byte*)p;
		for (int i = 0; i < bytes; i++)
			b[i] = 0;
		return (void*)p;
	}

	internal static double* NewDoubles(int n)
	{
		return (double*)NativeAlloc(n * sizeof(double));
	}

	internal static void NativeFree(void* p)
	{
		if (p != null)
			Marshal.FreeHGlobal((IntPtr)p);
	}

	// ********************************
	// operator delete on a native object
	// ********************************
	internal static void delete(void* p)
	{
		NativeFree(p);
	}

	// ********************************
	// delete on every handle of a managed array
	// ********************************
	internal static void DeleteCliArray(Array array)
	{
		if (array == null)
			return;
		// Elements that are not IDisposable are skipped.
		foreach (object o in array)
		{
			IDisposable d = o as IDisposable;
			if (d != null)
				d.Dispose();
		}
	}

	// ********************************
	// Native strings
	// ********************************
	internal static NativeString* NativeString_New(string s)
	{
		NativeString* ns = (NativeString*)NativeAlloc(sizeof(NativeString));
		NativeString_Set(ns, s);
		return ns;
	}

	internal static void NativeString_Set(NativeString* ns, string s)
	{
		// The old buffer is freed first, so data must be null or come from NativeAlloc;
		// NativeString_New gets the null from the zero fill of the new struct. The extra char
		// stays zero as a terminator.
		NativeFree(ns->data);
		if (s == null)
			s = "";
		ns->length = s.Length;
		ns->data = (char*)NativeAlloc((s.Length + 1) * sizeof(char));
		for (int i = 0; i < s.Length; i++)
			ns->data[i] = s[i];
	}

	internal static string NativeString_Get(NativeString* ns)
	{
		if (ns == null || ns->data == null)
			return "";
		return new string(ns->data, 0, ns->length);
	}

	internal static void NativeString_Delete(NativeString* ns)
	{
		if (ns == null)
			return;
		NativeFree(ns->data);
		NativeFree(ns);
	}

	internal static void CharBuffer_Set(NativeCharBuffer* b, string s)
	{
		NativeString_Set((NativeString*)b, s);
	}

	internal static string CharBuffer_Get(NativeCharBuffer* b)
	{
		return NativeString_Get((NativeString*)b);
	}

	internal static char* getCharBufferData(NativeCharBuffer* b)
	{
		// A missing buffer is replaced by an empty one, so the caller always gets a valid,
		// zero-terminated pointer.
		if (b->data == null)
			CharBuffer_Set(b, "");
		return b->data;
	}

	// ********************************
	// dB and amplitude
	// ********************************
	internal static double DecibelToAmplitude(double dB)
	{
		// Example: 20 dB gives 10, and -6 dB gives about 0.5.
		return Math.Pow(10.0, dB / 20.0);
	}

	internal static double AmplitudeToLog(double amplitude)
	{
		// The absolute value gives a negative amplitude the same level as its positive one; an
		// amplitude of 0 gives negative infinity. Example: 0.1 gives -1, which LogToDecibel turns
		// into -20 dB.
		return Math.Log10(Math.Abs(amplitude));
	}

	internal static double LogToDecibel(double log)
	{
		return 20.0 * log;
	}
}
