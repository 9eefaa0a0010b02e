/*
 * Keeps a fixed array of measurement slots in native memory, and saves or loads the slots that
 * hold data as a zip archive. Each saved slot becomes one or more wave entries named after its
 * slot number, plus one element in an XML index written last. Opening reads that index in order
 * and fills empty slots from the matching wave entries. MeasurementCore is copied field by field
 * through reflection in both directions, so its public fields define the saved attributes.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Xml;
using ELREVIK.Measure;
using StandardLibrary;

// ********************************************************
// The measurement list: 100 slots, 0..99
// ********************************************************
internal unsafe partial class Module1
{
	internal const int MeasurementListSize = 100;

	// ********************************
	// A list of size empty measurements, contiguous in one block
	// ********************************
	internal static MeasurementList* MeasurementList_New(int size)
	{
		// The header and the item block are two separate allocations, and each item is initialised
		// in place.
		MeasurementList* list = (MeasurementList*)NativeAlloc(sizeof(MeasurementList));
		list->items = (Measurement*)NativeAlloc(size * sizeof(Measurement));
		list->size = size;
		for (int i = 0; i < size; i++)
			Measurement_Init(list->items + i);
		return list;
	}

	// ********************************
	// Frees the measurements; the list itself goes with delete
	// ********************************
	internal static void MeasurementList_DeleteArray(MeasurementList* list)
	{
		// Only the item block and each measurement's own buffers are released here. The size is
		// reset to 0, so later loops over this list do nothing.
		for (int i = 0; i < list->size; i++)
			Measurement_Free(list->items + i);
		NativeFree(list->items);
		list->items = null;
		list->size = 0;
	}

	internal static int MeasurementList_Size(MeasurementList* list) { return list->size; }
	internal static Measurement* MeasurementList_Get(MeasurementList* list, int pos) { return list->items + pos; }

	internal static void MeasurementList_Clear(MeasurementList* list)
	{
		for (int i = 0; i < list->size; i++)
			Measurement_Clear(list->items + i);
	}

	internal static void MeasurementList_Swap(MeasurementList* list, int a, int b)
	{
		// Whole structs are exchanged, so each measurement's buffer pointers move with it and
		// nothing is copied or freed.
		Measurement t = list->items[a];
		list->items[a] = list->items[b];
		list->items[b] = t;
	}

	// ********************************
	// Measurements with data first, in their order, empty slots last
	// ********************************
	internal static void MeasurementList_SortByHardwareSlot(MeasurementList* list)
	{
		// j marks the next slot to fill. For slots [A, empty, B]: i=0 swaps 0 with 0 and sets j=1;
		// i=1 is skipped; i=2 swaps 2 with 1, giving [A, B, empty] with the order kept.
		for (int i = 0, j = 0; i < list->size; i++)
			if (Measurement_HasData(list->items + i))
				MeasurementList_Swap(list, i, j++);
	}

	// ********************************
	// The wav-zip-archive: for every slot with data (nn = slot number)
	//   nn.wav        the impulse, 32 bit float, at the measurement's samplerate
	//   nn-hd.wav     the harmonic impulses 2nd..10th one after another (log sweep only)
	//   nn-noise.wav  the noise segment (log sweep only)
	// and measurements.xml: <measurements><measurement slot= name= comment=
	// zero= delay= hdCount= hdLength= hdZero= preTops= (';' separated) and one
	// attribute per MeasurementCore field/></measurements>, invariant culture.
	// ********************************
	internal static void MeasurementList_Save(MeasurementList* list, NativeString* filename)
	{
		XmlDocument doc = new XmlDocument();
		XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("measurements"));
		// FileMode.Create truncates an existing file. Slots without data leave no trace, so their
		// numbers are missing from the archive.
		using (FileStream file = new FileStream(NativeString_Get(filename), FileMode.Create, FileAccess.Write))
		using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
		{
			for (int slot = 0; slot < list->size; slot++)
			{
				Measurement* m = list->items + slot;
				if (!Measurement_HasData(m))
					continue;
				// The two-digit name matches the slot attribute: slot 7 gives "07.wav".
				string wave = slot.ToString("00");
				XmlElement e = (XmlElement)root.AppendChild(doc.CreateElement("measurement"));
				e.SetAttribute("slot", slot.ToString());
				e.SetAttribute("name", Measurement_GetName(m));
				e.SetAttribute("comment", Measurement_GetComment(m));
				e.SetAttribute("zero", Invariant(m->zero));
				e.SetAttribute("delay", Invariant(m->delay));
				// The struct is boxed once so that FieldInfo.GetValue can read every field from
				// the same copy.
				object core = m->core;
				foreach (FieldInfo f in typeof(MeasurementCore).GetFields())
					e.SetAttribute(f.Name, Invariant(f.GetValue(core)));
				// The impulse is written as 32-bit float, so it reads back at float precision, not
				// double.
				ZipWave(zip, wave + ".wav", m->impulse, m->length, m->core.samplerate);
				// Measurements without harmonics get no hd attributes and no hd or noise entries.
				// ReadEntry uses the missing hdCount to tell them apart.
				if (m->harmonics == null)
					continue;
				e.SetAttribute("hdCount", m->hdCount.ToString());
				e.SetAttribute("hdLength", m->hdLength.ToString());
				e.SetAttribute("hdZero", m->hdZero.ToString());
				string[] tops = new string[m->hdCount];
				for (int k = 0; k < m->hdCount; k++)
					tops[k] = Invariant(m->preTops[k]);
				e.SetAttribute("preTops", string.Join(";", tops));
				// The harmonics are stored as one block of hdCount * hdLength samples: 9 harmonics
				// of 4096 samples give 36864.
				ZipWave(zip, wave + "-hd.wav", m->harmonics, m->hdCount * m->hdLength, m->core.samplerate);
				if (m->noise != null)
					ZipWave(zip, wave + "-noise.wav", m->noise, m->hdLength, m->core.samplerate);
			}
			// The index can only be written after the loop, once every element has been added.
			using (Stream s = zip.CreateEntry("measurements.xml").Open())
				doc.Save(s);
		}
	}

	// doubles round trip
	static string Invariant(object v)
	{
		// "R" keeps doubles exact when parsed back. Other values, such as ints and bools, use the
		// invariant converter, which Convert.ChangeType reverses on load.
		return (v is double) ? ((double)v).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
	}

	static void ZipWave(ZipArchive zip, string name, double* data, int n, int samplerate)
	{
		// WriteWave flushes without closing, so disposing the entry stream here completes the
		// entry.
		using (Stream s = zip.CreateEntry(name).Open())
			WriteWave(s, data, n, samplerate, 0);
	}

	// the first channel of a wave entry, null when the entry is missing
	static double* UnzipWave(ZipArchive zip, string name, out int n)
	{
		// The entry's sample rate is read and then dropped, because the measurement's rate comes
		// from the index.
		int samplerate;
		n = 0;
		ZipArchiveEntry entry = zip.GetEntry(name);
		if (entry == null)
			return null;
		// ReadWave seeks, the entry stream cannot
		MemoryStream copy = new MemoryStream();
		using (Stream s = entry.Open())
			s.CopyTo(copy);
		// The copy is rewound so ReadWave starts at the RIFF header. The result may still be null
		// when the entry is not wave data.
		copy.Position = 0;
		return ReadWave(copy, out n, out samplerate);
	}

	// ********************************
	// Reads a wav-zip-archive (see MeasurementList_Save) into the first empty
	// slots, in the archive's order. False when the file cannot be read as one.
	// ********************************
	internal static bool MeasurementList_OpenAppend(MeasurementList* list, NativeString* filename)
	{
		try
		{
			using (FileStream file = new FileStream(NativeString_Get(filename), FileMode.Open, FileAccess.Read))
			using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Read))
			{
				ZipArchiveEntry index = zip.GetEntry("measurements.xml");
				if (index == null)
					return false;
				XmlDocument doc = new XmlDocument();
				using (Stream s = index.Open())
					doc.Load(s);
				// slot only moves forward, so each element goes to the next slot without data
				// after the previous search. Slots that already hold data are never overwritten.
				int slot = 0;
				foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("measurement"))
				{
					while (slot < list->size && Measurement_HasData(list->items + slot))
						slot++;
					// When no empty slot is left, the remaining elements are skipped and the call
					// still returns true.
					if (slot == list->size)
						break;
					MeasurementList_ReadEntry(list->items + slot, zip, e);
				}
			}
			return true;
		}
		catch (Exception e) when (e is IOException || e is InvalidDataException || e is XmlException || e is FormatException)
		{
			return false;
		}
	}

	static void MeasurementList_ReadEntry(Measurement* m, ZipArchive zip, XmlElement e)
	{
		// The saved slot number only picks the wave entries. The target slot is chosen by the
		// caller.
		string wave = int.Parse(e.GetAttribute("slot")).ToString("00");
		int n;
		double* data = UnzipWave(zip, wave + ".wav", out n);
		if (data == null)
			throw new InvalidDataException(wave + ".wav");
		Measurement_SetImpulse(m, data, n, double.Parse(e.GetAttribute("zero"), CultureInfo.InvariantCulture), 0);
		NativeFree(data);
		Measurement_SetName(m, e.GetAttribute("name"));
		Measurement_SetComment(m, e.GetAttribute("comment"));
		m->delay = double.Parse(e.GetAttribute("delay"), CultureInfo.InvariantCulture);
		// SetValue on a boxed struct changes that box, so the box is unboxed back into m->core
		// afterwards. Fields without an attribute keep their current values.
		object core = m->core;
		foreach (FieldInfo f in typeof(MeasurementCore).GetFields())
			if (e.HasAttribute(f.Name))
				f.SetValue(core, Convert.ChangeType(e.GetAttribute(f.Name), f.FieldType, CultureInfo.InvariantCulture));
		m->core = (MeasurementCore)core;
		// This is set after the reflection loop, so a saved fDirty attribute cannot override it.
		m->core.fDirty = true;
		if (!e.HasAttribute("hdCount"))
			return;
		m->hdCount = int.Parse(e.GetAttribute("hdCount"));
		m->hdLength = int.Parse(e.GetAttribute("hdLength"));
		m->hdZero = int.Parse(e.GetAttribute("hdZero"));
		// Either entry may be missing, and then the pointer is null.
		m->harmonics = UnzipWave(zip, wave + "-hd.wav", out n);
		m->noise = UnzipWave(zip, wave + "-noise.wav", out n);
		string[] tops = e.GetAttribute("preTops").Split(';');
		m->preTops = NewDoubles(m->hdCount);
		for (int k = 0; k < m->hdCount; k++)
			m->preTops[k] = double.Parse(tops[k], CultureInfo.InvariantCulture);
	}

	internal static NativeCharBuffer* getMeasurementComment(MeasurementList* list, int pos)
	{
		// The pointer points into the list's item block and is only valid until
		// MeasurementList_DeleteArray frees that block.
		return &MeasurementList_Get(list, pos)->comment;
	}
}
