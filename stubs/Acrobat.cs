// Stand-in for Adobe Acrobat's COM server, which cannot run here. It holds only the members that
// Form1 calls. PdfPig reads a document's pages and their sizes; CopyToClipboard puts a white page of
// the right size on the clipboard, since the stand-in renders nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using UglyToad.PdfPig;

namespace Acrobat
{
	public interface AcroApp
	{
		void Exit();
	}

	public class AcroAppClass : AcroApp
	{
		public void Exit()
		{
		}
	}

	public interface AcroPDDoc
	{
		bool Open(string szFullPath);
		int GetNumPages();
		object AcquirePage(int nPage);
	}

	public class AcroPDDocClass : AcroPDDoc
	{
		/// <summary>Each page's size in points, in page order.</summary>
		private List<AcroPoint> pageSizes = new List<AcroPoint>();

		/// <summary>
		/// Reads the document's pages. Returns false for a file that is not a readable PDF.
		/// </summary>
		public bool Open(string szFullPath)
		{
			try
			{
				using (PdfDocument document = PdfDocument.Open(szFullPath))
				{
					pageSizes = document.GetPages().Select(page => new AcroPoint((short)page.Width, (short)page.Height)).ToList();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		public int GetNumPages()
		{
			return pageSizes.Count;
		}

		/// <summary>nPage counts from 0.</summary>
		public object AcquirePage(int nPage)
		{
			return new AcroPDPage(pageSizes[nPage]);
		}
	}

	public class AcroPoint
	{
		public short x;
		public short y;

		public AcroPoint(short x, short y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public class AcroPDPage
	{
		private readonly AcroPoint size;

		public AcroPDPage(AcroPoint size)
		{
			this.size = size;
		}

		/// <summary>x is the page's width, y its height, in points.</summary>
		public object GetSize()
		{
			return size;
		}

		/// <summary>
		/// Puts a white bitmap of rect's size, scaled by nZoom percent, on the clipboard.
		/// </summary>
		public bool CopyToClipboard(AcroRect rect, short nXOrigin, short nYOrigin, short nZoom)
		{
			// The clipboard keeps the bitmap, so it is not disposed here.
			Bitmap page = new Bitmap((rect.right - rect.Left) * nZoom / 100, (rect.bottom - rect.Top) * nZoom / 100);
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
			}
			Clipboard.SetImage(page);
			return true;
		}
	}

	public interface AcroRect
	{
		short Left { get; set; }
		short right { get; set; }
		short Top { get; set; }
		short bottom { get; set; }
	}

	public class AcroRectClass : AcroRect
	{
		public short Left { get; set; }
		public short right { get; set; }
		public short Top { get; set; }
		public short bottom { get; set; }
	}
}
