using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIK
{
	// ********************************************************
	// The record meter window: the peak levels of the running
	// stream as bars from -60 to 0 dBFS
	// ********************************************************
	internal static class VUMeterCtrl
	{
		const double FloorDB = -60.0;

		static Form form;
		static Timer timer;
		// the status from the audio stream (any thread) and the levels shown
		static PAudioII.StreamStatus status;
		static readonly object sync = new object();
		static double inputDB = FloorDB;
		static double outputDB = FloorDB;

		public static bool Visible()
		{
			return form != null && form.Visible;
		}

		public static void Show()
		{
			if (form == null)
			{
				form = new Form();
				form.Text = "Record Meter";
				form.ClientSize = new Size(260, 70);
				form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				form.ShowInTaskbar = false;
				form.Paint += Action_Paint;
				// The user's closing only hides, so the window keeps its place; an exit or a
				// shutdown closes it
				form.FormClosing += delegate(object sender, FormClosingEventArgs e)
				{
					e.Cancel = e.CloseReason == CloseReason.UserClosing;
					Hide();
				};
				timer = new Timer();
				timer.Interval = 100;
				timer.Tick += Action_Tick;
			}
			timer.Start();
			form.Show();
		}

		public static void Hide()
		{
			if (form == null)
				return;
			timer.Stop();
			form.Hide();
		}

		// the peaks gather until the next tick shows them
		public static void NewStreamStatus(ELREVIK.PAudioII.StreamStatus newStatus)
		{
			lock (sync)
			{
				status.fRunning = newStatus.fRunning;
				status.inputPeak = Math.Max(status.inputPeak, newStatus.inputPeak);
				status.outputPeak = Math.Max(status.outputPeak, newStatus.outputPeak);
			}
		}

		// the peaks fall back by 3 dB a tick
		static void Action_Tick(object sender, EventArgs e)
		{
			PAudioII.StreamStatus s;
			lock (sync)
			{
				s = status;
				status.inputPeak = status.outputPeak = 0;
			}
			inputDB = Math.Max(inputDB - 3.0, PeakDB(s.inputPeak));
			outputDB = Math.Max(outputDB - 3.0, PeakDB(s.outputPeak));
			form.Invalidate();
		}

		static double PeakDB(double peak)
		{
			if (peak <= 0.0)
				return FloorDB;
			return Math.Max(FloorDB, Module1.LogToDecibel(Module1.AmplitudeToLog(peak)));
		}

		static void Action_Paint(object sender, PaintEventArgs e)
		{
			bool fRunning;
			lock (sync)
				fRunning = status.fRunning;
			DrawBar(e.Graphics, 8, "In", inputDB);
			DrawBar(e.Graphics, 30, "Out", outputDB);
			e.Graphics.DrawString(fRunning ? "dBFS" : "Stream stopped", form.Font, Brushes.Black, 8, 52);
		}

		static void DrawBar(System.Drawing.Graphics g, int y, string label, double dB)
		{
			int width = 150;
			int filled = (int)(width * (dB - FloorDB) / -FloorDB);
			g.DrawString(label, form.Font, Brushes.Black, 8, y);
			g.FillRectangle(Brushes.Black, 40, y, width, 14);
			g.FillRectangle(dB > -3.0 ? Brushes.Red : Brushes.LimeGreen, 40, y, filled, 14);
			g.DrawString(dB <= FloorDB ? "---" : dB.ToString("F1"), form.Font, Brushes.Black, 200, y);
		}
	}
}
