using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Print {
	/// <summary>
	/// A print job: every page of every draw class, in order.
	/// </summary>
	public class PrintClass {

		private const int PageDpi = 200;

		protected ArrayList drawClasses = new ArrayList();
		private DataManager dataManager;
		private string id;

		public PrintClass(string id_, DataManager dm_) {
			this.id = id_;
			this.dataManager = dm_;
		}

		public ArrayList DrawClasses {
			get {
				return this.drawClasses;
			}
		}

		public DataManager DataManager {
			get {
				return this.dataManager;
			}
		}

		public int PageCount {
			get {
				int count = 0;
				foreach (DrawClass drawClass in this.drawClasses)
					count += drawClass.PageCount;
				return count;
			}
		}

		/// <summary>
		/// The draw class and its page number for page index_ (0-based) of the job.
		/// </summary>
		public DrawClass FindPage(int index_, out int pageNo_) {
			foreach (DrawClass drawClass in this.drawClasses) {
				if (index_ < drawClass.PageCount) {
					pageNo_ = index_ + 1;
					return drawClass;
				}
				index_ -= drawClass.PageCount;
			}
			pageNo_ = 0;
			return null;
		}

		public PrintDocument CreateDocument() {
			PrintDocument document = new PrintDocument();
			document.DocumentName = this.id;
			int index = 0;
			document.BeginPrint += (sender, e) => index = 0;
			document.PrintPage += (sender, e) => {
				int pageNo;
				DrawClass drawClass = this.FindPage(index, out pageNo);
				// Mono misplaces text drawn on a printer's Graphics, so the page is drawn on a bitmap
				// (PageBounds count hundredths of an inch) and the bitmap is printed.
				using (Bitmap page = new Bitmap(e.PageBounds.Width * PageDpi / 100, e.PageBounds.Height * PageDpi / 100)) {
					page.SetResolution(PageDpi, PageDpi);
					using (Graphics g = Graphics.FromImage(page)) {
						g.Clear(Color.White);
						g.PageUnit = GraphicsUnit.Pixel;
						g.ScaleTransform(PageDpi / 25.4f, PageDpi / 25.4f);
						drawClass.DrawPage(g, pageNo);
					}
					e.Graphics.DrawImage(page, e.PageBounds);
				}
				index++;
				e.HasMorePages = index < this.PageCount;
			};
			foreach (PaperSize size in document.PrinterSettings.PaperSizes) {
				if (size.Kind == PaperKind.A4)
					document.DefaultPageSettings.PaperSize = size;
			}
			return document;
		}

		public void Preview() {
			using (PrintPreviewDialog dialog = new PrintPreviewDialog()) {
				dialog.Document = this.CreateDocument();
				dialog.WindowState = FormWindowState.Maximized;
				dialog.ShowDialog();
			}
		}

		public void Print() {
			this.CreateDocument().Print();
		}
	}
}
