/*
 * Tests Form1 end to end by reading its private fields and calling its private methods through
 * reflection, giving each test its own temporary folder. The constructor writes a settings file
 * with no presentations before any form exists, and each test can overwrite it before calling
 * Open. A dialog is answered by starting a timer before the click that opens it. Create then waits
 * for Form1's static worker thread, so the asserts see the finished output and saved settings.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.IO.Compression;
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
		/// <summary>
		/// The GUID makes the folder unique to each test instance, so leftover files never carry
		/// over between tests.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "iPresentItTests-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The save folder itself is not created here.
		/// </summary>
		private readonly string saveFolder;
		private Form1 form;

		public Form1Tests()
		{
			saveFolder = Path.Combine(folder, "out");
			Directory.CreateDirectory(folder);
			// Writes empty lists so every test starts from the same known settings, even when a
			// test never calls SaveSettings itself.
			SaveSettings();
		}

		public void Dispose()
		{
			if (form != null)
			{
				form.Dispose();
			}
			// The recursive delete also removes the save folder and any slides written into it.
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

			// The string array is wrapped in an object array so that params passes it as one
			// argument, instead of spreading it into two.
			Call("addPresentation", new object[] { new[] { NewFile("talk.pptx"), NewFile("notes.pdf") } });
			// This file has the same name as the listed talk.pptx but a different path. The list
			// and the saved paths should keep the first one and only select it.
			Call("addPresentation", new object[] { new[] { NewFile(Path.Combine("other", "talk.pptx")) } });

			Assert.Equal(new[] { "talk.pptx", "notes.pdf" }, List.Items.Cast<string>());
			Assert.Equal(0, List.SelectedIndex);
			Assert.Equal(new[] { Path.Combine(folder, "talk.pptx"), Path.Combine(folder, "notes.pdf") }, new Settings().presentations.Cast<string>());
		}

		[Fact]
		public void DroppingTakesOnlyPresentations()
		{
			Open();

			// A text file alone is refused, but one presentation in the drag is enough to accept
			// it.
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

			// The answer is armed first because the click blocks in a modal dialog until the timer
			// presses a button.
			Answer("Yes");
			Control<Button>("remove_button").PerformClick();

			Assert.Equal(new[] { "kept.pptx" }, List.Items.Cast<string>());
			Assert.False(Directory.Exists(slides));
			Assert.Equal(new[] { kept }, new Settings().presentations.Cast<string>());
		}

		[Fact]
		public void ChoosingTheSaveFolderSavesItAndShowsItsName()
		{
			string chosen = Path.Combine(folder, "Slideshows");
			Directory.CreateDirectory(chosen);
			Open();
			// Setting the path before the click makes OK return this folder.
			Control<FolderBrowserDialog>("chooseFolderDialog").SelectedPath = chosen;

			Answer("OK");
			Control<Button>("choose_folder").PerformClick();

			Assert.Equal("Slideshows", Control<Button>("choose_folder").Text);
			Assert.Equal(chosen, new Settings().saveFolder);
		}

		[Fact]
		public void RegisterSavesTheKeyToTheSettings()
		{
			Open();

			Control<ToolStripMenuItem>("registerMenuItem").PerformClick();
			// The register window is found among the open forms after the click returns, and
			// Single requires exactly one of them.
			Form register = Application.OpenForms.OfType<register>().Single();
			register.Controls["productKey"].Text = "ENTERED-KEY";
			((Button)register.Controls["okButton"]).PerformClick();

			Assert.Equal("ENTERED-KEY", new Settings().ProductKey);
		}

		[Fact]
		public void CreatingWithoutAKeyKeepsSixSlidesAfterOK()
		{
			Open();
			// 9144000 × 6858000 EMU is 4:3, which is expected to give 1024 × 768 slides. Eight
			// slides are written so that the cut to six shows.
			string deck = Pptx("deck.v2.pptx", 8, 9144000, 6858000);
			Call("addPresentation", new object[] { new[] { deck } });

			Answer("OK");
			Create();

			// Dots in the file name become dashes in the slide folder's name.
			string[] slides = Slides("deck-v2");
			Assert.Equal(Enumerable.Range(1, 6).Select(i => "Slide000" + i + ".jpg"), slides.Select(Path.GetFileName));
			Assert.All(slides, slide => Assert.Equal(new Size(1024, 768), SlideSize(slide)));
			// The working folder in the temp directory must be gone after the run.
			Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), "deck-v2")));
			// The recorded date moves from DateTime.MinValue to the file's write time only when
			// the run completes.
			Assert.Equal(File.GetLastWriteTime(deck), new Settings().modDates[0]);
		}

		[Fact]
		public void CreatingWithNothingSelectedConvertsEveryFileAtTheOptimizedSize()
		{
			Open();
			// 16:9 should give 2560 × 1440 and 4:3 should give 2048 × 1536 once checkBox1 turns on
			// the optimized size.
			Call("addPresentation", new object[] { new[] { Pptx("wide.pptx", 1, 12192000, 6858000), Pptx("square.pptx", 1, 9144000, 6858000) } });
			Control<CheckBox>("checkBox1").Checked = true;
			// Escape is sent through the list's key handler to leave nothing selected, so every
			// listed file is converted.
			Call("presentationList_KeyPress", List, new KeyPressEventArgs((char)Keys.Escape));

			Answer("OK");
			Create();

			Assert.Equal(new Size(2560, 1440), SlideSize(Slides("wide").Single()));
			Assert.Equal(new Size(2048, 1536), SlideSize(Slides("square").Single()));
		}

		[Fact]
		public void CreatingATallSlideshowUsesTheTallWideCanvas()
		{
			Open();
			// This is 9:16 portrait, expected at 720 × 1280.
			Call("addPresentation", new object[] { new[] { Pptx("tall.pptx", 1, 6858000, 12192000) } });

			Answer("OK");
			Create();

			Assert.Equal(new Size(720, 1280), SlideSize(Slides("tall").Single()));
		}

		[Fact]
		public void CancellingTheEvaluationWritesNothing()
		{
			Open();
			string deck = Pptx("deck.pptx", 2, 9144000, 6858000);
			Call("addPresentation", new object[] { new[] { deck } });

			Answer("Cancel");
			Create();

			Assert.False(Directory.Exists(Path.Combine(saveFolder, "deck")));
			// After a cancel, the date stays DateTime.MinValue as SaveSettings wrote it.
			Assert.NotEqual(File.GetLastWriteTime(deck), new Settings().modDates[0]);
		}

		private ListBox List
		{
			get { return Control<ListBox>("presentationList"); }
		}

		private void SaveSettings(params string[] presentations)
		{
			Settings settings = new Settings();
			settings.presentations = new ArrayList(presentations);
			// One boxed MinValue per presentation keeps modDates parallel to presentations by
			// index.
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

		/// <summary>
		/// Writes a .pptx of the given slide size in EMU whose slides hold their own numbers.
		/// </summary>
		private string Pptx(string name, int slides, long width, long height)
		{
			const string p = "http://schemas.openxmlformats.org/presentationml/2006/main";
			const string a = "http://schemas.openxmlformats.org/drawingml/2006/main";
			string path = Path.Combine(folder, name);
			using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			{
				Write(zip, "ppt/presentation.xml", "<p:presentation xmlns:p='" + p + "'><p:sldSz cx='" + width + "' cy='" + height + "'/></p:presentation>");
				for (int i = 1; i <= slides; i++)
				{
					// The slide text carries its number so each slide differs.
					Write(zip, "ppt/slides/slide" + i + ".xml", "<p:sld xmlns:p='" + p + "' xmlns:a='" + a + "'><a:t>Slide " + i + "</a:t></p:sld>");
				}
			}
			return path;
		}

		private static void Write(ZipArchive zip, string entry, string xml)
		{
			using (StreamWriter writer = new StreamWriter(zip.CreateEntry(entry).Open()))
			{
				writer.Write(xml);
			}
		}

		/// <summary>
		/// The slides written in the presentation's folder under the save folder, in name order.
		/// </summary>
		private string[] Slides(string name)
		{
			// Zero-padded names such as Slide0001 make the string order the same as the slide
			// order.
			return Directory.GetFiles(Path.Combine(saveFolder, name)).OrderBy(f => f).ToArray();
		}

		private static Size SlideSize(string slide)
		{
			using (Bitmap image = new Bitmap(slide))
			{
				return image.Size;
			}
		}

		private void Open()
		{
			form = new Form1();
			form.Show();
			// Lets the messages queued by Show, such as the load and first paint, run before the
			// test acts.
			Application.DoEvents();
		}

		private T Control<T>(string name)
		{
			// A wrong name makes GetField return null, so the test fails with a
			// NullReferenceException.
			return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private object Call(string method, params object[] args)
		{
			return typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		/// <summary>
		/// Clicks Create and waits, keeping the window responsive, until the run has ended.
		/// </summary>
		private void Create()
		{
			Control<Button>("create").PerformClick();
			// Read after the click, because the click is what sets the static field to the new
			// thread.
			Thread worker = (Thread)typeof(Form1).GetField("worker", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			while (worker.IsAlive)
			{
				// Pumping messages lets the worker's calls back to the window and any dialogs it
				// opens get processed. A plain Join would block them.
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// Handles anything the worker posted just before it ended.
			Application.DoEvents();
		}

		/// <summary>
		/// Raises a drag event on the list for the files, as a drag from a file manager does, and
		/// returns the effect that the list set.
		/// </summary>
		private DragDropEffects Drag(string onEvent, params string[] files)
		{
			// Allowed effects are All and the current effect starts at None, so the returned value
			// is whatever the list's handler set.
			DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
			// The protected OnDragEnter or OnDragDrop raises the list's event, so Form1's handlers
			// run as they would for a real drag.
			typeof(ListBox).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { e });
			return e.Effect;
		}

		/// <summary>
		/// Clicks the button with this text on the next dialog that opens, as a user does.
		/// </summary>
		private static void Answer(string buttonText)
		{
			// A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
			// message loop.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// The open forms are copied to a list before filtering, and the ampersand is
				// stripped because it only marks the access key.
				Button button = Application.OpenForms.Cast<Form>().ToList()
					.Where(f => !(f is Form1))
					.SelectMany(f => f.Controls.OfType<Button>())
					.FirstOrDefault(b => b.Text.Replace("&", "") == buttonText);
				// When no dialog is open yet, the timer keeps polling every 100 ms.
				if (button != null)
				{
					timer.Dispose();
					// The timer is disposed first so it can't click twice. BeginInvoke runs the
					// click after the tick returns.
					button.BeginInvoke((MethodInvoker)button.PerformClick);
				}
			};
			timer.Start();
		}
	}
}
