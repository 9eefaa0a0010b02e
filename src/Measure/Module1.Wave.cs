/*
 * Writes a mono RIFF wave as 32-bit float or 16, 24 or 32-bit PCM. It reads back the first channel
 * of PCM or float wave data as doubles. The readers walk the chunks by seeking, so their stream
 * must support Position and Length.
 */
using System;
using System.IO;

// ********************************************************
// Wave files: one channel written in the format of the
// "Save wave file format" combo, the first channel read back
// ********************************************************
internal unsafe partial class Module1
{
	// ********************************
	// format: 0 = 32 bit float, 1 = 16 bit PCM, 2 = 24 bit PCM, 3 = 32 bit PCM
	// ********************************
	internal static void WriteWave(Stream stream, double* data, int n, int samplerate, int format)
	{
		int bits = (format == 1) ? 16 : (format == 2) ? 24 : 32;
		int bytesPerSample = bits / 8;
		BinaryWriter w = new BinaryWriter(stream);
		w.Write(new char[] { 'R', 'I', 'F', 'F' });
		// The RIFF size counts the 36 header bytes after this field plus the data. The byte rate
		// and block align assume one channel.
		w.Write(36 + n * bytesPerSample);
		w.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
		w.Write(16);
		w.Write((short)(format == 0 ? 3 : 1));
		w.Write((short)1);
		w.Write(samplerate);
		w.Write(samplerate * bytesPerSample);
		w.Write((short)bytesPerSample);
		w.Write((short)bits);
		w.Write(new char[] { 'd', 'a', 't', 'a' });
		w.Write(n * bytesPerSample);
		// full is the largest positive sample: 32767 for 16 bit. So 0.5 becomes round(16383.5) =
		// 16384, and -1.0 becomes -32767.
		double full = Math.Pow(2.0, bits - 1) - 1.0;
		for (int i = 0; i < n; i++)
		{
			double v = data[i];
			if (format == 0)
			{
				w.Write((float)v);
				continue;
			}
			// PCM clips at full scale
			v = Math.Max(-1.0, Math.Min(1.0, v));
			int s = (int)Math.Round(v * full);
			if (bits == 16)
				w.Write((short)s);
			else if (bits == 24)
			{
				// The low byte is written first, as little-endian 24-bit PCM.
				w.Write((byte)(s & 255));
				w.Write((byte)((s >> 8) & 255));
				w.Write((byte)((s >> 16) & 255));
			}
			else
				w.Write(s);
		}
		// The writer is flushed but not disposed, because disposing it would close the caller's
		// stream.
		w.Flush();
	}

	internal static void WriteWave(string filename, double* data, int n, int samplerate, int format)
	{
		using (FileStream f = new FileStream(filename, FileMode.Create, FileAccess.Write))
			WriteWave(f, data, n, samplerate, format);
	}

	// ********************************
	// Reads the first channel of a PCM (8..32 bit) or float (32/64 bit)
	// wave file into a new native buffer. Returns null when the stream
	// holds no wave data.
	// ********************************
	internal static double* ReadWave(Stream stream, out int n, out int samplerate)
	{
		n = 0;
		samplerate = 0;
		BinaryReader r = new BinaryReader(stream);
		if (new string(r.ReadChars(4)) != "RIFF")
			return null;
		r.ReadInt32();
		if (new string(r.ReadChars(4)) != "WAVE")
			return null;
		int formatTag = 0, channels = 0, bits = 0;
		while (stream.Position + 8 <= stream.Length)
		{
			string id = new string(r.ReadChars(4));
			int size = r.ReadInt32();
			// Chunks with an odd size are followed by a pad byte: a size of 5 skips 6 bytes.
			long next = stream.Position + size + (size & 1);
			if (id == "fmt ")
			{
				formatTag = r.ReadInt16();
				channels = r.ReadInt16();
				samplerate = r.ReadInt32();
				r.ReadInt32();
				r.ReadInt16();
				bits = r.ReadInt16();
				// WAVE_FORMAT_EXTENSIBLE: the sub format follows
				if (formatTag == -2 && size >= 26)
				{
					r.ReadInt16();
					r.ReadInt16();
					r.ReadInt32();
					formatTag = r.ReadInt16();
				}
			}
			else if (id == "data" && channels > 0)
			{
				int frameBytes = channels * bits / 8;
				// A truncated file yields only the whole frames present. For stereo 16 bit,
				// frameBytes is 4, so 40000 bytes give 10000 samples, each taken from the start of
				// its frame.
				n = (int)(Math.Min(size, stream.Length - stream.Position) / frameBytes);
				double* data = NewDoubles(n);
				for (int i = 0; i < n; i++)
				{
					byte[] frame = r.ReadBytes(frameBytes);
					data[i] = WaveSample(frame, formatTag, bits);
				}
				return data;
			}
			stream.Position = next;
		}
		return null;
	}

	internal static double* ReadWave(string filename, out int n, out int samplerate)
	{
		using (FileStream f = new FileStream(filename, FileMode.Open, FileAccess.Read))
			return ReadWave(f, out n, out samplerate);
	}

	static double WaveSample(byte[] b, int formatTag, int bits)
	{
		if (formatTag == 3)
			return (bits == 64) ? BitConverter.ToDouble(b, 0) : BitConverter.ToSingle(b, 0);
		switch (bits)
		{
			case 8:
				// 8-bit samples are unsigned around 128: 0 maps to -1.0 and 255 maps to 0.9921875.
				return (b[0] - 128) / 128.0;
			case 16:
				return BitConverter.ToInt16(b, 0) / 32768.0;
			case 24:
				// The three bytes go into the top of an int, and the arithmetic shift restores the
				// sign: bytes 00 00 80 give -8388608, which maps to -1.0.
				return ((b[0] << 8 | b[1] << 16 | b[2] << 24) >> 8) / 8388608.0;
			default:
				// 32 bit and any other width are read as 32-bit signed ints.
				return BitConverter.ToInt32(b, 0) / 2147483648.0;
		}
	}
}
