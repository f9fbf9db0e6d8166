/*
 * Tests drive the settings dialog through its named controls and check what it writes to the user
 * settings. SetUp restores and saves the defaults (Monster, 1, 100), so every test starts from
 * them, and AssertSettingsUnchanged relies on that. Open keeps the shown form in a shared field,
 * which TearDown disposes. Calls that would block on a window run through CloseWhenOpen, whose
 * timer closes the window by its title.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Number_Guesser.Properties;

namespace Number_Guesser.Tests
{
	[TestFixture]
	public class SettingsDialogTests
	{
		private frmSettings form;

		[SetUp]
		public void ResetSettings()
		{
			// under Mono Reset acts only on values already read, and only in memory
			string loaded = Settings.Default.Character;
			Settings.Default.Reset();
			// Saving the defaults makes later Reload calls read them and not a previous test's
			// values.
			Settings.Default.Save();
		}

		[TearDown]
		public void CloseForm()
		{
			if (form != null)
			{
				form.Dispose();
			}
		}

		private void Open()
		{
			form = new frmSettings();
			form.Show();
		}

		private T Find<T>(string name) where T : Control
		{
			// The search covers nested controls; indexing throws IndexOutOfRangeException when no
			// control has that name.
			return (T)form.Controls.Find(name, true)[0];
		}

		private static void Raise(Control control, string method, EventArgs e)
		{
			// Picks the protected method whose one parameter matches the runtime type of e, so the
			// form's handlers run as if from real input.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		// runs the action while a timer closes the first open form with that title; true when one was closed
		private static bool CloseWhenOpen(string title, Action action)
		{
			bool closed = false;
			// A Windows Forms timer ticks on this thread only while a message loop is pumping,
			// which the blocking action supplies.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Text == title)
					{
						closed = true;
						// Stopping first keeps a later tick from closing a second window with the
						// same title.
						timer.Stop();
						open.Close();
						break;
					}
				}
			};
			timer.Start();
			action();
			timer.Dispose();
			return closed;
		}

		[Test]
		public void EntryPointOpensSettingsDialog()
		{
			MethodInfo main = typeof(frmSettings).Assembly.EntryPoint;
			// Main blocks in Application.Run until the dialog closes, so the timer is what ends
			// this call.
			Assert.IsTrue(CloseWhenOpen("Settings", delegate { main.Invoke(null, null); }));
		}

		[Test]
		public void LoadShowsSavedSettings()
		{
			Settings.Default.Character = "Wizard";
			Settings.Default.ShowPrevious = false;
			Settings.Default.LowNumber = 7;
			Settings.Default.HighNumber = 42;
			Open();
			Assert.IsTrue(Find<RadioButton>("rbWizard").Checked);
			Assert.IsTrue(Find<RadioButton>("rbNo").Checked);
			Assert.AreEqual("7", Find<TextBox>("txtMin").Text);
			Assert.AreEqual("42", Find<TextBox>("txtMax").Text);

			// an unknown character falls back to the monster
			form.Dispose();
			Settings.Default.Character = "Dragon";
			Open();
			Assert.IsTrue(Find<RadioButton>("rbMonster").Checked);
		}

		[Test]
		public void PictureClickPicksCharacter()
		{
			Open();
			Raise(Find<PictureBox>("picWizard"), "OnClick", EventArgs.Empty);
			Assert.IsTrue(Find<RadioButton>("rbWizard").Checked);
			Raise(Find<PictureBox>("picMonster"), "OnClick", EventArgs.Empty);
			Assert.IsTrue(Find<RadioButton>("rbMonster").Checked);
		}

		[Test]
		public void SaveWritesSettingsAndCloses()
		{
			Open();
			Find<RadioButton>("rbWizard").Checked = true;
			Find<RadioButton>("rbNo").Checked = true;
			Find<TextBox>("txtMin").Text = "7";
			Find<TextBox>("txtMax").Text = "42";
			Find<Button>("btnSave").PerformClick();
			// Closing a shown modeless form disposes it, so this shows Save closed the form.
			Assert.IsTrue(form.IsDisposed);
			// Reload rereads stored values, proving the form saved them and did not only set them
			// in memory.
			Settings.Default.Reload();
			Assert.AreEqual("Wizard", Settings.Default.Character);
			Assert.IsFalse(Settings.Default.ShowPrevious);
			Assert.AreEqual(7, Settings.Default.LowNumber);
			Assert.AreEqual(42, Settings.Default.HighNumber);
		}

		/// <summary>
		/// Cases cover an empty box, one past int.MaxValue in either box, letters, and equal
		/// bounds.
		/// </summary>
		[TestCase("", "42")]
		[TestCase("7", "2147483648")]
		[TestCase("2147483648", "42")]
		[TestCase("abc", "42")]
		[TestCase("42", "42")]
		public void SaveRefusesBadNumbers(string min, string max)
		{
			Open();
			Find<RadioButton>("rbWizard").Checked = true;
			Find<TextBox>("txtMin").Text = min;
			Find<TextBox>("txtMax").Text = max;
			Assert.IsTrue(CloseWhenOpen("Number Guesser", Find<Button>("btnSave").PerformClick));
			// Still visible means the refusal left the dialog open.
			Assert.IsTrue(form.Visible);
			AssertSettingsUnchanged();
		}

		[Test]
		public void CancelClosesWithoutSaving()
		{
			Open();
			Find<RadioButton>("rbWizard").Checked = true;
			Find<TextBox>("txtMin").Text = "7";
			Find<Button>("btnCancel").PerformClick();
			Assert.IsTrue(form.IsDisposed);
			AssertSettingsUnchanged();
		}

		private static void AssertSettingsUnchanged()
		{
			Settings.Default.Reload();
			Assert.AreEqual("Monster", Settings.Default.Character);
			Assert.AreEqual(1, Settings.Default.LowNumber);
			Assert.AreEqual(100, Settings.Default.HighNumber);
		}

		[TestCase("txtMin")]
		[TestCase("txtMax")]
		public void NumberBoxesTakeOnlyDigits(string name)
		{
			Open();
			// '\b' is backspace: only the letter is marked handled, while the digit and backspace
			// pass.
			foreach (char key in "a5\b")
			{
				KeyPressEventArgs e = new KeyPressEventArgs(key);
				Raise(Find<TextBox>(name), "OnKeyPress", e);
				Assert.AreEqual(key == 'a', e.Handled, "key " + (int)key);
			}
		}
	}
}
