using System;
using System.Threading;

// ********************************************************
// STAND-IN for the sound device: no machine here has one.
// Every audio API of the API box has one "Loopback" input and one
// output device of four channels, joined as by a loopback cable: what
// is played on the selected output channels comes back on the selected
// input channel after the stream latency. The duplex stream is opened
// at the chosen rate and kept or stopped; while it runs, the peak
// levels go to Module1.OnStreamStatus every 100 ms.
// ********************************************************
namespace ELREVIK.PAudioII
{
	internal static unsafe class LoopbackDevice
	{
		public static readonly string[] Apis = { "MME", "Direct Sound", "ASIO" };
		public const int Channels = 4;
		// stream latency in milliseconds (a setting of the stand-in)
		public static double Latencyms = 5.0;

		static int api;
		static int input;
		static int output;
		static int samplerate = 44100;
		static int blockHandle;
		static int lastHandle;
		static Timer timer;
		// peaks since the last status
		static double inputPeak;
		static double outputPeak;
		static readonly object sync = new object();

		public static string[] InputDevices(int apiNo)
		{
			return new string[] { "Loopback In (" + Apis[apiNo] + ")" };
		}

		public static string[] OutputDevices(int apiNo)
		{
			return new string[] { "Loopback Out (" + Apis[apiNo] + ")" };
		}

		public static bool IsOpen
		{
			get { return timer != null; }
		}

		public static int LatencySamples
		{
			get { return (int)Math.Round(Latencyms * samplerate / 1000.0); }
		}

		// ********************************
		// Opens (or reopens) the duplex stream; false for a device that does not exist
		// ********************************
		public static bool Open(int apiNo, int inputNo, int outputNo, int rate)
		{
			Stop();
			if (apiNo < 0 || apiNo >= Apis.Length || inputNo != 0 || outputNo != 0)
				return false;
			api = apiNo;
			input = inputNo;
			output = outputNo;
			samplerate = rate;
			timer = new Timer(SendStatus, null, 100, 100);
			return true;
		}

		public static void Stop()
		{
			if (timer == null)
				return;
			timer.Dispose();
			timer = null;
			blockHandle = 0;
			Module1.OnStreamStatus(new StreamStatus());
		}

		// ********************************
		// The block being played, 0 when none
		// ********************************
		public static int Handle
		{
			get { return blockHandle; }
		}

		public static void StopBlock(int handle)
		{
			if (handle != 0 && handle == blockHandle)
				blockHandle = 0;
		}

		// ********************************
		// Plays n samples on the channels of outMask (bit i = channel i+1) and
		// returns the recording of channel inChannel (0..3): n + extra samples,
		// the played block after the latency, negated when fInvert; silence
		// when no output channel plays.
		// null when the stream is not open.
		// ********************************
		public static double* PlayRecord(double* data, int n, int outMask, int inChannel, bool fInvert, int extra, out int recLength)
		{
			recLength = 0;
			if (timer == null)
				return null;
			blockHandle = ++lastHandle;
			recLength = n + extra;
			double* rec = Module1.NewDoubles(recLength);
			double peakOut = 0;
			for (int i = 0; i < n; i++)
				peakOut = Math.Max(peakOut, Math.Abs(data[i]));
			if ((outMask & ((1 << Channels) - 1)) != 0)
			{
				int latency = LatencySamples;
				double sign = fInvert ? -1.0 : 1.0;
				for (int i = 0; i + latency < recLength && i < n; i++)
					rec[i + latency] = sign * data[i];
			}
			double peakIn = 0;
			for (int i = 0; i < recLength; i++)
				peakIn = Math.Max(peakIn, Math.Abs(rec[i]));
			lock (sync)
			{
				inputPeak = Math.Max(inputPeak, peakIn);
				outputPeak = Math.Max(outputPeak, peakOut);
			}
			blockHandle = 0;
			return rec;
		}

		static void SendStatus(object state)
		{
			StreamStatus status = new StreamStatus();
			lock (sync)
			{
				status.fRunning = true;
				status.inputPeak = inputPeak;
				status.outputPeak = outputPeak;
				inputPeak = outputPeak = 0;
			}
			Module1.OnStreamStatus(status);
		}

		public static string Info()
		{
			return "Audio library: loopback stand-in (no sound device)\n\n" +
				"API: " + Apis[api] + "\n" +
				"Input: " + InputDevices(api)[input] + ", " + Channels + " channels\n" +
				"Output: " + OutputDevices(api)[output] + ", " + Channels + " channels\n" +
				"Samplerate: " + samplerate + " Hz\n" +
				"Latency: " + LatencySamples + " samples (" + Latencyms + " msec)\n" +
				"Stream: " + (IsOpen ? "running" : "stopped");
		}

		public static string ControlPanel()
		{
			return "The loopback device has no ASIO control panel.";
		}
	}
}
