using System;
using ELREVIK.Measure;
using StandardLibrary;

// ********************************************************
// The measurement list: 100 slots, 0..99
// ********************************************************
internal unsafe partial class Module1
{
	internal const int MeasurementListSize = 100;

	internal static MeasurementList* MeasurementList_New(int size) { throw new NotImplementedException(TodoMeasurement); }
	internal static void MeasurementList_DeleteArray(MeasurementList* list) { throw new NotImplementedException(TodoMeasurement); }
	internal static int MeasurementList_Size(MeasurementList* list) { throw new NotImplementedException(TodoMeasurement); }
	internal static Measurement* MeasurementList_Get(MeasurementList* list, int pos) { throw new NotImplementedException(TodoMeasurement); }
	internal static void MeasurementList_Clear(MeasurementList* list) { throw new NotImplementedException(TodoMeasurement); }
	internal static void MeasurementList_SortByHardwareSlot(MeasurementList* list) { throw new NotImplementedException(TodoMeasurement); }
	internal static void MeasurementList_Save(MeasurementList* list, NativeString* filename) { throw new NotImplementedException(TodoMeasurement); }
	internal static bool MeasurementList_OpenAppend(MeasurementList* list, NativeString* filename) { throw new NotImplementedException(TodoMeasurement); }
	internal static NativeCharBuffer* getMeasurementComment(MeasurementList* list, int pos) { throw new NotImplementedException(TodoMeasurement); }
}
