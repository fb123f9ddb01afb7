// Stand-in for the PowerPoint COM server, which cannot run here. It holds only the members that
// Form1 calls. A presentation is read from its .pptx file (an Open XML zip): the slide size and each
// slide's text. Export draws that text on a white slide; the stand-in renders nothing more.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using Microsoft.Office.Core;

namespace Microsoft.Office.Core
{
	public enum MsoTriState
	{
		msoFalse = 0
	}
}

namespace PowerPoint
{
	public enum PpWindowState
	{
		ppWindowMinimized = 2
	}

	public class Application
	{
		public MsoTriState ShowWindowsInTaskbar { get; set; }
		public PpWindowState WindowState { get; set; }
		public Presentations Presentations { get; } = new Presentations();

		public void Quit()
		{
		}
	}

	public class Presentations
	{
		/// <summary>
		/// Reads the presentation. A file that is not a readable .pptx throws, as PowerPoint does.
		/// </summary>
		public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
		{
			return new Presentation(FileName);
		}

		public Presentation OpenOld(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
		{
			return new Presentation(FileName);
		}
	}

	public class PageSetup
	{
		/// <summary>Slide size in points.</summary>
		public float SlideWidth { get; internal set; }
		public float SlideHeight { get; internal set; }
	}

	public class Presentation
	{
		private const float EmuPerPoint = 12700f;
		private static readonly XNamespace p = "http://schemas.openxmlformats.org/presentationml/2006/main";
		private static readonly XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
		private static readonly Regex slidePart = new Regex(@"^ppt/slides/slide(\d+)\.xml$");

		/// <summary>The text runs of each slide, in slide order.</summary>
		private readonly List<string[]> slides = new List<string[]>();

		public PageSetup PageSetup { get; } = new PageSetup();

		internal Presentation(string fileName)
		{
			using (ZipArchive zip = new ZipArchive(File.OpenRead(fileName)))
			{
				XElement size = XDocument.Load(zip.GetEntry("ppt/presentation.xml").Open()).Descendants(p + "sldSz").First();
				PageSetup.SlideWidth = (long)size.Attribute("cx") / EmuPerPoint;
				PageSetup.SlideHeight = (long)size.Attribute("cy") / EmuPerPoint;

				foreach (ZipArchiveEntry entry in zip.Entries
					.Where(e => slidePart.IsMatch(e.FullName))
					.OrderBy(e => int.Parse(slidePart.Match(e.FullName).Groups[1].Value)))
				{
					slides.Add(XDocument.Load(entry.Open()).Descendants(a + "t").Select(t => t.Value).ToArray());
				}
			}
		}

		/// <summary>
		/// Writes one ScaleWidth x ScaleHeight JPEG a slide into the folder Path, named Slide1.JPG,
		/// Slide2.JPG and on.
		/// </summary>
		public void Export(string Path, string FilterName, int ScaleWidth, int ScaleHeight)
		{
			Directory.CreateDirectory(Path);
			for (int i = 0; i < slides.Count; i++)
			{
				using (Bitmap slide = new Bitmap(ScaleWidth, ScaleHeight))
				using (Graphics g = Graphics.FromImage(slide))
				using (Font font = new Font(FontFamily.GenericSansSerif, ScaleHeight / 16f, GraphicsUnit.Pixel))
				{
					g.Clear(Color.White);
					g.DrawString(string.Join(Environment.NewLine, slides[i]), font, Brushes.Black, new RectangleF(0, 0, ScaleWidth, ScaleHeight));
					slide.Save(System.IO.Path.Combine(Path, "Slide" + (i + 1) + "." + FilterName), ImageFormat.Jpeg);
				}
			}
		}

		public void Close()
		{
		}
	}
}
