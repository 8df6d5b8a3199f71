/*
 * Builds one labelled box for the thumbwheel sensitivity and one for the button sensitivity, each
 * filled from the preferences object it was given, plus OK and Cancel. OK copies both boxes back
 * into that same object; Cancel leaves it untouched. Both close the form with the matching
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelviZa.ViewPlexLib
{
	/// <summary>
	/// Edits how far the Image Adjustment panel's thumbwheels and buttons move brightness and
	/// contrast: multiples of the viewport's own increment. OK writes both into the preferences;
	/// the panel picks them up the next time a viewport becomes active.
	/// </summary>
	public class ImageAdjustSensitivityForm : Form
	{
		private VPPreferences m_Preferences;
		private NumericUpDown m_WheelSensitivity;
		private NumericUpDown m_ButtonSensitivity;

		public ImageAdjustSensitivityForm(VPPreferences preferences)
		{
			m_Preferences = preferences;
			Text = ViewPlexResources.ImageAdjustmentPanel_Brightness + " / " + ViewPlexResources.ImageAdjustmentPanel_Contrast;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(260, 112);

			m_WheelSensitivity = AddRow("Thumbwheel sensitivity", 12, preferences.imgAdjWheelSensitivity);
			m_ButtonSensitivity = AddRow("Button sensitivity", 44, preferences.imgAdjButtonSensitivity);

			Button ok = new Button();
			ok.Text = "OK";
			ok.Bounds = new Rectangle(88, 80, 80, 24);
			ok.Click += new EventHandler(OKButton_Click);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.Bounds = new Rectangle(172, 80, 80, 24);
			cancel.Click += new EventHandler(CancelButton_Click);
			Controls.Add(ok);
			Controls.Add(cancel);
			// Enter runs the OK handler and Esc the Cancel handler, so the keyboard follows the
			// same paths as the buttons.
			AcceptButton = ok;
			CancelButton = cancel;
		}

		private NumericUpDown AddRow(string text, int y, double value)
		{
			Label label = new Label();
			label.Text = text;
			label.Bounds = new Rectangle(8, y + 3, 150, 20);
			NumericUpDown box = new NumericUpDown();
			box.DecimalPlaces = 2;
			// Arrow keys step by 0.25, for example 1.00 to 1.25, while typed values keep two
			// decimal places.
			box.Increment = 0.25M;
			box.Minimum = 0.01M;
			box.Maximum = 100M;
			box.Bounds = new Rectangle(172, y, 80, 22);
			// Clamping keeps an out-of-range preference from making the Value setter throw: a
			// stored 0 shows as 0.01, and 250 shows as 100.
			box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
			Controls.Add(label);
			Controls.Add(box);
			return box;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Writes even when nothing changed, so a clamped value is saved in its clamped form.
			m_Preferences.imgAdjWheelSensitivity = (double)m_WheelSensitivity.Value;
			m_Preferences.imgAdjButtonSensitivity = (double)m_ButtonSensitivity.Value;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
