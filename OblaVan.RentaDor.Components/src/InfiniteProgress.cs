/*
 * A WinForms control that fills itself with a docked ProgressBar and loops it endlessly while
 * shown. A timer, created on first show, advances the bar every 200 ms and is stopped on hide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVan.RentaDor.Components {
	public class InfiniteProgress : Control {
		ProgressBar progressBar = new ProgressBar();
		Timer timer;
		public Color Color1;
		public Color Color2;
		public float Position;
		public float Step;

		public InfiniteProgress() {
			SetStyle(ControlStyles.DoubleBuffer, true);

			Controls.Add(progressBar);
			progressBar.Dock = DockStyle.Fill;
			progressBar.Maximum = 25;
			progressBar.Step = 2;
		}

		private void OnTick(object sender, EventArgs args) {
			// With Maximum 25 and Step 2, the bar steps 2, 4, …, 24, then is capped at 25. The
			// next tick resets it to Minimum before stepping again.
			if (progressBar.Maximum == progressBar.Value) {
				progressBar.Value = progressBar.Minimum;
			}

			progressBar.PerformStep();
		}

		protected override void OnVisibleChanged(EventArgs e) {
			if (Visible) {
				// The timer is created once and reused on later shows.
				if (timer == null) {
					timer = new Timer();
					timer.Interval = 200;
					timer.Tick += new EventHandler(OnTick);
				}

				timer.Start();
			}
			else if (timer != null) {
				timer.Stop();
			}

			base.OnVisibleChanged(e);
		}
	}
}
