/*
 * Wraps the LoopbackDevice stream calls for the module and keeps native StringVector lists: Set
 * empties the vector, then copies each managed string into a newly allocated NativeString slot,
 * and Free releases every item's data, then the item array.
 */
using System;
using ELREVIK.PAudioII;
using StandardLibrary;

// ********************************************************
// The audio stream functions
// ********************************************************
internal unsafe partial class Module1
{
	internal static int pAudioGetHandle() { return LoopbackDevice.Handle; }
	internal static void pAudioStopBlock(int handle) { LoopbackDevice.StopBlock(handle); }
	internal static void pAudioStopStream() { LoopbackDevice.Stop(); }
	internal static void releaseNativeResources() { LoopbackDevice.Stop(); }

	// ********************************
	// Device name lists
	// ********************************
	internal static void StringVector_Set(StringVector* v, string[] items)
	{
		// Whatever the vector already holds is released first, so Set can be called again on the
		// same vector to replace a list.
		StringVector_Free(v);
		v->items = (NativeString*)NativeAlloc(items.Length * sizeof(NativeString));
		v->size = items.Length;
		for (int i = 0; i < items.Length; i++)
			NativeString_Set(v->items + i, items[i]);
	}

	internal static void StringVector_Free(StringVector* v)
	{
		for (int i = 0; i < v->size; i++)
			NativeFree(v->items[i].data);
		NativeFree(v->items);
		// Setting items to null and size to 0 lets a later Free or Set run on this vector without
		// touching released memory.
		v->items = null;
		v->size = 0;
	}
}
