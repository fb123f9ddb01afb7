using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using iPresent_It.Properties;
using Xunit;

// Form1 keeps its worker and settings in static fields, and all tests share one settings file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iPresent_It.Tests
{
	/// <summary>
	/// Drives the main window as a user does: through its buttons, menus, list events and dialogs.
	/// </summary>
	public class Form1Tests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "iPresentItTests-" + Guid.NewGuid().ToString("N"));
		private readonly string saveFolder;
		private Form1 form;

		public Form1Tests()
		{
			saveFolder = Path.Combine(folder, "out");
			Directory.CreateDirectory(folder);
			SaveSettings();
		}

		public void Dispose()
		{
			if (form != null)
			{
				form.Dispose();
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void StartListsTheSavedPresentations()
		{
			SaveSettings(NewFile("first.pptx"), NewFile("second.pdf"));

			Open();

			Assert.Equal(new[] { "first.pptx", "second.pdf" }, List.Items.Cast<string>());
		}

		[Fact]
		public void AddingSelectsAnEntryAlreadyListedInsteadOfAddingIt()
		{
			Open();
			Directory.CreateDirectory(Path.Combine(folder, "other"));

			Call("addPresentation", new object[] { new[] { NewFile("talk.pptx"), NewFile("notes.pdf") } });
			Call("addPresentation", new object[] { new[] { NewFile(Path.Combine("other", "talk.pptx")) } });

			Assert.Equal(new[] { "talk.pptx", "notes.pdf" }, List.Items.Cast<string>());
			Assert.Equal(0, List.SelectedIndex);
			Assert.Equal(new[] { Path.Combine(folder, "talk.pptx"), Path.Combine(folder, "notes.pdf") }, new Settings().presentations.Cast<string>());
		}

		[Fact]
		public void DroppingTakesOnlyPresentations()
		{
			Open();

			Assert.Equal(DragDropEffects.None, Drag("OnDragEnter", NewFile("readme.txt")));
			Assert.Equal(DragDropEffects.All, Drag("OnDragEnter", NewFile("readme.txt"), NewFile("a.pptx")));
			Drag("OnDragDrop", NewFile("a.pptx"), NewFile("b.ppt"), NewFile("readme.txt"), NewFile("c.pdf"), NewFile("d.docx"));

			Assert.Equal(new[] { "a.pptx", "b.ppt", "c.pdf" }, List.Items.Cast<string>());
		}

		[Fact]
		public void RemovingAfterYesTakesTheEntriesAndTheirSlideFolders()
		{
			string kept = NewFile("kept.pptx");
			SaveSettings(NewFile("talk.v2.pptx"), kept);
			// Dots in the file name become dashes in the slide folder's name.
			string slides = Path.Combine(saveFolder, "talk-v2");
			Directory.CreateDirectory(slides);
			File.WriteAllText(Path.Combine(slides, "Slide0001.jpg"), "");
			Open();
			List.SelectedIndex = 0;

			Answer("Yes");
			Control<Button>("remove_button").PerformClick();

			Assert.Equal(new[] { "kept.pptx" }, List.Items.Cast<string>());
			Assert.False(Directory.Exists(slides));
			Assert.Equal(new[] { kept }, new Settings().presentations.Cast<string>());
		}

		[Fact]
		public void RegisterSavesTheKeyToTheSettings()
		{
			Open();

			Control<ToolStripMenuItem>("registerMenuItem").PerformClick();
			Form register = Application.OpenForms.OfType<register>().Single();
			register.Controls["productKey"].Text = "ENTERED-KEY";
			((Button)register.Controls["okButton"]).PerformClick();

			Assert.Equal("ENTERED-KEY", new Settings().ProductKey);
		}

		private ListBox List
		{
			get { return Control<ListBox>("presentationList"); }
		}

		private void SaveSettings(params string[] presentations)
		{
			Settings settings = new Settings();
			settings.presentations = new ArrayList(presentations);
			settings.modDates = new ArrayList(presentations.Select(p => (object)DateTime.MinValue).ToList());
			settings.saveFolder = saveFolder;
			settings.disable_scaling = false;
			settings.ProductKey = "";
			settings.Save();
		}

		private string NewFile(string name)
		{
			string path = Path.Combine(folder, name);
			File.WriteAllText(path, "");
			return path;
		}

		private void Open()
		{
			form = new Form1();
			form.Show();
			Application.DoEvents();
		}

		private T Control<T>(string name)
		{
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private object Call(string method, params object[] args)
		{
			return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		/// <summary>
		/// Raises a drag event on the list for the files, as a drag from a file manager does, and
		/// returns the effect that the list set.
		/// </summary>
		private DragDropEffects Drag(string onEvent, params string[] files)
		{
			DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
			typeof(ListBox).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { e });
			return e.Effect;
		}

		/// <summary>
		/// Clicks the button with this text on the next dialog that opens, as a user does.
		/// </summary>
		private static void Answer(string buttonText)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Button button = Application.OpenForms.Cast<Form>().ToList()
					.Where(f => !(f is Form1))
					.SelectMany(f => f.Controls.OfType<Button>())
					.FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
				if (button != null)
				{
					timer.Dispose();
					button.BeginInvoke((MethodInvoker)button.PerformClick);
				}
			};
			timer.Start();
		}
	}
}
