/*
 * Runs the main window, which keeps a list of PowerPoint and PDF files and turns each one into a
 * folder of fixed-size JPEG slide images. Three lists are kept in the same order at all times: the
 * full paths, the dates each file was last converted, and the file names in the list box. The
 * paths and dates are saved in the application settings. Create starts process_thread on a
 * background thread. For each chosen file, process_thread starts PPTExport or PDFExport on a
 * second STA thread, which exports slide images into a temp folder. process_thread then draws each
 * image onto a black canvas with scaleBitmap and saves it into a subfolder of the save folder. The
 * worker threads report back through updateUI, which posts a MyUIElements bundle to the UI thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using PowerPoint;
using Acrobat;

using Application = System.Windows.Forms.Application;
using Font = System.Drawing.Font;

namespace iPresent_It
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Class Declarations
		// Help to wait until threads complete
		// http://www.codeproject.com/cs/threads/marcthreads.asp
		// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemThreadingApartmentStateClassTopic.asp
		// http://www.codeguru.com/csharp/csharp/cs_misc/designtechniques/article.php/c5049

		private static string AppDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\JallaVel\\iPresent";

		/// <summary>
		/// The build thread running process_thread, or null. Adding, removing, choosing a folder,
		/// dragging files in and starting a build all check this field and do nothing while the
		/// thread is alive.
		/// </summary>
		private static Thread worker = null;
		/// <summary>
		/// The export thread that process_thread starts for one presentation and polls until it
		/// ends. FormClosing aborts it together with worker.
		/// </summary>
		private static Thread ConversionWorker = null;
		/// <summary>
		/// Index into currPresentations of the file being built. It is shared between threads:
		/// process_thread sets it, and PPTExport and PDFExport read it instead of taking a
		/// parameter.
		/// </summary>
		private static int currPresentation = 0;
		private static PowerPoint.Application ppApp = null;
		private static Acrobat.AcroApp pdfApp = null;
		private static iPresent_It.Properties.Settings mySettings = null;
		private static Font boldFont = null, regularFont = null;
		private static SolidBrush fontBrush = null;
		/// <summary>
		/// The list box's selected indices, captured when a build starts. An empty collection means
		/// every presentation is built. Form1_Idle clears it once the build ends.
		/// </summary>
		private static ListBox.SelectedIndexCollection selectedPresentations = null;
		/// <summary>
		/// While true, UpdateUI does not dispose the picture it replaces. The designer's resource
		/// image and the copy taken before each presentation therefore survive their first
		/// replacement.
		/// </summary>
		private static bool firstImage = true;

		/// <summary>
		/// Full paths of the presentations, in list box order. Index i here, in currModDates and in
		/// presentationList.Items always names the same file.
		/// </summary>
		public ArrayList currPresentations;
		/// <summary>
		/// The write time each presentation had when it was last converted. DrawItem compares it
		/// with the file's current write time.
		/// </summary>
		public ArrayList currModDates;

		/// <summary>
		/// A bundle of UI changes that a worker thread asks for. UpdateUI applies it on the UI
		/// thread. A null string or false flag leaves that part alone, except listEnabled, which is
		/// always applied.
		/// </summary>
		private class MyUIElements : EventArgs
		{
			public string statusMsg;
			public string timeMsg;
			public ProgressBarStyle currStyle;
			public bool progVisible;
			public bool progSet;
			public bool progStep;
			public int progValue;
			public int progMax;
			public Image newImage;
			public bool listEnabled;
			public bool refreshList;
			public bool waitCursor;

			/// <summary>
			/// Only copies its arguments. updateUI passes them in the same order as its own
			/// parameters.
			/// </summary>
			public MyUIElements(string statusMsg, string timeMsg, 
				ProgressBarStyle currStyle, bool progSet, bool progStep, bool progVisible, 
				int progValue, int progMax, Image newImage, bool listEnabled, bool refreshList, bool waitCursor)
			{
				this.statusMsg = statusMsg;
				this.timeMsg = timeMsg;
				this.currStyle = currStyle;
				this.progSet = progSet;
				this.progStep = progStep;
				this.progVisible = progVisible;
				this.progValue = progValue;
				this.progMax = progMax;
				this.newImage = newImage;
				this.listEnabled = listEnabled;
				this.refreshList = refreshList;
				this.waitCursor = waitCursor;
			}
		}

		private delegate void MyUIEventsHandler (object sender, MyUIElements e);
		#endregion

		/// <summary>
		/// The settings object is shared by every method through the static mySettings. On first
		/// run, Upgrade brings forward values stored by an earlier build of the settings, and the
		/// flag is cleared so this happens once.
		/// </summary>
		public Form1()
		{
			InitializeComponent();
			// Turns off the check that throws when a control is touched from a thread other than
			// the UI thread. process_thread reads progressBar1 values and shows message boxes with
			// this form as owner.
			CheckForIllegalCrossThreadCalls = false;
			Application.Idle += new EventHandler(this.Form1_Idle);
			mySettings = new iPresent_It.Properties.Settings();
			if (mySettings.isFirstRun)
			{
				mySettings.Upgrade();
				mySettings.isFirstRun = false;
			}
		}

		/// <summary>
		/// Runs whenever the UI message queue goes empty. Once the build thread has ended, it drops
		/// the thread and the captured selection so a new build can start, then forces a collection
		/// to free the bitmaps and COM objects of the last run.
		/// </summary>
		private void Form1_Idle(object sender, EventArgs e)
		{
			if (worker != null)
			{
				if (!worker.IsAlive)
				{
					worker = null;
					selectedPresentations = null;
					GC.Collect();
				}
			}
		}

		/// <summary>
		/// Ensures the per-user application data folder exists. CreateDirectory also creates any
		/// missing parent folders.
		/// </summary>
		private void setupAppDir()
		{
			if (!Directory.Exists(AppDirectory))
			{
				Directory.CreateDirectory(AppDirectory);
			}	
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			progressBar1.Visible = false;

			// Loads the scaling option into the check box. The form's settings object may differ
			// from the instance the designer binding uses.
			checkBox1.Checked = mySettings.disable_scaling;

			if (validateKey(mySettings.ProductKey))
			{
				purchaseIPresentItToolStripMenuItem.Visible = false;
			}

			// Settings from a fresh install may hold null lists. Empty lists are put in place so
			// the loops and Add calls below have something to work on.
			if (mySettings.presentations == null)
			{
				mySettings.presentations = new ArrayList();
			}

			if (mySettings.modDates == null)
			{
				mySettings.modDates = new ArrayList();
			}

			// The form's lists are the same ArrayList objects held by the settings, so changes to
			// them reach the settings before each Save.
			currPresentations = mySettings.presentations;
			currModDates = mySettings.modDates;

			foreach (string currPresentation in currPresentations)
			{
				presentationList.Items.Add(Path.GetFileName(currPresentation));
			}

			// Nothing is selected right after the list is filled, so the else branch runs. With no
			// selection, Create still works and builds every presentation, which is why it reads
			// "Slideshows".
			if (presentationList.SelectedIndices.Count > 0)
			{
				remove_button.Enabled = true;
				create.Enabled = true;
				removePresentationsToolStripMenuItem.Enabled = true;
				createSlideshowsToolStripMenuItem.Enabled = true;
			}
			else
			{
				remove_button.Enabled = false;
				removePresentationsToolStripMenuItem.Enabled = false;
				createSlideshowsToolStripMenuItem.Enabled = true;
				create.Enabled = true;
				create.Text = "&Create Slideshows";
				createSlideshowsToolStripMenuItem.Text = "&Create Slideshows";
			}

			// An empty save folder falls back to the user's Pictures folder. The button then shows
			// only the last folder name, for example "Pictures".
			if (mySettings.saveFolder.Length == 0)
			{
				mySettings.saveFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			}

			DirectoryInfo dir = new DirectoryInfo(mySettings.saveFolder);
			choose_folder.Text = dir.Name;

			// The fonts and brush used by presentationList_DrawItem are built here, because the
			// list is owner-drawn and they must exist before the first item is painted.
			boldFont = new Font(presentationList.Font, FontStyle.Bold);
			fontBrush = new SolidBrush(presentationList.ForeColor);
			regularFont = new Font(presentationList.Font, FontStyle.Regular);
		}

		private void add_button_Click(object sender, EventArgs e)
		{
			addPresentations();
		}

		/// <summary>
		/// The dialog is only shown here. Files are added by addPresentationDialog_FileOk, which
		/// shares addPresentation with drag and drop. Nothing happens while a build is running.
		/// </summary>
		private void addPresentations()
		{
			if (worker == null || !worker.IsAlive)
			{
				if (addPresentationDialog == null)
				{
					addPresentationDialog = new OpenFileDialog();
					addPresentationDialog.Multiselect = true;
					addPresentationDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}

				// Do not add to listbox here. It should be done in the "open" event
				// so that it can be caught from a dragdrop event.
				addPresentationDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Appends each file that is not already listed, keeping the three parallel lists in step.
		/// The settings are saved after every file that is added.
		/// </summary>
		private void addPresentation(string[] addFiles)
		{
			bool isFound = false;
			setupAppDir();

			// Light refresh - only when batch-adding presentations
			presentationList.BeginUpdate();

			foreach (string currFile in addFiles)
			{
				string currItem = Path.GetFileName(currFile);

				isFound = false;
				
				// A duplicate is matched by file name alone, not full path. For example, if
				// C:\a\Deck.ppt is listed, adding D:\b\Deck.ppt only selects the existing entry.
				// Both would build into the same output folder.
				int i = 0;
				while ((i < currPresentations.Count) && (isFound == false))
				{
					if ((Path.GetFileName((string)currPresentations[i])).Equals(currItem))
					{
						isFound = true;
						presentationList.SelectedIndex = i;
					}
					i = i + 1;
				}

				if (isFound == false)
				{
					// The stored date is set one day before the file's real write time. DrawItem
					// therefore sees the file as newer and shows it in bold until a build records
					// the real time.
					DateTime modDate = File.GetLastWriteTime(currFile);
					modDate = modDate.AddDays(-1);
					currPresentations.Add(currFile);
					currModDates.Add(modDate);
					presentationList.Items.Add(currItem);
					presentationList.SelectedIndex = currPresentations.Count-1;
					mySettings.presentations = currPresentations;
					mySettings.modDates = currModDates;
					mySettings.Save();
				}
			}

			// Refresh list only after all files are added
			presentationList.EndUpdate();
		}

		/// <summary>
		/// Runs when the user confirms the open dialog, with every file that was picked.
		/// </summary>
		private void addPresentationDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			addPresentation(((OpenFileDialog)sender).FileNames);
		}

		/// <summary>
		/// Keeps the buttons and menu text in step with the selection: singular for one item,
		/// plural for several. With no selection, only Remove is disabled, because Create then
		/// builds every presentation.
		/// </summary>
		private void presentationList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (presentationList.SelectedIndices.Count > 0)
			{
				remove_button.Enabled = true;
				removePresentationsToolStripMenuItem.Enabled = true;
				createSlideshowsToolStripMenuItem.Enabled = true;
				create.Enabled = true;
				if (presentationList.SelectedIndices.Count > 1)
				{
					create.Text = "&Create Slideshows";
					createSlideshowsToolStripMenuItem.Text = "&Create Slideshows";
					removePresentationsToolStripMenuItem.Text = "&Remove Presentations";
				}
				else
				{
					create.Text = "&Create Slideshow";
					createSlideshowsToolStripMenuItem.Text = "&Create Slideshow";
					removePresentationsToolStripMenuItem.Text = "&Remove Presentation";
				}
			}
			else
			{
				remove_button.Enabled = false;
				removePresentationsToolStripMenuItem.Enabled = false;
				createSlideshowsToolStripMenuItem.Enabled = true;
				create.Enabled = true;
				create.Text = "&Create Slideshows";
				createSlideshowsToolStripMenuItem.Text = "&Create Slideshows";
			}
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			addPresentations();
		}

		/// <summary>
		/// Asks for confirmation, then deletes the output folder of each selected presentation and
		/// removes it from the three lists. The updated lists are saved once at the end.
		/// </summary>
		private void removePresentations()
		{
			if (worker == null || !worker.IsAlive)
			{
				if (MessageBox.Show(this, 
					"Removing presentations will remove the slideshows from your iPod the next time you sync it with your PC.\nDo you want to permenantly remove the slideshow(s)?", 
					"Remove Presentations", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The loop walks from the end so that removing an item does not shift indices
					// still to be visited. With 1 and 3 selected out of 5, index 3 goes first,
					// then index 1.
					for (int i = currPresentations.Count - 1; i >= 0; i--)
					{
						if (presentationList.SelectedIndices.Contains(i))
						{
							// The output folder name is the file name without its extension, with
							// dots turned into dashes. "Q3.Review.pptx" maps to
							// saveFolder\Q3-Review, the same rule process_thread uses.
							string currDir = mySettings.saveFolder + "\\" + Path.GetFileNameWithoutExtension((string)currPresentations[i]).Replace('.', '-');
							try
							{
								// Errors are ignored, so a presentation that was never built, and
								// so has no folder, can still be removed from the list.
								Directory.Delete(currDir, true);
							}
							catch
							{
							}
						
							presentationList.Items.RemoveAt(i);
							currPresentations.RemoveAt(i);
							currModDates.RemoveAt(i);
						}
					}
					mySettings.presentations = currPresentations;
					mySettings.modDates = currModDates;
					mySettings.Save();
				}
			}
		}

		private void remove_button_Click(object sender, EventArgs e)
		{
			removePresentations();
		}

		/// <summary>
		/// Draws src onto one of four reused canvases and reports through HD and portrait which
		/// canvas holds the result. process_thread saves that canvas. portrait is only ever set to
		/// true, so the caller must pass it in as false. A square image counts as landscape and not
		/// HD.
		/// </summary>
		private void scaleBitmap(ref bool HD, ref bool portrait, Bitmap dest, Bitmap destHD, Bitmap destPortrait, Bitmap destPortraitHD, Bitmap src)
		{
			Rectangle srcRect = new Rectangle();
			Rectangle destRect = new Rectangle();

			// Portrait mode check
			if (src.Height > src.Width)
			{
				portrait = true;
			}

			// HD mode check
			if (((double)Math.Max(src.Width, src.Height) / (double)Math.Min(src.Width, src.Height)) >= 1.4)
			{
				// A ratio of the longer side to the shorter of 1.4 or more counts as wide, lying
				// (16:9) or standing (9:16). 16:9 is about 1.78 and is wide, 4:3 is about 1.33 and
				// is not. PPTExport uses the same threshold.
				HD = true;
				// The 1:1 settings draw the slide into a smaller rectangle, leaving a black
				// border. For landscape HD, the 1280x720 canvas gets a 1150x638 image starting at
				// (63,38). The zoom settings fill the whole canvas.
				if (!mySettings.disable_scaling)
				{
					// iPod 1:1
					if (portrait)
					{
						destRect.Width = 638;
						destRect.Height = 1150;
						destRect.X = 38;
						destRect.Y = 63;
					}
					else
					{
						destRect.Width = 1150;
						destRect.Height = 638;
						destRect.X = 63;
						destRect.Y = 38;
					}
				}
				else
				{
					// iPod zoom
					if (portrait)
					{
						destRect.Width = 1440;
						destRect.Height = 2560;
						destRect.X = 0;
						destRect.Y = 0;
					}
					else
					{
						destRect.Width = 2560;
						destRect.Height = 1440;
						destRect.X = 0;
						destRect.Y = 0;
					}
				}
				
				if (portrait)
				{
					// Portrait
					using (Graphics gScaled = Graphics.FromImage(destPortraitHD))
					{
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							gScaled.FillRectangle(Brushes.Black, 0, 0, 720, 1280);
						}
						else
						{
							// iPod zoom
							gScaled.FillRectangle(Brushes.Black, 0, 0, 1440, 2560);
						}

						srcRect.Width = src.Width;
						srcRect.Height = src.Height;

						// DrawImage stretches the whole source into destRect to fit that rectangle
						// exactly.
						gScaled.DrawImage(src, destRect, srcRect, GraphicsUnit.Pixel);
					}
				}
				else
				{
					// Landscape
					using (Graphics gScaled = Graphics.FromImage(destHD))
					{
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							gScaled.FillRectangle(Brushes.Black, 0, 0, 1280, 720);
						}
						else
						{
							// iPod zoom
							gScaled.FillRectangle(Brushes.Black, 0, 0, 2560, 1440);
						}

						srcRect.Width = src.Width;
						srcRect.Height = src.Height;

						gScaled.DrawImage(src, destRect, srcRect, GraphicsUnit.Pixel);
					}
				}
			}			
			else
			{
				// No-HD mode
				if (!mySettings.disable_scaling)
				{
					// iPod 1:1
					if (portrait)
					{
						// For 1:1 non-HD portrait, the 768x1024 canvas gets a 685x920 image at
						// (35,50). The landscape case mirrors these numbers on the 1024x768
						// canvas.
						destRect.Width = 685;
						destRect.Height = 920;
						destRect.X = 35;
						destRect.Y = 50;
					}
					else
					{
						destRect.Width = 920;
						destRect.Height = 685;
						destRect.X = 50;
						destRect.Y = 35;
					}
				}
				else
				{
					// iPod zoom
					if (portrait)
					{
						destRect.Width = 1536;
						destRect.Height = 2048;
						destRect.X = 0;
						destRect.Y = 0;
					}
					else
					{
						destRect.Width = 2048;
						destRect.Height = 1536;
						destRect.X = 0;
						destRect.Y = 0;
					}
				}

				if (portrait)
				{
					// Portrait
					using (Graphics gScaled = Graphics.FromImage(destPortrait))
					{
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							gScaled.FillRectangle(Brushes.Black, 0, 0, 768, 1024);
						}
						else
						{
							// iPod zoom
							gScaled.FillRectangle(Brushes.Black, 0, 0, 1536, 2048);
						}

						srcRect.Width = src.Width;
						srcRect.Height = src.Height;

						gScaled.DrawImage(src, destRect, srcRect, GraphicsUnit.Pixel);
					}
				}
				else
				{
					// Landscape
					using (Graphics gScaled = Graphics.FromImage(dest))
					{
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							gScaled.FillRectangle(Brushes.Black, 0, 0, 1024, 768);
						}
						else
						{
							// iPod zoom
							gScaled.FillRectangle(Brushes.Black, 0, 0, 2048, 1536);
						}

						srcRect.Width = src.Width;
						srcRect.Height = src.Height;

						gScaled.DrawImage(src, destRect, srcRect, GraphicsUnit.Pixel);
					}
				}
			}
		}

		/// <summary>
		/// Runs on ConversionWorker, which process_thread starts in an STA apartment. PowerPoint
		/// writes one JPEG per slide into outFile, the temp folder that process_thread has already
		/// created under the same name.
		/// </summary>
		[STAThread]
		private void PPTExport()
		{
			string outFile = Path.GetTempPath() + Path.GetFileNameWithoutExtension(currPresentations[currPresentation].ToString()).Replace('.', '-');

			Presentation ppPresentation = null;

			// Several PowerPoint versions can have problems opening normally. Try once with opening normally and once with OpenOld
			try
			{
				// The three false flags open the file read-only, without an untitled copy and
				// without a window.
				ppPresentation = ppApp.Presentations.Open(currPresentations[currPresentation].ToString(), Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
			}
			catch
			{
				try
				{
					ppPresentation = ppApp.Presentations.OpenOld(currPresentations[currPresentation].ToString(), Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse);
				}
				catch { }
			}

			// If neither open succeeded, ppPresentation is null. The exception is caught below,
			// nothing is exported, and process_thread finds an empty folder and builds no slides.
			try
			{
				// The export size follows the same rules as scaleBitmap: portrait when taller than
				// wide, and HD when the long side is at least 1.4 times the short side. The
				// picture is exported at the size of the canvas it will be drawn on.
				if (ppPresentation.PageSetup.SlideWidth < ppPresentation.PageSetup.SlideHeight)
				{
					// Portrait mode
					if (((double)ppPresentation.PageSetup.SlideHeight / (double)ppPresentation.PageSetup.SlideWidth) >= 1.4)
					{
						// Portrait HD mode
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							ppPresentation.Export(outFile, "JPG", 720, 1280);
						}
						else
						{
							// iPod zoom
							ppPresentation.Export(outFile, "JPG", 1440, 2560);
						}
					}
					else
					{
						// Portrait no-HD mode
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							ppPresentation.Export(outFile, "JPG", 768, 1024);
						}
						else
						{
							// iPod zoom
							ppPresentation.Export(outFile, "JPG", 1536, 2048);
						}
					}
				}
				else
				{
					// Landscape mode
					if (((double)ppPresentation.PageSetup.SlideWidth / (double)ppPresentation.PageSetup.SlideHeight) >= 1.4)
					{
						// Landscape HD mode
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							ppPresentation.Export(outFile, "JPG", 1280, 720);
						}
						else
						{
							// iPod zoom
							ppPresentation.Export(outFile, "JPG", 2560, 1440);
						}
					}
					else
						// Landscape no-HD mode
					{
						if (!mySettings.disable_scaling)
						{
							// iPod 1:1
							ppPresentation.Export(outFile, "JPG", 1024, 768);
						}
						else
						{
							// iPod zoom
							ppPresentation.Export(outFile, "JPG", 2048, 1536);
						}
					}
				}
				ppPresentation.Close();
			}
			catch { }
		}

		private static string PathConverter(string file)
		{
			try
			{
				file = file.Replace("\\", "/");
			}
			catch { }
			return "file:///" + file;
		}

		/// <summary>
		/// Builds a leading-backslash JPEG name with the number padded to four digits, so names
		/// sort in number order. With rootName null: 7 gives "\Slide0007.jpg", 42 gives
		/// "\Slide0042.jpg", and 1234 gives "\Slide1234.jpg".
		/// </summary>
		private static string fileName(string rootName, int i)
		{
			string s;
			if (rootName == null)
			{
				s = "\\Slide";
			}
			else
			{
				s = "\\" + rootName;
			}
			if (i < 10)
			{
				s = s + "000";
			}
			else if (i < 100)
			{
				s = s + "00";
			}
			else if (i < 1000)
			{
				s = s + "0";
			}
			s = s + (Convert.ToString(i)) + ".jpg";
			return s;
		}

		/// <summary>
		/// Runs on ConversionWorker in an STA apartment, which clipboard access needs. Acrobat
		/// renders each page to the clipboard, and the bitmap is read back and saved as
		/// Slide0001.jpg, Slide0002.jpg and so on in the temp folder.
		/// </summary>
		[STAThread]
		private void PDFExport()
		{
			AcroPDDoc pdDoc = null;
			AcroPDPage pdPage = null;
			string outFile = Path.GetTempPath() + Path.GetFileNameWithoutExtension(currPresentations[currPresentation].ToString()).Replace('.', '-');
			try
			{
				pdDoc = new AcroPDDocClass();
				if (pdDoc.Open(currPresentations[currPresentation].ToString()))
				{
					int nPageCount = pdDoc.GetNumPages();
					// Acrobat numbers pages from zero, and the file names start at one, so page 0
					// is saved as Slide0001.jpg.
					for (int nPage = 0; nPage < nPageCount; ++nPage)
					{
						pdPage = (AcroPDPage)pdDoc.AcquirePage(nPage);
						AcroPoint size = (AcroPoint)pdPage.GetSize();
						AcroRect area = new AcroRectClass();
						area.Left = 0;
						area.right = size.x;
						area.Top = 0;
						area.bottom = size.y;
						// Copies the whole page area, from (0,0) to the page size, at 100 percent
						// zoom, with no offset in the target.
						pdPage.CopyToClipboard(area, 0, 0, 100);
						System.Windows.Forms.IDataObject clipboardData = System.Windows.Forms.Clipboard.GetDataObject();
						if ((clipboardData != null)
							&& (clipboardData.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap)))
						{
							Bitmap image = (Bitmap)clipboardData.GetData(System.Windows.Forms.DataFormats.Bitmap);
							image.Save(outFile + fileName(null,nPage+1), System.Drawing.Imaging.ImageFormat.Jpeg);
							image.Dispose();
						}
						// Each page's COM object is released as soon as it is used, so Acrobat
						// does not hold every page of a long document at once.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(pdPage);
						pdPage = null;
					}
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(pdDoc);
				pdDoc = null;
			}
			catch
			{
				if (pdPage != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(pdPage);
				}
				if (pdDoc != null)
				{
					System.Runtime.InteropServices.Marshal.ReleaseComObject(pdDoc);
				}
				MessageBox.Show(this, "Adobe Acrobat Pro (version 7 or higher) is required to process your PDF presentations. Please ensure that it is installed before creating slideshows.",
					"Adobe Acrobat Unavailable", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
		
				Thread.CurrentThread.Abort();
			}
		}

		/// <summary>
		/// Checks the form of a product key. It must be exactly 14 characters. Fixed letters and
		/// character ranges are tested in turn at set positions, and a position that fails stops
		/// all further tests. Last, the XOR of the character codes, leaving out positions 4 and 9,
		/// must be zero. Any other length, including an empty string, fails.
		/// </summary>
		private bool validateKey(string key)
		{
			bool rt = true;
			if (key.Length == 14)
			{ // Length

				if (rt)
				{
					if (key[0] != 'R')
					{
						rt = false;
					}
				}

				// Web product code
				if (rt)
				{
					if (key[1] < 'D' || key[1] > 'O')
					{
						rt = false;
					}

				}
                
				// Product revision
				if (rt)
				{

					if (key[2] < '0' || key[2] > '3')
					{
						rt = false;
					}
				}

				// Web site code
				if (rt)
				{
					if (key[3] < 'K' || key[3] > 'M')
					{
						rt = false;
					}
				}
				
				// I constant
				if (rt)
				{
					if (key[5] != 'I')
					{
						rt = false;
					}
				}

				// User
				if (rt)
				{
					if (!char.IsNumber(key[6]) || key[6] < '5')
					{
						rt = false;
					}
				}

				// Version code
				if (rt)
				{
					if (!char.IsLetter(key[7]) || key[7] < 'R')
					{
						rt = false;
					}
				}

				// Platform
				if (rt)
				{
					if (key[8] < '2' || key[8] > '7')
					{
						rt = false;
					}
				}

				// Q constant
				if (rt)
				{
					if (key[10] != 'Q')
					{
						rt = false;
					}
				}

				// Post code
				if (rt)
				{
					if (key[11] < 'M' || key[11] > 'X')
					{
						rt = false;
					}
				}

				// Product version
				if (rt)
				{
					if (!char.IsNumber(key[12]))
					{
						rt = false;
					}
				}

				// Key Version
				if (rt)
				{
					if (!char.IsLetter(key[13]))
					{
						rt = false;
					}
				}
			
				// XOR test
				if (rt)
				{
					int x = 0;
					for (int i = 0; i < 14; i++)
					{
						if (i != 4 && i != 9)
						{
							x = x ^ key[i];
						}
					}
					if (x != 0)
					{
						rt = false;
					}
				}
			}
			else
			{
				rt = false;
			}

			return rt;
		}


		/// <summary>
		/// Updates the running average time per slide and shows an estimate of the time left. The
		/// text changes only on every third measured slide, to keep it from flickering.
		/// </summary>
		private void updateProgressTime(ref DateTime prevTime, ref double avgRuntime, ref Int64 sampleCount, Int64 totalEntries, Int64 currEntry)
		{
			DateTime currTime = DateTime.Now;
			double thisRuntime = currTime.Subtract(prevTime).TotalMilliseconds;
			prevTime = currTime;
			// A zero interval, where the clock did not move, is not counted as a sample.
			if (thisRuntime > 0)
			{
				sampleCount++;
				if (sampleCount == 1)
				{
					avgRuntime = thisRuntime;
				}
				else
				{
					// Incremental mean: new average = old average minus (old average minus this
					// time) divided by the sample count. With an average of 300 ms over 2 samples
					// and a third slide taking 600 ms, the result is 300 - (300 - 600) / 3 = 400
					// ms.
					avgRuntime = avgRuntime - ((avgRuntime - thisRuntime) / (sampleCount));
				}

				double timeRemaining = avgRuntime * (totalEntries - currEntry);

				if ((sampleCount % 3) == 0)
				{
					// Under 1.5 s shows "about 1 second". Up to 59 s rounds up, so 12400 ms gives
					// 13 seconds. Up to 90 s shows "about 1 minute". Beyond that, whole minutes
					// plus one, so 150000 ms gives 3 minutes.
					if (timeRemaining < 59000d)
					{
						if (timeRemaining < 1500)
						{
							updateUI(null, "Time remaining: about 1 second",
								ProgressBarStyle.Marquee, false, false, false,
								0, 0, null, false, false, false);
						}
						else
						{
							updateUI(null, "Time remaining: " + (int)(1 + timeRemaining/1000) + " seconds",
								ProgressBarStyle.Marquee, false, false, false,
								0, 0, null, false, false, false);
						}
					}
					else if (timeRemaining < 90000d)
					{
						updateUI(null, "Time remaining: about 1 minute",
							ProgressBarStyle.Marquee, false, false, false,
							0, 0, null, false, false, false);
					}
					else
					{
						updateUI(null, "Time remaining: " + (int)(1 + timeRemaining/60000) + " minutes",
							ProgressBarStyle.Marquee, false, false, false,
							0, 0, null, false, false, false);
					}
				}
			}
		}

		// Synchronization
		// http://sourceforge.net/forum/forum.php?thread_id=691962&forum_id=1094441

		public void updateUI(string statusMsg, string timeMsg,
			ProgressBarStyle currStyle, bool progSet, bool progStep, bool progVisible, 
			int progValue, int progMax, Image newImage, bool listEnabled, bool refreshList, bool waitCursor)
		{
			// Safe to call from any thread. The arguments are wrapped in a MyUIElements and queued
			// for UpdateUI on the UI thread.
			MyUIElements myUIElements = new MyUIElements(statusMsg, timeMsg, currStyle, progSet, progStep, progVisible, progValue, progMax, newImage, listEnabled, refreshList, waitCursor);
			object [] args = { this, myUIElements };

			// BeginInvoke does not wait, so the worker keeps going. Queued updates run in the
			// order they were posted.
			BeginInvoke (new MyUIEventsHandler (this.UpdateUI), args);
		}

		/// <summary>
		/// Applies one MyUIElements on the UI thread. It only does what the bundle's flags and
		/// non-null fields ask for.
		/// </summary>
		private void UpdateUI(object sender, MyUIElements e)
		{
			if (e.statusMsg != null)
			{
				status.Text = e.statusMsg;
			}

			if (e.timeMsg != null)
			{
				time_remaining.Text = e.timeMsg;
			}

			// progSet resets the bar's style, visibility and maximum. progStep moves it forward by
			// one step of 1. process_thread sets the maximum to the slide count, then steps once
			// for each slide.
			if (e.progSet)
			{
				progressBar1.Style = e.currStyle;
				progressBar1.Visible = e.progVisible;
				progressBar1.Maximum = e.progMax;
				progressBar1.Refresh();
			}

			if (e.progStep)
			{
				progressBar1.PerformStep();
				progressBar1.Refresh();
			}

			if (e.newImage != null)
			{
				// The picture box takes over the new image, and the image it replaced is disposed
				// unless it is the first one. The worker must therefore never reuse a bitmap it
				// has posted.
				Image tmpImage = curr_slide.Image;
				curr_slide.Image = e.newImage;
				curr_slide.Refresh();
				if (tmpImage != null && !firstImage)
				{
					tmpImage.Dispose();
				}
				firstImage = false;
			}

			if (e.waitCursor)
			{
				Cursor.Current = Cursors.WaitCursor;
			}

			// Applied on every call. The worker's updates pass false to keep the list disabled
			// during a build, and the final update passes true.
			presentationList.Enabled = e.listEnabled;

			if (e.refreshList)
			{
				presentationList.Refresh();
			}

		} //UpdateUI

		/// <summary>
		/// Runs on the worker thread. It builds each selected presentation, or all of them when
		/// none is selected, then saves the new conversion dates and restores the UI.
		/// </summary>
		private void process_thread()
		{
			// Reloads the settings so the scaling option and save folder reflect what was last
			// saved.
			mySettings.Reload();

			bool lic = validateKey(mySettings.ProductKey);

			bool PPisOpen = false;
			bool pdfIsOpen = false;

			// Records whether PowerPoint and Acrobat were already running, so that at the end only
			// an instance this run started is closed.
			Process[] procs = Process.GetProcessesByName("powerpnt");
			if (procs.Length > 0)
			{
				PPisOpen = true;
			}

			procs = Process.GetProcessesByName("acrobat");
			if (procs.Length > 0)
			{
				pdfIsOpen = true;
			}

			// Make sure our share output directories exist
			if (!Directory.Exists(mySettings.saveFolder))
			{
				Directory.CreateDirectory(mySettings.saveFolder);
			}

			if (!Directory.Exists(Path.GetTempPath()))
			{
				Directory.CreateDirectory(Path.GetTempPath());
			}

			// Without a valid key, the user is warned that only six slides are kept. Choosing
			// Cancel ends the build thread.
			if (!lic)
			{
				if (MessageBox.Show(this,
					"Thank you for trying iPresent It. Until you purchase iPresent It slideshows are limited to the first 6 slides of your presentations.\nIf you have already purchased iPresent It please enter your product key by selecting \"Register iPresent It...\" from the File menu.",
					"iPresent It Evaluation",
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Warning) == DialogResult.Cancel)
				{
					Thread.CurrentThread.Abort();
					return;
				}
			}

			Bitmap destLandscape, destLandscapeHD, destPortrait, destPortraitHD;
			// Four canvases are made once and reused for every slide. Their sizes match the export
			// sizes and the fills in scaleBitmap: 1:1 mode uses 1024x768, 1280x720 and their
			// portrait forms, and zoom mode doubles them.
			if (!mySettings.disable_scaling)
			{
				// iPod 1:1
				destLandscape = new Bitmap(1024, 768);
				destLandscapeHD = new Bitmap(1280, 720);
				destPortrait = new Bitmap(768, 1024);
				destPortraitHD = new Bitmap(720, 1280);
			}
			else
			{
				// iPod zoom
				destLandscape = new Bitmap(2048, 1536);
				destLandscapeHD = new Bitmap(2560, 1440);
				destPortrait = new Bitmap(1536, 2048);
				destPortraitHD = new Bitmap(1440, 2560);
			}

			destLandscape.SetResolution(300, 300);
			destLandscapeHD.SetResolution(300, 300);
			destPortrait.SetResolution(300, 300);
			destPortraitHD.SetResolution(300, 300);

			updateUI(null, null, ProgressBarStyle.Marquee, false, false, false,
				0, 0, null, false, false, false);

			currPresentation = 0;
			while (currPresentation < currPresentations.Count)
			{
				// selectedPresentations is empty when nothing was selected, so every presentation
				// is built.
				if (selectedPresentations.Contains(currPresentation) || selectedPresentations.Count == 0)
				{

					// Create output directories
					string oName = Path.GetFileNameWithoutExtension(currPresentations[currPresentation].ToString()).Replace('.', '-');
					string subDirOut = mySettings.saveFolder + "\\" + oName;
					string tmpDirOut = Path.GetTempPath() + oName;

					// A copy of the picture shown before conversion. It is put back once the
					// presentation is done. The copy is made on the UI thread, after the updates
					// still queued there, since UpdateUI disposes each slide that it replaces. The
					// flag that UpdateUI reads is reset there too.
					Bitmap image1 = (Bitmap)Invoke(new Func<Bitmap>(() => { firstImage = true; return new Bitmap(this.curr_slide.Image); }));

					try
					{
						// The previous temp and output folders are cleared so that slides from an
						// older, longer version do not remain. Errors are ignored, for example
						// when a file in the folder is open.
						if (Directory.Exists(tmpDirOut))
						{
							Directory.Delete(tmpDirOut, true);
						}
						if (Directory.Exists(subDirOut))
						{
							Directory.Delete(subDirOut, true);
						}
					}
					catch { }

					Directory.CreateDirectory(subDirOut);

					// Create necessary presentation-specific objects
					bool isPDF = false;
					// .ppt and .pptx, in any letter case, go through PowerPoint. Every other
					// extension is treated as PDF.
					if ((Path.GetExtension(currPresentations[currPresentation].ToString()).Equals(".ppt", StringComparison.OrdinalIgnoreCase)) || (Path.GetExtension(currPresentations[currPresentation].ToString()).Equals(".pptx", StringComparison.OrdinalIgnoreCase)))
					{
						try
						{
							ppApp = new PowerPoint.Application();
						}
						catch
						{
							MessageBox.Show(this, 
								"PowerPoint is required to process your presentations. Please ensure that PowerPoint is installed before creating slideshows.",
								"PowerPoint Unavailable", 
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
		
							Thread.CurrentThread.Abort();

							updateUI("", null, ProgressBarStyle.Marquee, true, false, false,
								0, 0, null, false, false, false);
							return;
						}

						try
						{
							ppApp.ShowWindowsInTaskbar = Microsoft.Office.Core.MsoTriState.msoFalse;
							ppApp.WindowState = PowerPoint.PpWindowState.ppWindowMinimized;
						}
						catch { }
						// The export runs on its own thread so it can be given an STA apartment,
						// which the COM export needs, while this thread keeps the UI updated.
						ConversionWorker = new Thread(new ThreadStart(PPTExport));
					}
					else
					{
						isPDF = true;
						try
						{
							pdfApp = new AcroAppClass();
						}
						catch
						{
							MessageBox.Show(this, 
								"Adobe Acrobat Pro (version 7 or higher) is required to process your PDF presentations. Please ensure that it is installed before creating slideshows.",
								"Adobe Acrobat Unavailable", 
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
		
							Thread.CurrentThread.Abort();

							updateUI("", null, ProgressBarStyle.Marquee, true, false, false,
								0, 0, null, false, false, false);
							return;
						}

						ConversionWorker = new Thread(new ThreadStart(PDFExport));
					}

					// Start export/build thread
					updateUI("Extracting images from " + Path.GetFileName(currPresentations[currPresentation].ToString()), "",
						ProgressBarStyle.Marquee, true, false, true,
						0, 0, null, false, false, false);

					// Created just before the export starts, because both exporters write into
					// this folder under the same temp path and name.
					Directory.CreateDirectory(tmpDirOut);

					// Start thread
					ConversionWorker.SetApartmentState(ApartmentState.STA);
					ConversionWorker.Start();
					// Polls every 200 ms until the export ends. Each pass posts the wait cursor so
					// it stays visible.
					while (ConversionWorker.IsAlive)
					{
						updateUI(null, null,
							ProgressBarStyle.Marquee, false, false, false,
							0, 0, null, false, false, true);
						Thread.Sleep(200);
					}
					ConversionWorker = null;

					// Read directory
					string[] oFile = Directory.GetFiles(tmpDirOut);
					// GetFiles returns the files in no fixed order, and exported names are not
					// padded (Slide1 ... Slide10). The names differ only in their number, so the
					// shorter name comes first, then names of one length in character order.
					System.Array.Sort(oFile, (a, b) => a.Length != b.Length ? a.Length.CompareTo(b.Length) : string.CompareOrdinal(a, b));
					// Without a valid key only the first six slides are kept, for example 6 of 40.
					// A deck with six or fewer slides passes through whole.
					if (!lic)
					{
						// Prune the number of slides if demo
						string[] tmpFile = new string[oFile.Length > 6 ? 6 : oFile.Length];
						// Copies the first six paths, or all of them when there are fewer, into a
						// new array.
						System.Array.Copy(oFile, tmpFile, oFile.Length > 6 ? 6 : oFile.Length);
						oFile = (string[])tmpFile.Clone();
					}

					updateUI("Creating " + Path.GetFileNameWithoutExtension(currPresentations[currPresentation].ToString()) + " slideshow", null,
						ProgressBarStyle.Blocks, true, false, true,
						0, oFile.Length, null, false, false, false);

					DateTime prevTime = DateTime.Now;
					long sampleCount = 0;
					double avgRuntime = 0;

					// Create slideshow through creating custom dimension pictures
					foreach (string slideFile in oFile)
					{
						bool portrait = false;
						bool HD = false;
						try
						{
							// The slide is loaded twice: img is drawn onto the canvas and disposed
							// here, and img2 is handed to the preview, which owns and later
							// disposes it.
							Bitmap img = new Bitmap(slideFile);
							Bitmap img2 = new Bitmap(img);
							scaleBitmap(ref HD, ref portrait, destLandscape, destLandscapeHD, destPortrait, destPortraitHD, img);
							updateUI(null, null,
								ProgressBarStyle.Blocks, false, true, true,
								0, 0, img2, false, false, false);

							// The estimate uses the bar's maximum and current value, read directly
							// from this thread.
							updateProgressTime(ref prevTime, ref avgRuntime, ref sampleCount, progressBar1.Maximum, progressBar1.Value);

							img.Dispose();
							
						}
						catch
						{

						}

						// JPEG slide number for sorting
						string currFile = Path.GetFileNameWithoutExtension(slideFile);
						char[] numGroup = {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
						// The slide number is taken from the first digit to the end of the name.
						// "Slide12" gives "12", which becomes subDirOut\Slide0012.jpg.
						currFile = currFile.Substring(currFile.IndexOfAny(numGroup));

						string fName = (subDirOut + fileName(null, int.Parse(currFile))).Replace('\\', Path.DirectorySeparatorChar);

						try
						{
							// Saves whichever canvas scaleBitmap just drew on. HD and portrait are
							// reset to false for each slide.
							if (HD)
							{
								if (portrait)
								{
									destPortraitHD.Save(fName, System.Drawing.Imaging.ImageFormat.Jpeg);
								}
								else
								{
									destLandscapeHD.Save(fName, System.Drawing.Imaging.ImageFormat.Jpeg);
								}
							}
							else
							{
								if (portrait)
								{
									destPortrait.Save(fName, System.Drawing.Imaging.ImageFormat.Jpeg);
								}
								else
								{
									destLandscape.Save(fName, System.Drawing.Imaging.ImageFormat.Jpeg);
								}
							}
						}
						catch { }
						if (isPDF)
						{
							Thread.Sleep(400);
						}
					} // foreach slideFile

					// Don't leave useless temp files hanging around
					Directory.Delete(tmpDirOut, true);
					updateUI(null, null,
								ProgressBarStyle.Blocks, false, false, true,
								0, 0, image1, false, false, false);

					// only mark as completed if we got this far
					currModDates[currPresentation] = File.GetLastWriteTime(currPresentations[currPresentation].ToString());
				}

				currPresentation = currPresentation + 1;
			}

			// Only an application that was not running before the build is closed.
			if ((ppApp != null) && (PPisOpen == false))
			{
				ppApp.Quit();
			}

			if ((pdfApp != null) && (pdfIsOpen == false))
			{
				pdfApp.Exit();
			}

			pdfApp = null;
			ppApp = null;

			// Dispose of graphics
			try
			{
				destLandscape.Dispose();
				destLandscapeHD.Dispose();
				destPortrait.Dispose();
				destPortraitHD.Dispose();
			}
			catch { }

			// The conversion dates are saved once, after every chosen presentation is done.
			mySettings.modDates = currModDates;
			mySettings.Save();

			// The final update hides the bar, clears both labels, re-enables the list and repaints
			// it so the bold and regular states are redrawn.
			updateUI("", "",
				ProgressBarStyle.Marquee, true, false, false,
				0, 0, null, true, true, false);
		}

		/// <summary>
		/// Starts a build only when none is running. The current selection is captured for
		/// process_thread to read.
		/// </summary>
		private void createSlideshows()
		{
			if (worker == null || !worker.IsAlive)
			{
				selectedPresentations = presentationList.SelectedIndices;

				worker = new Thread(new ThreadStart(this.process_thread));
				worker.Start();
			}
		}


		private void create_Click(object sender, EventArgs e)
		{
			createSlideshows();
		}

		private void presentationList_DragDrop(object sender, DragEventArgs e)
		{
			// Each dropped file with a listed extension is added on its own, so a mix of a .pdf
			// and a .txt adds only the .pdf.
			foreach (String file in (string[])e.Data.GetData(DataFormats.FileDrop, false))
			{
				if (file.EndsWith(".pptx") || file.EndsWith(".ppt") || file.EndsWith(".pdf"))
				{
					addPresentation(new string[] { file });
				}
			}
		}

		private void presentationList_MouseDown(object sender, MouseEventArgs e)
		{
			if ((sender.GetType()) != (presentationList.GetType()))
			{

				presentationList.DoDragDrop(sender, DragDropEffects.Copy);
			}
		}

		private void presentationList_DragEnter(object sender, DragEventArgs e)
		{
			bool isValidFile = false;
			// The drop is offered only when no build is running and at least one dropped file ends
			// in .ppt, .pptx or .pdf.
			if (worker == null || !worker.IsAlive)
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					foreach (String file in (string[])e.Data.GetData(DataFormats.FileDrop, false))
					{
						if (file.EndsWith(".pptx") || file.EndsWith(".ppt") || file.EndsWith(".pdf"))
						{
							isValidFile = true;
						}
					}
				}
			}
			if (isValidFile)
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void removePresentationsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			removePresentations();
		}

		private void createSlideshowsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			createSlideshows();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing during a build asks first. If the user agrees, both threads are aborted and
			// the PowerPoint and Acrobat instances held in the fields are closed.
			if (worker != null)
			{
				if (worker.IsAlive)
				{
					if (MessageBox.Show(this, "Are you sure you want to quit while iPresent It is creating slideshows?", "Creating Slideshows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						e.Cancel = true;
					}
					else
					{
						worker.Abort();
						if (ConversionWorker != null && ConversionWorker.IsAlive)
						{
							ConversionWorker.Abort();
						}

						if (ppApp != null)
						{
							ppApp.Quit();
						}

						if (pdfApp != null)
						{
							pdfApp.Exit();
						}
					}
				}
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox a = new AboutBox();
			a.Show();
		}

		private void sendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// RFC2369
			// RFC822
			Process.Start("mailto:support@jallavel.com?subject=iPresent It Feedback");
		}

		private void visitIPresentItWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.jallavel.com/ipresent-it/");
		}

		private void whatsNewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.jallavel.com/ipresent-it/News/");
		}

		private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.jallavel.com/ipresent-it/FAQ/");
		}

		private void purchaseIPresentItToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("https://order.kagi.com/?STORE_ID&lang=en");
		}

		private void registerMenuItem_Click(object sender, EventArgs e)
		{
			register r = new register();
			r.Show();
		}

		private void choose_folder_Click(object sender, EventArgs e)
		{
			// A new folder is saved straight away and used by the next build. Output already built
			// in the old folder stays where it is.
			if (worker == null || !worker.IsAlive)
			{
				if (chooseFolderDialog == null)
				{
					chooseFolderDialog = new FolderBrowserDialog();
				}

				if (chooseFolderDialog.ShowDialog() == DialogResult.OK)
				{
					mySettings.saveFolder = chooseFolderDialog.SelectedPath;
					mySettings.Save();
					DirectoryInfo dir = new DirectoryInfo(mySettings.saveFolder);
					choose_folder.Text = dir.Name;
				}
			}
		}

		/// <summary>
		/// Owner draw: a presentation whose file changed after its stored conversion date is shown
		/// in bold, which means it needs a new build. All others use the regular font.
		/// </summary>
		private void presentationList_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			e.DrawFocusRectangle();

			if (e.Index >= 0)
			{
				if (File.GetLastWriteTime(currPresentations[e.Index].ToString()).CompareTo(currModDates[e.Index]) > 0)
				{
					e.Graphics.DrawString((Path.GetFileName(currPresentations[e.Index].ToString())), boldFont, fontBrush, e.Bounds);
				}
				else
				{
					e.Graphics.DrawString((Path.GetFileName(currPresentations[e.Index].ToString())), regularFont, fontBrush, e.Bounds);
				}
			}
	
		}

		/// <summary>
		/// OwnerDrawVariable needs each item's height. Every row uses the list's fixed height of
		/// 14.
		/// </summary>
		private void presentationList_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			e.ItemHeight = presentationList.ItemHeight;
		}

		/// <summary>
		/// Enter starts a build. Escape clears the selection in a single redraw, after which a
		/// build covers every presentation.
		/// </summary>
		private void presentationList_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				createSlideshows();
			}
			else if (e.KeyChar == (char)Keys.Escape)
			{
				// Batch de-select
				presentationList.BeginUpdate();
				for (int i = 0; i < presentationList.Items.Count; i++)
				{
					presentationList.SetSelected(i, false);
				}
				presentationList.EndUpdate();
			}
		}

		private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, "iPresentItHelp/iPresentItHelp.html");
		}

		/// <summary>
		/// Saves the option at once, because process_thread reloads the settings when a build
		/// starts and sizes its canvases from this value.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			mySettings.disable_scaling = checkBox1.Checked;
			mySettings.Save();
		}
	}
}
