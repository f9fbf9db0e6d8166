/*
 * Shows a dialog that loads the character choice, the show-previous-guesses flag and the low/high
 * number range from Properties.Settings.Default, lets the player change them, and writes them
 * back. Load fills the controls from the stored values. Save checks the two text boxes in order:
 * both filled, both parse as int, minimum below maximum. It writes nothing until every check
 * passes, so a rejected entry leaves stored settings as they were. Cancel closes without saving,
 * and clicking either picture selects its matching radio button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Number_Guesser
{
	public class frmSettings : Form
	{
		private IContainer components;
		private PictureBox picMonster;
		private PictureBox picWizard;
		private Label lblWhich;
		private Label lblShow;
		private RadioButton rbYes;
		private RadioButton rbNo;
		private Button btnSave;
		private Button btnCancel;
		private Panel panelCharacters;
		private RadioButton rbWizard;
		private RadioButton rbMonster;
		private Label label1;
		private Label label2;
		private TextBox txtMin;
		private TextBox txtMax;

		public frmSettings()
		{
			InitializeComponent();
		}

		private void frmSettings_Load(object sender, EventArgs e)
		{
			// check the correct radio boxes
			switch (Properties.Settings.Default.Character)
			{
				case "Monster":
					rbMonster.Checked = true;
					break;
				case "Wizard":
					rbWizard.Checked = true;
					break;
				// Any stored character value other than the two known names falls back to Monster.
				// This matches btnSave_Click, which saves Monster whenever Wizard is not checked.
				default:
					rbMonster.Checked = true;
					break;
			}

			if (Properties.Settings.Default.ShowPrevious == true)
			{
				rbYes.Checked = true;
			}

			else
			{
				rbNo.Checked = true;
			}
			
			txtMin.Text = Properties.Settings.Default.LowNumber.ToString();
			txtMax.Text = Properties.Settings.Default.HighNumber.ToString();
		}

		private void picMonster_Click(object sender, EventArgs e)
		{
			rbMonster.Checked = true;
		}

		private void picWizard_Click(object sender, EventArgs e)
		{
			rbWizard.Checked = true;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// make sure something is entered in the min and max *text* fields
			if (txtMax.Text.Trim() == "" || txtMin.Text.Trim() == "")
			{
				MessageBox.Show(this, "You must have entered both a minimum and maximum number.", "Number Guesser", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// end

			// overflow and format exception handling
			try
			{
				// A number too large for an int throws OverflowException here, and text that is not a
				// plain number throws FormatException, so the player sees a message instead of a crash.
				int.Parse(txtMin.Text);
				int.Parse(txtMax.Text);
			}
			catch (OverflowException)
			{
				MessageBox.Show(this, "Minimum and maximum numbers must be less than: " + int.MaxValue, "Number Guesser", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			catch (FormatException)
			{
				MessageBox.Show(this, "The minimum and maximum must be whole numbers.", "Number Guesser", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// end

			// make sure the maximum number is greater than the minium
			if (int.Parse(txtMin.Text) >= int.Parse(txtMax.Text))
			{
				// Equal values also land here: min 5 and max 5 gives 5 >= 5, so the saved range
				// always spans at least two numbers.
				MessageBox.Show(this, "Maximum number must be greater than the minimum number.", "Number Guesser", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// end

			// save the character selection
			if (rbWizard.Checked == true)
			{
				Properties.Settings.Default.Character = "Wizard";
			}

			else
			{
				Properties.Settings.Default.Character = "Monster";
			}
			// end
			// save the show previous guesses
			if (rbYes.Checked == true)
			{
				Properties.Settings.Default.ShowPrevious = true;
			}

			else
			{
				Properties.Settings.Default.ShowPrevious = false;
			}
			// end
			// save the min and max number values
			Properties.Settings.Default.LowNumber = int.Parse(txtMin.Text);
			Properties.Settings.Default.HighNumber = int.Parse(txtMax.Text);
			// end
			// save the settings & close
			Properties.Settings.Default.Save();
			// Save() runs before Close so the new values are persisted even though the form is
			// discarded.
			Close();
		}

		/// <summary>
		/// Blocking every key except numeric characters and backspace also blocks '-', so negative
		/// bounds cannot be typed. char.IsNumber accepts some Unicode numerals that int.Parse
		/// rejects, which the FormatException catch in btnSave_Click covers.
		/// </summary>
		private void txtMin_KeyPress(object sender, KeyPressEventArgs e)
		{
			// only allow numbers in this textbox
			if (char.IsNumber(e.KeyChar) == false && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		private void txtMax_KeyPress(object sender, KeyPressEventArgs e)
		{
			// only allow numbers in this textbox
			if (char.IsNumber(e.KeyChar) == false && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// rbWizard and rbMonster sit inside panelCharacters while rbYes and rbNo sit directly on
		/// the form. That gives two separate radio groups, so checking a character never unchecks
		/// Yes or No.
		/// </summary>
		private void InitializeComponent()
		{
			picMonster = new PictureBox();
			picWizard = new PictureBox();
			lblWhich = new Label();
			lblShow = new Label();
			rbYes = new RadioButton();
			rbNo = new RadioButton();
			btnSave = new Button();
			btnCancel = new Button();
			panelCharacters = new Panel();
			rbWizard = new RadioButton();
			rbMonster = new RadioButton();
			label1 = new Label();
			label2 = new Label();
			txtMin = new TextBox();
			txtMax = new TextBox();
			((ISupportInitialize)picMonster).BeginInit();
			((ISupportInitialize)picWizard).BeginInit();
			panelCharacters.SuspendLayout();
			SuspendLayout();
			// picMonster
			picMonster.Image = Properties.Resources.GuessMonster;
			picMonster.Location = new Point(20, 52);
			picMonster.Name = "picMonster";
			picMonster.Size = new Size(100, 117);
			picMonster.TabIndex = 0;
			picMonster.TabStop = false;
			picMonster.Click += new EventHandler(picMonster_Click);
			// picWizard
			picWizard.Image = Properties.Resources.GuessWiz;
			picWizard.Location = new Point(20, 175);
			picWizard.Name = "picWizard";
			picWizard.Size = new Size(100, 119);
			picWizard.TabIndex = 1;
			picWizard.TabStop = false;
			picWizard.Click += new EventHandler(picWizard_Click);
			// lblWhich
			lblWhich.AutoSize = true;
			lblWhich.Font = new Font("Arial", 12F);
			lblWhich.Location = new Point(17, 22);
			lblWhich.Name = "lblWhich";
			lblWhich.Size = new Size(309, 18);
			lblWhich.TabIndex = 4;
			lblWhich.Text = "Which character would you like to play with?";
			// lblShow
			lblShow.AutoSize = true;
			lblShow.Font = new Font("Arial", 12F);
			lblShow.Location = new Point(17, 316);
			lblShow.Name = "lblShow";
			lblShow.Size = new Size(329, 18);
			lblShow.TabIndex = 5;
			lblShow.Text = "Show the numbers you have already guessed?";
			// rbYes
			rbYes.AutoSize = true;
			rbYes.Font = new Font("Arial", 12F);
			rbYes.Location = new Point(69, 351);
			rbYes.Name = "rbYes";
			rbYes.Size = new Size(51, 22);
			rbYes.TabIndex = 6;
			rbYes.TabStop = true;
			rbYes.Text = "Yes";
			rbYes.UseVisualStyleBackColor = true;
			// rbNo
			rbNo.AutoSize = true;
			rbNo.Font = new Font("Arial", 12F);
			rbNo.Location = new Point(220, 351);
			rbNo.Name = "rbNo";
			rbNo.Size = new Size(46, 22);
			rbNo.TabIndex = 7;
			rbNo.TabStop = true;
			rbNo.Text = "No";
			rbNo.UseVisualStyleBackColor = true;
			// btnSave
			btnSave.Font = new Font("Arial", 12F);
			btnSave.Location = new Point(61, 480);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(75, 29);
			btnSave.TabIndex = 8;
			btnSave.Text = "Save";
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += new EventHandler(btnSave_Click);
			// btnCancel
			btnCancel.Font = new Font("Arial", 12F);
			btnCancel.Location = new Point(206, 480);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 29);
			btnCancel.TabIndex = 9;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			// panelCharacters
			panelCharacters.Controls.Add(rbWizard);
			panelCharacters.Controls.Add(rbMonster);
			panelCharacters.Location = new Point(144, 52);
			panelCharacters.Name = "panelCharacters";
			panelCharacters.Size = new Size(122, 242);
			panelCharacters.TabIndex = 10;
			// rbWizard
			rbWizard.AutoSize = true;
			rbWizard.Font = new Font("Arial", 12F);
			rbWizard.Location = new Point(20, 172);
			rbWizard.Name = "rbWizard";
			rbWizard.Size = new Size(75, 22);
			rbWizard.TabIndex = 5;
			rbWizard.TabStop = true;
			rbWizard.Text = "Wizard";
			rbWizard.UseVisualStyleBackColor = true;
			// rbMonster
			rbMonster.AutoSize = true;
			rbMonster.Font = new Font("Arial", 12F);
			rbMonster.Location = new Point(20, 48);
			rbMonster.Name = "rbMonster";
			rbMonster.Size = new Size(82, 22);
			rbMonster.TabIndex = 4;
			rbMonster.TabStop = true;
			rbMonster.Text = "Monster";
			rbMonster.UseVisualStyleBackColor = true;
			// label1
			label1.AutoSize = true;
			label1.Font = new Font("Arial", 12F);
			label1.Location = new Point(12, 402);
			label1.Name = "label1";
			label1.Size = new Size(134, 18);
			label1.TabIndex = 11;
			label1.Text = "Minimum Number:";
			// label2
			label2.AutoSize = true;
			label2.Font = new Font("Arial", 12F);
			label2.Location = new Point(12, 437);
			label2.Name = "label2";
			label2.Size = new Size(138, 18);
			label2.TabIndex = 12;
			label2.Text = "Maximum Number:";
			// txtMin
			txtMin.Location = new Point(152, 403);
			txtMin.Name = "txtMin";
			txtMin.Size = new Size(100, 20);
			txtMin.TabIndex = 13;
			txtMin.KeyPress += new KeyPressEventHandler(txtMin_KeyPress);
			// txtMax
			txtMax.Location = new Point(152, 435);
			txtMax.Name = "txtMax";
			txtMax.Size = new Size(100, 20);
			txtMax.TabIndex = 14;
			txtMax.KeyPress += new KeyPressEventHandler(txtMax_KeyPress);
			// frmSettings
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(356, 521);
			Controls.Add(txtMax);
			Controls.Add(txtMin);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(panelCharacters);
			Controls.Add(btnCancel);
			Controls.Add(btnSave);
			Controls.Add(rbNo);
			Controls.Add(rbYes);
			Controls.Add(lblShow);
			Controls.Add(lblWhich);
			Controls.Add(picWizard);
			Controls.Add(picMonster);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmSettings";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Settings";
			Load += new EventHandler(frmSettings_Load);
			((ISupportInitialize)picMonster).EndInit();
			((ISupportInitialize)picWizard).EndInit();
			panelCharacters.ResumeLayout(false);
			panelCharacters.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
