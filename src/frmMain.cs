/*
 * A Windows Forms font browser that lists installed font families, optionally filtered by GDI
 * character set, and previews the selected family on four tabs: a resizable text area, an
 * on-screen keyboard drawn into a bitmap, a multi-select comparison list, and a scrollable
 * code-point grid that inserts characters. Every preview reads its family from lstFontName.Text,
 * so selection changes and tab changes both route through lstFontName_SelectedIndexChanged. Shared
 * fields link the steps: compareList keeps the comparison selection across tab switches, keySize
 * ties keyboard drawing to hit testing, and printingPosition carries progress between PrintPage
 * calls. Settings and Sample.txt are read in Form1_Load and written back in frmMain_FormClosed.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;

namespace FontViewer {
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class frmMain : System.Windows.Forms.Form {
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.PictureBox picForCanvas;
		private System.Windows.Forms.TabPage tabText;
		private System.Windows.Forms.TabPage tabPicFont;
		private System.Windows.Forms.TabControl tabFunctions;
        private System.Windows.Forms.TextBox txtWord;
		private System.Windows.Forms.TextBox txtBoxView;
		private System.Windows.Forms.TrackBar trbFontSize;
		private System.Windows.Forms.TabPage tabCompare;
        private System.Windows.Forms.ListBox lstFontCompare;
		/// <summary>
		/// Off-screen image of the keyboard; KeyRepaint replaces it whenever the width or the
		/// row-derived height changes, and pctKeyboard_Paint only copies it.
		/// </summary>
		private System.Drawing.Bitmap bmpKeyboard = new Bitmap(300, 300);
		private System.Windows.Forms.PictureBox pctKeyboard;
		/// <summary>
		/// Key captions in row order, with each '\n' closing a row; yStartNum gives the index where
		/// each row starts, so row r holds yStartNum[r+1] - yStartNum[r] - 1 keys, e.g. 13 in row
		/// 0.
		/// </summary>
		private char[] keyLower = {'1', '2', '3', '4', '5', '6', '7', '8', '9', '0', '-', '^', '\\', '\n',
															'q', 'w', 'e', 'r', 't', 'y', 'u', 'i', 'o', 'p', '@', '[', '\n',
															   'a', 's', 'd', 'f', 'g', 'h', 'j', 'k', 'l', ';', ':', ']', '\n',
																 'z', 'x', 'c', 'v', 'b', 'n', 'm', ',', '.', '/', '\\'};
		/// <summary>
		/// Index-aligned with keyLower, so the same index yields the shifted caption for the same
		/// key.
		/// </summary>
		private char[] keyUpper = {'!', '\"', '#', '$', '%', '&', '\'', '(', ')', ' ', '=', '~', '|', '\n',
															'Q', 'W', 'E', 'R', 'T', 'Y', 'U', 'I', 'O', 'P', '`', '{', '\n',
															   'A', 'S', 'D', 'F', 'G', 'H', 'J', 'K', 'L', '+', '*', '}', '\n',
																 'Z', 'X', 'C', 'V', 'B', 'N', 'M', '<', '>', '?', '_'};
		/// <summary>
		/// The final 52 sits one past a virtual row end, so the key-count formula also gives 11 for
		/// the last row, which has no closing '\n'.
		/// </summary>
		private int[] yStartNum = {0, 14, 27, 40, 52};
		private System.Windows.Forms.TextBox txtKeyboard;
        private System.Windows.Forms.Panel pnlExplainCompare;
        private System.Windows.Forms.Timer tim;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Chooses between keyUpper and keyLower; tim_Tick updates it by polling the Shift key, and
		/// both KeyRepaint and pctKeyboard_MouseDown read it.
		/// </summary>
		private bool onTheShift = false;
		/// <summary>
		/// Pixel side of one key, set in KeyRepaint and reused by DrawButton and the mouse hit
		/// test.
		/// </summary>
		private int keySize = 0;
		private System.Windows.Forms.TrackBar tbPicFontSize;
		private System.Windows.Forms.TabPage tabCharset;
		private System.Windows.Forms.TextBox txtCharsetPreview;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.VScrollBar sbCharset;
		private System.Windows.Forms.TrackBar tbCharcodeSize;
		private int[] CharCodeList = new int[0];
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ListBox lstFontName;
		private System.Windows.Forms.ComboBox cmbFontType;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton toolStripOSK;
		private System.Windows.Forms.ToolStripButton toolStripCharmap;
		private System.Windows.Forms.ToolStripButton toolStripFontViewer;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Indices into lstFontName.Items of the fonts chosen on the compare tab, kept so the
		/// selection can be restored when that tab is reopened.
		/// </summary>
		private System.Collections.ArrayList compareList = new System.Collections.ArrayList();
		private System.Windows.Forms.ToolStripButton toolStripVersion;
		private System.Windows.Forms.PictureBox pctCharset;
		private System.Windows.Forms.PrintPreviewDialog dlgPrintPreview;
		private System.Drawing.Printing.PrintDocument docPrint;
		private System.Windows.Forms.ToolStripButton toolStripPrinterSetting;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog;
		private System.Windows.Forms.PrintDialog printDialog;
		private System.Windows.Forms.ToolStripButton toolStripPrintPreview;
		private System.Windows.Forms.ToolStripButton toolStripPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// Resume point shared across PrintPage calls: a character index into the text on tab 0, or
		/// an item index into lstFontCompare on tab 2; it goes back to 0 once the last page is
		/// done.
		/// </summary>
		private int printingPosition;

		public frmMain() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					// The container owns tim, so disposing it here also disposes the timer.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstFontName = new System.Windows.Forms.ListBox();
			this.cmbFontType = new System.Windows.Forms.ComboBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripFontViewer = new System.Windows.Forms.ToolStripButton();
			this.toolStripOSK = new System.Windows.Forms.ToolStripButton();
			this.toolStripCharmap = new System.Windows.Forms.ToolStripButton();
			this.toolStripPrintPreview = new System.Windows.Forms.ToolStripButton();
			this.toolStripPrinterSetting = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripVersion = new System.Windows.Forms.ToolStripButton();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.tabFunctions = new System.Windows.Forms.TabControl();
			this.tabText = new System.Windows.Forms.TabPage();
			this.txtBoxView = new System.Windows.Forms.TextBox();
			this.trbFontSize = new System.Windows.Forms.TrackBar();
			this.tabPicFont = new System.Windows.Forms.TabPage();
			this.tbPicFontSize = new System.Windows.Forms.TrackBar();
			this.txtKeyboard = new System.Windows.Forms.TextBox();
			this.pctKeyboard = new System.Windows.Forms.PictureBox();
			this.tabCompare = new System.Windows.Forms.TabPage();
			this.lstFontCompare = new System.Windows.Forms.ListBox();
			this.pnlExplainCompare = new System.Windows.Forms.Panel();
			this.tabCharset = new System.Windows.Forms.TabPage();
			this.sbCharset = new System.Windows.Forms.VScrollBar();
			this.tbCharcodeSize = new System.Windows.Forms.TrackBar();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.txtCharsetPreview = new System.Windows.Forms.TextBox();
			this.pctCharset = new System.Windows.Forms.PictureBox();
			this.txtWord = new System.Windows.Forms.TextBox();
			this.tim = new System.Windows.Forms.Timer(this.components);
			this.picForCanvas = new System.Windows.Forms.PictureBox();
			this.dlgPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
			this.docPrint = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog = new System.Windows.Forms.PageSetupDialog();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.toolStripPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.tabFunctions.SuspendLayout();
			this.tabText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trbFontSize)).BeginInit();
			this.tabPicFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPicFontSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctKeyboard)).BeginInit();
			this.tabCompare.SuspendLayout();
			this.tabCharset.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCharcodeSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCharset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picForCanvas)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstFontName);
			this.panel1.Controls.Add(this.cmbFontType);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(280, 573);
			this.panel1.TabIndex = 7;
			// 
			// lstFontName
			// 
			this.lstFontName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstFontName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstFontName.IntegralHeight = false;
			this.lstFontName.Location = new System.Drawing.Point(0, 59);
			this.lstFontName.Name = "lstFontName";
			this.lstFontName.Size = new System.Drawing.Size(280, 514);
			this.lstFontName.Sorted = true;
			this.lstFontName.TabIndex = 18;
			this.lstFontName.Tag = "0";
			this.lstFontName.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFontName_DrawItem);
			this.lstFontName.SelectedIndexChanged += new System.EventHandler(this.lstFontName_SelectedIndexChanged);
			this.lstFontName.DoubleClick += new System.EventHandler(this.lstFontName_DoubleClick);
			// 
			// cmbFontType
			// 
			this.cmbFontType.Dock = System.Windows.Forms.DockStyle.Top;
			this.cmbFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFontType.Items.AddRange(new object[] {
															 "すべてのフォント",
															 "ANSI_CHARSET",
															 "DEFAULT_CHARSET",
															 "(シンボル)SYMBOL_CHARSET",
															 "(Mac用)MAC_CHARSET",
															 "(日本語)SHIFTJIS_CHARSET",
															 "(韓国語-Wansung)HANGUL_CHARSET",
															 "(韓国語-Johab)JOHAB_CHARSET",
															 "(簡体字中国語)GB2312_CHARSET",
															 "(繁体字中国語)CHINESEBIG5_CHARSET",
															 "(ギリシャ語)GREEK_CHARSET",
															 "(トルコ語)TURKISH_CHARSET",
															 "(ベトナム語)VIETNAMESE_CHARSET",
															 "(ヘブライ語)HEBREW_CHARSET",
															 "(アラビア語)ARABIC_CHARSET",
															 "(バルト三国)BALTIC_CHARSET",
															 "(キリル文字)RUSSIAN_CHARSET",
															 "(タイ語)THAI_CHARSET",
															 "(東欧諸国)EASTEUROPE_CHARSET",
															 "(システム準拠)OEM_CHARSET"});
			this.cmbFontType.Location = new System.Drawing.Point(0, 39);
			this.cmbFontType.MaxDropDownItems = 99;
			this.cmbFontType.Name = "cmbFontType";
			this.cmbFontType.Size = new System.Drawing.Size(280, 20);
			this.cmbFontType.TabIndex = 17;
			this.cmbFontType.SelectedIndexChanged += new System.EventHandler(this.cmbFontType_SelectedIndexChanged);
			// 
			// panel2
			// 
			this.panel2.AutoSize = true;
			this.panel2.Controls.Add(this.toolStrip);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(280, 39);
			this.panel2.TabIndex = 15;
			// 
			// toolStrip
			// 
			this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																					   this.toolStripFontViewer,
																					   this.toolStripOSK,
																					   this.toolStripCharmap,
																					   this.toolStripSeparator2,
																					   this.toolStripPrint,
																					   this.toolStripPrintPreview,
																					   this.toolStripPrinterSetting,
																					   this.toolStripSeparator1,
																					   this.toolStripVersion});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Margin = new System.Windows.Forms.Padding(2);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip.Size = new System.Drawing.Size(280, 39);
			this.toolStrip.TabIndex = 0;
			// 
			// toolStripFontViewer
			// 
			this.toolStripFontViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripFontViewer.Image = global::FontViewer.Properties.Resources.fontviewer;
			this.toolStripFontViewer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripFontViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripFontViewer.Name = "toolStripFontViewer";
			this.toolStripFontViewer.Size = new System.Drawing.Size(36, 36);
			this.toolStripFontViewer.Text = "Windows標準のフォントビューアで開く";
			this.toolStripFontViewer.Click += new System.EventHandler(this.toolStripFontViewer_Click);
			// 
			// toolStripOSK
			// 
			this.toolStripOSK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripOSK.Image = global::FontViewer.Properties.Resources.APP_OSK;
			this.toolStripOSK.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripOSK.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripOSK.Name = "toolStripOSK";
			this.toolStripOSK.Size = new System.Drawing.Size(36, 36);
			this.toolStripOSK.Text = "Windows標準のスクリーンキーボードを開く";
			this.toolStripOSK.Click += new System.EventHandler(this.toolStripOSK_Click);
			// 
			// toolStripCharmap
			// 
			this.toolStripCharmap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripCharmap.Image = global::FontViewer.Properties.Resources.charmap;
			this.toolStripCharmap.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripCharmap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripCharmap.Name = "toolStripCharmap";
			this.toolStripCharmap.Size = new System.Drawing.Size(36, 36);
			this.toolStripCharmap.Text = "Windows標準の文字コード表を開く";
			this.toolStripCharmap.Click += new System.EventHandler(this.toolStripCharmap_Click);
			// 
			// toolStripPrintPreview
			// 
			this.toolStripPrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPrintPreview.Image")));
			this.toolStripPrintPreview.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripPrintPreview.Name = "toolStripPrintPreview";
			this.toolStripPrintPreview.Size = new System.Drawing.Size(36, 36);
			this.toolStripPrintPreview.Text = "印刷プレビュー";
			this.toolStripPrintPreview.Click += new System.EventHandler(this.toolStripPrintPreview_Click);
			// 
			// toolStripPrinterSetting
			// 
			this.toolStripPrinterSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripPrinterSetting.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPrinterSetting.Image")));
			this.toolStripPrinterSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripPrinterSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripPrinterSetting.Name = "toolStripPrinterSetting";
			this.toolStripPrinterSetting.Size = new System.Drawing.Size(36, 36);
			this.toolStripPrinterSetting.Text = "ページ設定";
			this.toolStripPrinterSetting.Click += new System.EventHandler(this.toolStripPrinterSetting_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripVersion
			// 
			this.toolStripVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripVersion.Image = global::FontViewer.Properties.Resources.ver;
			this.toolStripVersion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripVersion.Name = "toolStripVersion";
			this.toolStripVersion.Size = new System.Drawing.Size(36, 36);
			this.toolStripVersion.Text = "バージョン情報";
			this.toolStripVersion.Click += new System.EventHandler(this.toolStripVersion_Click);
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Location = new System.Drawing.Point(280, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 573);
			this.splitter1.TabIndex = 8;
			this.splitter1.TabStop = false;
			// 
			// tabFunctions
			// 
			this.tabFunctions.Controls.Add(this.tabText);
			this.tabFunctions.Controls.Add(this.tabPicFont);
			this.tabFunctions.Controls.Add(this.tabCompare);
			this.tabFunctions.Controls.Add(this.tabCharset);
			this.tabFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabFunctions.Location = new System.Drawing.Point(283, 19);
			this.tabFunctions.Name = "tabFunctions";
			this.tabFunctions.SelectedIndex = 0;
			this.tabFunctions.Size = new System.Drawing.Size(509, 554);
			this.tabFunctions.TabIndex = 12;
			this.tabFunctions.SelectedIndexChanged += new System.EventHandler(this.tabFunctions_SelectedIndexChanged);
			// 
			// tabText
			// 
			this.tabText.Controls.Add(this.txtBoxView);
			this.tabText.Controls.Add(this.trbFontSize);
			this.tabText.Location = new System.Drawing.Point(4, 21);
			this.tabText.Name = "tabText";
			this.tabText.Size = new System.Drawing.Size(501, 529);
			this.tabText.TabIndex = 0;
			this.tabText.Text = "テキスト";
			this.tabText.UseVisualStyleBackColor = true;
			// 
			// txtBoxView
			// 
			this.txtBoxView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBoxView.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.txtBoxView.Location = new System.Drawing.Point(0, 42);
			this.txtBoxView.Multiline = true;
			this.txtBoxView.Name = "txtBoxView";
			this.txtBoxView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBoxView.Size = new System.Drawing.Size(501, 487);
			this.txtBoxView.TabIndex = 3;
			// 
			// trbFontSize
			// 
			this.trbFontSize.Dock = System.Windows.Forms.DockStyle.Top;
			this.trbFontSize.Location = new System.Drawing.Point(0, 0);
			this.trbFontSize.Maximum = 512;
			this.trbFontSize.Minimum = 1;
			this.trbFontSize.Name = "trbFontSize";
			this.trbFontSize.Size = new System.Drawing.Size(501, 42);
			this.trbFontSize.TabIndex = 2;
			this.trbFontSize.TickFrequency = 16;
			this.trbFontSize.Value = 12;
			this.trbFontSize.Scroll += new System.EventHandler(this.trbFontSize_Scroll);
			// 
			// tabPicFont
			// 
			this.tabPicFont.Controls.Add(this.tbPicFontSize);
			this.tabPicFont.Controls.Add(this.txtKeyboard);
			this.tabPicFont.Controls.Add(this.pctKeyboard);
			this.tabPicFont.Location = new System.Drawing.Point(4, 21);
			this.tabPicFont.Name = "tabPicFont";
			this.tabPicFont.Size = new System.Drawing.Size(501, 529);
			this.tabPicFont.TabIndex = 1;
			this.tabPicFont.Text = "キーボード";
			this.tabPicFont.UseVisualStyleBackColor = true;
			this.tabPicFont.Resize += new System.EventHandler(this.tabPicFont_Resize);
			// 
			// tbPicFontSize
			// 
			this.tbPicFontSize.AutoSize = false;
			this.tbPicFontSize.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbPicFontSize.Location = new System.Drawing.Point(0, 0);
			this.tbPicFontSize.Maximum = 128;
			this.tbPicFontSize.Minimum = 9;
			this.tbPicFontSize.Name = "tbPicFontSize";
			this.tbPicFontSize.Size = new System.Drawing.Size(501, 32);
			this.tbPicFontSize.TabIndex = 2;
			this.tbPicFontSize.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbPicFontSize.Value = 16;
			this.tbPicFontSize.ValueChanged += new System.EventHandler(this.tbPicFontSize_ValueChanged);
			// 
			// txtKeyboard
			// 
			this.txtKeyboard.Location = new System.Drawing.Point(128, 192);
			this.txtKeyboard.Multiline = true;
			this.txtKeyboard.Name = "txtKeyboard";
			this.txtKeyboard.Size = new System.Drawing.Size(32, 16);
			this.txtKeyboard.TabIndex = 1;
			// 
			// pctKeyboard
			// 
			this.pctKeyboard.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.pctKeyboard.Location = new System.Drawing.Point(8, 80);
			this.pctKeyboard.Name = "pctKeyboard";
			this.pctKeyboard.Size = new System.Drawing.Size(373, 96);
			this.pctKeyboard.TabIndex = 0;
			this.pctKeyboard.TabStop = false;
			this.pctKeyboard.Click += new System.EventHandler(this.pctKeyboard_Click);
			this.pctKeyboard.Resize += new System.EventHandler(this.pctKeyboard_Resize);
			this.pctKeyboard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pctKeyboard_MouseDown);
			this.pctKeyboard.Paint += new System.Windows.Forms.PaintEventHandler(this.pctKeyboard_Paint);
			this.pctKeyboard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctKeyboard_MouseUp);
			// 
			// tabCompare
			// 
			this.tabCompare.Controls.Add(this.lstFontCompare);
			this.tabCompare.Controls.Add(this.pnlExplainCompare);
			this.tabCompare.Location = new System.Drawing.Point(4, 21);
			this.tabCompare.Name = "tabCompare";
			this.tabCompare.Size = new System.Drawing.Size(501, 529);
			this.tabCompare.TabIndex = 2;
			this.tabCompare.Text = "比較";
			this.tabCompare.UseVisualStyleBackColor = true;
			// 
			// lstFontCompare
			// 
			this.lstFontCompare.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstFontCompare.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lstFontCompare.IntegralHeight = false;
			this.lstFontCompare.Location = new System.Drawing.Point(0, 100);
			this.lstFontCompare.Name = "lstFontCompare";
			this.lstFontCompare.Size = new System.Drawing.Size(501, 429);
			this.lstFontCompare.Sorted = true;
			this.lstFontCompare.TabIndex = 14;
			this.lstFontCompare.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFontCompare_DrawItem);
			this.lstFontCompare.SelectedIndexChanged += new System.EventHandler(this.lstFontCompare_SelectedIndexChanged);
			this.lstFontCompare.DoubleClick += new System.EventHandler(this.lstFontCompare_DoubleClick);
			// 
			// pnlExplainCompare
			// 
			this.pnlExplainCompare.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlExplainCompare.Location = new System.Drawing.Point(0, 0);
			this.pnlExplainCompare.Name = "pnlExplainCompare";
			this.pnlExplainCompare.Size = new System.Drawing.Size(501, 100);
			this.pnlExplainCompare.TabIndex = 15;
			this.pnlExplainCompare.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlExplainCompare_Paint);
			// 
			// tabCharset
			// 
			this.tabCharset.BackColor = System.Drawing.SystemColors.Control;
			this.tabCharset.Controls.Add(this.sbCharset);
			this.tabCharset.Controls.Add(this.tbCharcodeSize);
			this.tabCharset.Controls.Add(this.splitter2);
			this.tabCharset.Controls.Add(this.txtCharsetPreview);
			this.tabCharset.Controls.Add(this.pctCharset);
			this.tabCharset.Location = new System.Drawing.Point(4, 21);
			this.tabCharset.Name = "tabCharset";
			this.tabCharset.Size = new System.Drawing.Size(501, 529);
			this.tabCharset.TabIndex = 3;
			this.tabCharset.Text = "文字コード入力";
			this.tabCharset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabCharset_MouseDown);
			this.tabCharset.Resize += new System.EventHandler(this.tabCharset_Resize);
			// 
			// sbCharset
			// 
			this.sbCharset.Dock = System.Windows.Forms.DockStyle.Right;
			this.sbCharset.LargeChange = 128;
			this.sbCharset.Location = new System.Drawing.Point(485, 42);
			this.sbCharset.Maximum = 1843168;
			this.sbCharset.Name = "sbCharset";
			this.sbCharset.Size = new System.Drawing.Size(16, 398);
			this.sbCharset.SmallChange = 8;
			this.sbCharset.TabIndex = 11;
			this.sbCharset.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbCharset_Scroll);
			// 
			// tbCharcodeSize
			// 
			this.tbCharcodeSize.Dock = System.Windows.Forms.DockStyle.Top;
			this.tbCharcodeSize.Location = new System.Drawing.Point(0, 0);
			this.tbCharcodeSize.Maximum = 42;
			this.tbCharcodeSize.Minimum = 12;
			this.tbCharcodeSize.Name = "tbCharcodeSize";
			this.tbCharcodeSize.Size = new System.Drawing.Size(501, 42);
			this.tbCharcodeSize.TabIndex = 10;
			this.tbCharcodeSize.Value = 32;
			this.tbCharcodeSize.ValueChanged += new System.EventHandler(this.tbCharcodeSize_ValueChanged);
			this.tbCharcodeSize.Scroll += new System.EventHandler(this.tbCharcodeSize_Scroll);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 440);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(501, 3);
			this.splitter2.TabIndex = 4;
			this.splitter2.TabStop = false;
			// 
			// txtCharsetPreview
			// 
			this.txtCharsetPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtCharsetPreview.Location = new System.Drawing.Point(0, 443);
			this.txtCharsetPreview.Multiline = true;
			this.txtCharsetPreview.Name = "txtCharsetPreview";
			this.txtCharsetPreview.Size = new System.Drawing.Size(501, 86);
			this.txtCharsetPreview.TabIndex = 3;
			// 
			// pctCharset
			// 
			this.pctCharset.BackColor = System.Drawing.SystemColors.Control;
			this.pctCharset.Location = new System.Drawing.Point(0, 92);
			this.pctCharset.Name = "pctCharset";
			this.pctCharset.Size = new System.Drawing.Size(188, 98);
			this.pctCharset.TabIndex = 12;
			this.pctCharset.TabStop = false;
			this.pctCharset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pctCharset_MouseDown);
			this.pctCharset.Paint += new System.Windows.Forms.PaintEventHandler(this.pctCharset_Paint);
			this.pctCharset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pctCharset_MouseUp);
			this.pctCharset.MouseEnter += new System.EventHandler(this.pctCharset_MouseEnter);
			// 
			// txtWord
			// 
			this.txtWord.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtWord.Location = new System.Drawing.Point(283, 0);
			this.txtWord.Name = "txtWord";
			this.txtWord.Size = new System.Drawing.Size(509, 19);
			this.txtWord.TabIndex = 11;
			this.txtWord.Text = "Thank you. みんな有り難う。";
			this.txtWord.TextChanged += new System.EventHandler(this.txtWord_TextChanged);
			// 
			// tim
			// 
			this.tim.Interval = 10;
			this.tim.Tick += new System.EventHandler(this.tim_Tick);
			// 
			// picForCanvas
			// 
			this.picForCanvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picForCanvas.Location = new System.Drawing.Point(184, 160);
			this.picForCanvas.Name = "picForCanvas";
			this.picForCanvas.Size = new System.Drawing.Size(40, 40);
			this.picForCanvas.TabIndex = 13;
			this.picForCanvas.TabStop = false;
			this.picForCanvas.Visible = false;
			// 
			// dlgPrintPreview
			// 
			this.dlgPrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.dlgPrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.dlgPrintPreview.ClientSize = new System.Drawing.Size(400, 300);
			this.dlgPrintPreview.Document = this.docPrint;
			this.dlgPrintPreview.Enabled = true;
			this.dlgPrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("dlgPrintPreview.Icon")));
			this.dlgPrintPreview.Name = "dlgPrintPreview";
			this.dlgPrintPreview.Visible = false;
			// 
			// docPrint
			// 
			this.docPrint.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.docPrint_PrintPage);
			// 
			// pageSetupDialog
			// 
			this.pageSetupDialog.AllowOrientation = false;
			this.pageSetupDialog.Document = this.docPrint;
			// 
			// printDialog
			// 
			this.printDialog.Document = this.docPrint;
			this.printDialog.UseEXDialog = true;
			// 
			// toolStripPrint
			// 
			this.toolStripPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripPrint.Image = global::FontViewer.Properties.Resources.print;
			this.toolStripPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripPrint.Name = "toolStripPrint";
			this.toolStripPrint.Size = new System.Drawing.Size(36, 36);
			this.toolStripPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.picForCanvas);
			this.Controls.Add(this.tabFunctions);
			this.Controls.Add(this.txtWord);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.Text = "Shampolyon";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseWheel);
			this.MouseEnter += new System.EventHandler(this.frmMain_MouseEnter);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.tabFunctions.ResumeLayout(false);
			this.tabText.ResumeLayout(false);
			this.tabText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trbFontSize)).EndInit();
			this.tabPicFont.ResumeLayout(false);
			this.tabPicFont.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPicFontSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctKeyboard)).EndInit();
			this.tabCompare.ResumeLayout(false);
			this.tabCharset.ResumeLayout(false);
			this.tabCharset.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbCharcodeSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctCharset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picForCanvas)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main() {
			// Runs on an STA thread, which clipboard access and the common dialogs require.
			Application.Run(new frmMain());
		}


		/// <summary>
		/// Sequential managed copy of the Win32 LOGFONT structure so Font.ToLogFont can fill it;
		/// LoadFonts reads only lfCharSet.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public class LOGFONT {
			public int lfHeight;
			public int lfWidth;
			public int lfEscapement;
			public int lfOrientation;
			public int lfWeight;
			public byte lfItalic;
			public byte lfUnderline;
			public byte lfStrikeOut;
			public byte lfCharSet;
			public byte lfOutPrecision;
			public byte lfClipPrecision;
			public byte lfQuality;
			public byte lfPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
			public string lfFaceName;
		}

		public void LoadFonts() {
			// Index-aligned with cmbFontType's items: entry 0 (-1) stands for "all fonts" and the
			// rest are the GDI charset values named in the labels, e.g. index 5 is
			// SHIFTJIS_CHARSET, 128.
			int[] CharsetList = {-1, 0, 1, 2, 77, 128, 129, 130, 134, 136, 161, 162, 163, 177, 178, 186, 204, 222, 238, 255};

			//フォントのロードはここでやる
			Graphics g = this.picForCanvas.CreateGraphics();
			// Enumerates every installed family; only those with a Regular style are examined,
			// because building a Regular font for a family without that style throws.
			InstalledFontCollection fonts = new InstalledFontCollection();
			FontFamily[] fs = fonts.Families;
			// Both lists are cleared together because filtering changes which index each family
			// gets.
			this.lstFontName.Items.Clear();
			this.compareList.Clear();

			for (int i = 0; i < fs.Length; i++) {
				if (fs[i].IsStyleAvailable(FontStyle.Regular) == true) {
					// A throwaway 1-point font, created only so its LOGFONT reveals the charset,
					// and disposed right after the test.
					Font font = new Font(fs[i], 1.0f, FontStyle.Regular);
					LOGFONT lf = new LOGFONT();
					font.ToLogFont(lf);
					// Index 0 keeps every family; any other index keeps a family only when its
					// charset equals the matching CharsetList value.
					if (this.cmbFontType.SelectedIndex == 0 || lf.lfCharSet == CharsetList[this.cmbFontType.SelectedIndex]) {
						this.lstFontName.Items.Add(fs[i].Name);
					}
					font.Dispose();
				}
			}
			g.Dispose();
		}

		/// <summary>
		/// Owner-draws each row with the family name in the list's own font on top and the txtWord
		/// sample text in that family at 16 points 13 pixels lower; the row height set in
		/// Form1_Load makes room for both.
		/// </summary>
		private void lstFontName_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
			// An empty list can still raise DrawItem with an index of -1, so drawing stops before
			// Items[e.Index] is read.
			if (this.lstFontName.Items.Count <= 0) {
				return;
			}
			e.DrawBackground();
			Brush itemBrush = new SolidBrush(e.ForeColor);
			string text = ((ListBox)sender).Items[e.Index].ToString();
			Font font = new Font(text, 16.0f);
			e.Graphics.DrawString(text, e.Font, itemBrush, e.Bounds);
			e.Graphics.DrawString(this.txtWord.Text, font, itemBrush, e.Bounds.X, e.Bounds.Y + 9 + 4);
			itemBrush.Dispose();
			font.Dispose();
			e.DrawFocusRectangle();
		}

		private void Form1_Resize(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Restores window geometry, sample text, panel width and the three slider values from user
		/// settings, then finishes layout and loads the font list.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e) {
			//設定値を読み込む
			this.Width = global::FontViewer.Properties.Settings.Default.Width;
			this.Height = global::FontViewer.Properties.Settings.Default.Height;
			this.Left = global::FontViewer.Properties.Settings.Default.Left;
			this.Top = global::FontViewer.Properties.Settings.Default.Top;
			this.txtWord.Text = global::FontViewer.Properties.Settings.Default.Text;
			this.panel1.Width = global::FontViewer.Properties.Settings.Default.PanelWidth;
			this.trbFontSize.Value = global::FontViewer.Properties.Settings.Default.FontSize;
			this.tbPicFontSize.Value = global::FontViewer.Properties.Settings.Default.KeyboardSize;
			this.tbCharcodeSize.Value = global::FontViewer.Properties.Settings.Default.CharmapSize;

			// Scroll events fire only on user interaction, so handlers are called directly to
			// apply the restored slider values.
			this.trbFontSize_Scroll(sender, e);
			this.tbPicFontSize_ValueChanged(sender, e);
            this.tbCharcodeSize_ValueChanged(sender, e);

			//Canvasは見えないところに
			this.picForCanvas.Top = -this.picForCanvas.Height;
			// The canvas is pushed off-screen by its own size; LoadFonts uses it only as a source
			// for CreateGraphics.
			this.picForCanvas.Left = -this.picForCanvas.Width;

			//テキストがあったら読み込む
			if (File.Exists("Sample.txt")) {
				// Read as code page 932, the same encoding frmMain_FormClosed uses to write the
				// file back.
				StreamReader sr =  new StreamReader("Sample.txt", System.Text.Encoding.GetEncoding(932));
				this.txtBoxView.Text = sr.ReadToEnd();
				sr.Close();
			} else {
				this.txtBoxView.Text = "あのイーハトーヴォのすきとおった風" + Environment.NewLine + "夏でも底に冷たさをもつ青いそら" + Environment.NewLine + "うつくしい森で飾られたモリーオ市" + Environment.NewLine + "郊外のぎらぎらひかる草の波";
			}
			//微妙に調整
			this.lstFontName.ItemHeight = 13 - this.lstFontName.Font.Height + 48;
			this.lstFontCompare.ItemHeight = this.lstFontName.ItemHeight;
            // Room for the two lines of guidance text drawn in pnlExplainCompare_Paint.
            this.pnlExplainCompare.Height = this.pnlExplainCompare.Font.Height * 2;

			// Places each picture box just under its tab's size slider, matching the layout math
			// in the resize handlers.
			this.pctKeyboard.Top = this.tbPicFontSize.Height;
			this.pctKeyboard.Left = 0;
			this.pctCharset.Top = this.tbCharcodeSize.Height;
			
			//ロード
			this.cmbFontType.SelectedIndex = 0;

			//先頭を表示
			this.lstFontName.SelectedIndex = 0;
			// By this point the charset combo change has run LoadFonts and the first font is
			// selected, so this call sets the code grid's scroll range and preview font for a real
			// family.
			this.tbCharcodeSize_Scroll(sender, e);
		}

		private void AddCharCodeList(string name, int code, int pos) {
			this.CharCodeList[pos] = code;
		}

		private void lstFontName_SelectedIndexChanged(object sender, System.EventArgs e) {
			//比較でマルチで選んでたら
			if (this.tabFunctions.SelectedIndex == 2 & !this.lstFontCompare.Visible) {
				return;
			}

			switch (this.tabFunctions.SelectedIndex) {
				case 0:
					//Text
					if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
						//シフトで移動中はリサイズしない
						return;
					}
					// Reuses the current font size, so only the family changes.
					this.txtBoxView.Font = new Font(this.lstFontName.Text, this.txtBoxView.Font.Size);
					this.Text = this.lstFontName.Text + " - " + Application.ProductName;
                    break;
				case 1:
					//PicFont
					if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
						//シフトで移動中はリサイズしない
						return;
					}
					this.txtKeyboard.Font = new Font(this.lstFontName.Text, 32.0f);
					// Rebuilding the bitmap can change pctKeyboard's height, so the tab layout is
					// redone afterwards to move the text box below it.
					this.RepaintKey(this.pctKeyboard);
					this.tabPicFont_Resize(sender, e);
					this.Text = this.lstFontName.Text + " - " + Application.ProductName;
                    break;
				case 2:
					//比較
					this.lstFontCompare.Items.Clear();
                    this.compareList.Clear();
					for (int i = 0; i < this.lstFontName.SelectedItems.Count; i++) {
						this.lstFontCompare.Items.Add(this.lstFontName.SelectedItems[i]);
					}
                    this.compareList.AddRange(this.lstFontName.SelectedIndices);
					this.Text = Application.ProductName;
                    break;
				case 3:
					//CharSet
					if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
						//シフトで移動中はリサイズしない
						return;
					}
					// Preview text box gets the family at 32 points, then the grid is repainted
					// and resized for it.
					this.txtCharsetPreview.Font = new Font(this.lstFontName.Text, 32.0f);
					this.pctCharset.Refresh();
					this.tabCharset_Resize(sender, e);
					this.Text = this.lstFontName.Text + " - " + Application.ProductName;
					break;
			}
		}

		/// <summary>
		/// Each owner-drawn row shows the sample text, so both lists must repaint when it changes.
		/// </summary>
		private void txtWord_TextChanged(object sender, System.EventArgs e) {
			//フォント名を書き換え
			this.lstFontName.Refresh();
			if (this.tabFunctions.SelectedIndex == 2) {
				this.lstFontCompare.Refresh();
			}
		}

		private void trbFontSize_Scroll(object sender, System.EventArgs e) {
			if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
				//シフトで移動中はリサイズしない
				return;
			}
			// Takes the family from the list and the size from the slider.
			this.txtBoxView.Font = new Font(this.lstFontName.Text, this.trbFontSize.Value);
		}

		private void cmbFontType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Refills the font list for the newly chosen charset filter.
			this.LoadFonts();
		}

		/// <summary>
		/// Same two-line drawing as lstFontName_DrawItem, applied to the comparison list.
		/// </summary>
		private void lstFontCompare_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
			if (this.lstFontCompare.Items.Count <= 0) {
				return;
			}
			e.DrawBackground();
			Brush itemBrush = new SolidBrush(e.ForeColor);
			string text = ((ListBox)sender).Items[e.Index].ToString();
			Font font = new Font(text, 16.0f);
			e.Graphics.DrawString(text, e.Font, itemBrush, e.Bounds);
			e.Graphics.DrawString(this.txtWord.Text, font, itemBrush, e.Bounds.X, e.Bounds.Y + 9 + 4);
			itemBrush.Dispose();
			font.Dispose();
			e.DrawFocusRectangle();
		}

		private void tabFunctions_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Printing is enabled only on tabs 0 and 2, the two cases docPrint_PrintPage handles.
			switch (this.tabFunctions.SelectedIndex) {
				case 0:
				case 2:
					toolStripPrint.Enabled = true;
					toolStripPrintPreview.Enabled= true;
					break;
				case 1:
				case 3:
					toolStripPrint.Enabled = false;
					toolStripPrintPreview.Enabled = false;
					break;
			}
			// The compare tab switches the font list to multi-select and reselects the stored
			// indices, hiding lstFontCompare so the handler it triggers returns early.
			if (this.tabFunctions.SelectedIndex == 2) {
				//比較ならマルチ
				this.lstFontName.SelectionMode = SelectionMode.MultiSimple;
				this.lstFontCompare.Items.Clear();
				//イベントが発生したらちゃらつくので隠す
				this.lstFontCompare.Hide();
				for (int i = 0; i < this.compareList.Count; i++) {
					// compareList holds boxed ints taken from SelectedIndices, hence the cast.
					this.lstFontCompare.Items.Add(this.lstFontName.Items[(int)this.compareList[i]]);
					// LoadFonts empties compareList, since changing the charset filter changes the
					// indices.
					this.lstFontName.SetSelected((int)this.compareList[i], true);
				}
				this.lstFontCompare.Show();
			} else {
				//それ以外ならシングル
				this.lstFontName.SelectionMode = SelectionMode.One;
				// Back in single selection, the handler refreshes the preview on the newly shown
				// tab.
				this.lstFontName_SelectedIndexChanged(sender, e);
			}

			if (this.tabFunctions.SelectedIndex == 3) {
				this.tabCharset_Resize(sender, e);
			}

			if (this.tabFunctions.SelectedIndex == 1) {
				this.tabPicFont_Resize(sender, e);
				// The Shift-polling timer runs only while the keyboard tab is shown.
				this.tim.Enabled = true;
			} else {
				this.tim.Enabled = false;
			}
		}

		/// <summary>
		/// Renders the whole keyboard into bmpKeyboard without invalidating; RepaintKey adds the
		/// refresh. The bitmap and the picture box are 4 key rows plus 4 pixels tall, so a font
		/// height of 20 gives keySize 30 and height 124, and changing the box height raises its
		/// Resize handler, which calls this method again.
		/// </summary>
		private void KeyRepaint(PictureBox sender, int Width, int Height) {
			//以後キーを渡すと書いてくれるルーチンを実装
			Font TextBoxFont = new Font(this.lstFontName.Text, this.tbPicFontSize.Value);

			// Key size is one and a half line heights of the chosen font, and every hit test in
			// pctKeyboard_MouseDown relies on this same keySize.
			this.keySize = (int)Math.Round(TextBoxFont.GetHeight() * 1.5);
			if (this.bmpKeyboard == null) {
				this.bmpKeyboard = new Bitmap(Width, this.keySize * 4 + 4);
			}
			if (this.bmpKeyboard.Width != Width | this.bmpKeyboard.Height != this.keySize * 4 + 4) {
				this.bmpKeyboard.Dispose();
				this.bmpKeyboard = new Bitmap(Width, this.keySize * 4 + 4);
			}
			if (sender.Height != this.keySize * 4 + 4) {
				sender.Height = this.keySize * 4 + 4;
			}
			Graphics g = Graphics.FromImage(this.bmpKeyboard);
			g.FillRectangle(new SolidBrush(System.Drawing.SystemColors.Control), 0, 0, Width, Height);

			//図形を描いてInvalidate
			int x = 0;
			int y = 0;
			char[] text;
			// The Shift state selects which caption table is drawn.
			if (this.onTheShift) {
				text = this.keyUpper;
			} else {
				text = this.keyLower;
			}
			
			//見た目に良いようにしてみる

			foreach (char n in text) {
				// A row break resets the column and moves down one row; x counts keys within the
				// row.
				if (n == '\n') {
					x = 0;
					y++;
					continue;
				}
				this.DrawButton(g, x, y, this.keySize, false);
				// With no font name only the first key's frame is drawn before the loop ends.
				if (this.lstFontName.Text == "") {
					break;
				}
				// Caption sits 4 pixels inside the key, using the same half-key-per-row offset as
				// DrawButton.
				g.DrawString(n.ToString(), TextBoxFont, new SolidBrush(System.Drawing.SystemColors.ControlText), x * this.keySize + y * this.keySize / 2 + 4, y * this.keySize + 4);
				x++;
			}
			g.Dispose();
		}
		private void pctKeyboard_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			if (this.bmpKeyboard != null) {
				e.Graphics.DrawImage(this.bmpKeyboard, 0, 0, this.bmpKeyboard.Width, this.bmpKeyboard.Height);
			}
		}

		private void pnlExplainCompare_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			e.Graphics.DrawString("左ペインが複数選択できるようになりました。" + Environment.NewLine + "ダブルクリックすると右ペインで選択しているフォント名をコピーします。", this.pnlExplainCompare.Font, new SolidBrush(System.Drawing.SystemColors.ControlText), 0, 0);
		}

		private void RepaintKey(PictureBox sender) {
			// Rebuilds the bitmap, then Refresh repaints at once so the new image is shown.
			this.KeyRepaint(sender, sender.Width, sender.Height);
			sender.Refresh();
		}

		private void pctKeyboard_Resize(object sender, System.EventArgs e) {
			//もし負数や0だったら抜けるよ
			if (this.pctKeyboard.Width <= 0 | this.pctKeyboard.Height <= 0) {
				return;
			}
			this.KeyRepaint(this.pctKeyboard, this.pctKeyboard.Width, this.pctKeyboard.Height);
		}

		private void tim_Tick(object sender, System.EventArgs e) {
			//Shiftが押されていたら
			if (this.onTheShift) {
				if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift) {
					//押されていない
					this.onTheShift = false;
					this.RepaintKey(this.pctKeyboard);
				}
			} else {
				if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) {
					//押されている
					this.onTheShift = true;
					this.RepaintKey(this.pctKeyboard);
				}
			}
		}

		//ボタン描画ルーチン
		//Drawing ButtonSub Routine

		private void DrawButton(Graphics g, int x, int y, int Size, bool pushed) {
			// Draws a raised key (light top and left, dark bottom and right) or a pushed key with
			// the colours swapped, at column x of row y; with Size 30, x 2 and y 1 the key spans
			// pixels 75 to 104 across and 30 to 59 down.
			if (pushed == true) {
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x * Size + y * Size / 2, y * Size, (x + 1) * Size + y * Size / 2 - 1, y * Size);
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x * Size + y * Size / 2, y * Size, x * Size + y * Size / 2, (y + 1) * Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), (x + 1) * Size + y * Size / 2 - 1, y * Size, (x + 1) * Size + y * Size / 2 - 1, (y + 1) * Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x * Size + y * Size / 2, (y + 1) * Size - 1, (x + 1) * Size + y * Size / 2 - 1, (y + 1) * Size - 1);
			} else {
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x * Size + y * Size / 2, y * Size, (x + 1) * Size + y * Size / 2 - 1, y * Size);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x * Size + y * Size / 2, y * Size, x * Size + y * Size / 2, (y + 1) * Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), (x + 1) * Size + y * Size / 2 - 1, y * Size, (x + 1) * Size + y * Size / 2 - 1, (y + 1) * Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x * Size + y * Size / 2, (y + 1) * Size - 1, (x + 1) * Size + y * Size / 2 - 1, (y + 1) * Size - 1);
			}
		}

		private void pctKeyboard_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			//表示しているのはLowerかUpperか
			char[] text;
			if (this.onTheShift) {
				text = this.keyUpper;
			} else {
				text = this.keyLower;
			}

			// Each row is shifted right by half a key per row, so the column is found after
			// removing that shift; with keySize 30, a click at (100, 40) gives row 1 and column
			// (100 - 15) / 30 = 2.
			int y = e.Y / this.keySize;
			int x = (e.X - y * this.keySize / 2) / this.keySize;
			//そもそもボタンじゃなかったら終了
			if (e.X <= y * this.keySize / 2) {
				return;
			}
			// This row check comes first so that yStartNum[y + 1] below stays within the array.
			if (e.Y >= 4 * this.keySize) {
				return;
			}
			// Ignores clicks past the last key of the row, e.g. x of 11 or more in row 3.
			if (x >= this.yStartNum[y + 1] - this.yStartNum[y] - 1) {
				return;
			}
			Graphics g = pctKeyboard.CreateGraphics();
			// The pushed look is drawn straight on the control; the MouseUp handler repaints the
			// bitmap to release it.
			this.DrawButton(g, x, y, this.keySize, true);
			g.Dispose();
			// Inserts the caption at the caret, replacing any selection; row 1, column 2 gives
			// index 16, 'e' unshifted.
			this.txtKeyboard.SelectedText = text[x + yStartNum[y]].ToString();

		}

		private void pctKeyboard_Click(object sender, System.EventArgs e) {
			//テキストボックスにフォーカスを持って行く
			this.txtKeyboard.Focus();
		}

		private void pctKeyboard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.RepaintKey(this.pctKeyboard);
		}

		private void tbPicFontSize_ValueChanged(object sender, System.EventArgs e) {
			// Repainting first updates pctKeyboard's height, which the text box position below
			// depends on.
			this.RepaintKey(this.pctKeyboard);
			//再生成
			this.txtKeyboard.Font = new Font(this.txtKeyboard.Font.Name, this.tbPicFontSize.Value);
			//入力ボックスのサイズ調整
			this.txtKeyboard.Top = this.tbPicFontSize.Height + this.pctKeyboard.Height;
			this.txtKeyboard.Left = 0;
			this.txtKeyboard.Width = this.tabPicFont.ClientSize.Width;
			this.txtKeyboard.Height = this.tabPicFont.ClientSize.Height - this.pctKeyboard.Height - this.tbPicFontSize.Height;
		}

		private void tabPicFont_Resize(object sender, System.EventArgs e) {
			//入力ボックスのサイズ調整
			this.pctKeyboard.Width = this.tabPicFont.ClientSize.Width;
			this.txtKeyboard.Top = this.tbPicFontSize.Height + this.pctKeyboard.Height;
			this.txtKeyboard.Left = 0;
			this.txtKeyboard.Width = this.tabPicFont.ClientSize.Width;
			this.txtKeyboard.Height = this.tabPicFont.ClientSize.Height - this.pctKeyboard.Height - this.tbPicFontSize.Height;
		}

		private void lstFontCompare_DoubleClick(object sender, System.EventArgs e) {
			//クリップボードにコピー
			if (this.lstFontCompare.Text != "") {
				Clipboard.SetDataObject(this.lstFontCompare.Text, true);
				System.Media.SystemSounds.Beep.Play();
			}
		}

		private void DrawCharButton(Graphics g, int x, int y, int Size, bool pushed, int num) {
			// Unlike DrawButton, x and y here are pixel positions; num is cast to a UTF-16 code
			// unit and drawn at half the cell size in the selected family.
			if (pushed == true) {
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x, y, x, y + Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x, y, x + Size - 1, y);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x + Size, y, x + Size, y + Size);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x, y + Size, x + Size, y + Size);
			} else {
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x, y, x, y + Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlDark, 1), x, y, x + Size - 1, y);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x + Size - 1, y, x + Size - 1, y + Size - 1);
				g.DrawLine(new Pen(SystemColors.ControlLightLight, 1), x, y + Size - 1, x + Size - 1, y + Size - 1);
			}
			string text = ((char)num).ToString();
			g.DrawString(text, new Font(this.lstFontName.Text, Size / 2), SystemBrushes.ControlText, new PointF(x, y));
		}


		/// <summary>
		/// Draws a 16-column grid in which sbCharset.Value is a pixel offset: i is the number of
		/// whole rows scrolled and CharCodeOffsetMod the partial shift. Screen row y shows codes
		/// from (i + y - 1) * 16, so with Size 32 and Value 100, i is 3, the shift is 4, and the
		/// row at pixel 28 holds 0x30 to 0x3F.
		/// </summary>
		private void DrawCharKeyboard(Graphics g, int width, int height, int Size) {
			int x, y;
			int BoxPerRow = 16;
			int i, CharCodeOffsetMod;
			int RowsPerScreen = height / Size + 1;
			i = this.sbCharset.Value / Size;
			CharCodeOffsetMod = this.sbCharset.Value % Size;
			// Width of the left label column, measured from a four-digit hex sample in the label
			// font.
			int StartPosition = System.Windows.Forms.TextRenderer.MeasureText("E0FF", new Font(this.Font.Name, Size / 2)).Width;

			x = 0;
			y = 0;
			for (y = 0; y < RowsPerScreen + 1; y++) {
				for (x = 0; x < BoxPerRow; x++) {
					// The drawn code is 16 below this sum, so the last cell drawn is 0xFFFF; later
					// rows break at once.
					if (i * BoxPerRow +  y * BoxPerRow + x > 0x1000F) {
						break;
					}
					DrawCharButton(g, x * Size + StartPosition, y * Size - CharCodeOffsetMod, Size, false, i * BoxPerRow + (y - 1) * BoxPerRow + x);
				}
			}
			// The label column is painted over the cells, then row labels show each row's first
			// code in hex.
			g.FillRectangle(SystemBrushes.Highlight, new Rectangle(0, 0, StartPosition, this.pctCharset.Height));
			for (y = 1; y < RowsPerScreen + 1; y++) {
				if (i * BoxPerRow + (y - 1) * BoxPerRow > 0xFFFF) {
					break;
				}
				g.DrawString(Convert.ToString(i * BoxPerRow + (y - 1) * BoxPerRow, 16).ToUpper(), new Font(this.Font.Name, Size / 2), SystemBrushes.HighlightText, new PointF(0, y * Size - CharCodeOffsetMod));
			}
			// The header row is painted last so it covers the partly scrolled top row, then column
			// digits 0 to F are drawn.
			g.FillRectangle(SystemBrushes.Highlight, new Rectangle(0, 0, Size * BoxPerRow + StartPosition, Size));
			for (x = 0; x < BoxPerRow; x++) {
				g.DrawString(Convert.ToString(x, 16).ToUpper(), new Font(this.Font.Name, Size / 2), SystemBrushes.HighlightText, new PointF(x * Size + StartPosition, 0));
			}
		}

		private void tabCharset_Resize(object sender, System.EventArgs e) {
			if (this.WindowState == FormWindowState.Minimized) {
				return;
			}

			// Layout is skipped while the tab is narrower than two cells, and while it has zero
			// height or width.
			if (this.tabCharset.ClientSize.Width / this.tbCharcodeSize.Value - 1 == 0) {
				return;
			}

			if (this.tabCharset.ClientSize.Height == 0) {
				return;
			}
			if (this.tabCharset.ClientSize.Width == 0) {
				return;
			}
			// The grid takes the height between the size slider and the splitter with the preview
			// box below it.
			this.pctCharset.Height = this.tabCharset.ClientSize.Height - this.tbCharcodeSize.Height - this.txtCharsetPreview.Height - this.splitter2.Height;
			this.pctCharset.Width = tabCharset.ClientSize.Width;

			//再描画
			this.pctCharset.Refresh();
		}

		private void pctCharset_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Cell size comes straight from the slider value.
			this.DrawCharKeyboard(e.Graphics, this.pctCharset.Width, this.pctCharset.Height, this.tbCharcodeSize.Value);
		}

		private void sbCharset_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) {
			//表示しているコード
			this.pctCharset.Refresh();
		}

		private void tbCharcodeSize_ValueChanged(object sender, System.EventArgs e) {

		}

		private void tabCharset_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
		}

		private void pctCharset_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			//X座標から文字コードを計算する
			int code;
			int BoxPerRow = 16;
			int Size = this.tbCharcodeSize.Value;

			int StartPosition = System.Windows.Forms.TextRenderer.MeasureText("E0FF", new Font(this.Font.Name, Size / 2)).Width;

			//16より大きかったら無視
			if (e.X < StartPosition) {
				return;
			}
			if (e.X >= BoxPerRow * Size + StartPosition) {
				return;
			}
			// Clicks in the header row, one cell high, are ignored.
			if (e.Y < Size) {
				return;
			}
			// Inverse of the DrawCharKeyboard mapping: with Size 32, Value 100 and a 40-pixel
			// label column, a click at (110, 50) gives column 2 and row (150 / 32) - 1 = 3, code
			// 0x32.
			code = (e.X - StartPosition) / Size + ((e.Y + this.sbCharset.Value) / Size - 1) * BoxPerRow;

			//文字コードを文字列に
			string text = ((char)code).ToString();
			
			// Inserts the character at the preview box's caret.
			this.txtCharsetPreview.SelectedText = text;
		}

		private void frmMain_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (this.tabFunctions.SelectedIndex == 3) {
				// Each 120-unit wheel notch scrolls MouseWheelScrollLines rows of cells; one notch
				// down with 3 lines and Size 32 adds 96 pixels.
				int s = this.sbCharset.Value - e.Delta / 120 * System.Windows.Forms.SystemInformation.MouseWheelScrollLines * this.tbCharcodeSize.Value;
				//表示しているコード
				if (s <= this.sbCharset.Minimum) {
					s = this.sbCharset.Minimum;
				} else if (s >= this.sbCharset.Maximum) {
					s = this.sbCharset.Maximum;
				}
				this.sbCharset.Value = s;
				this.pctCharset.Refresh();
			}
		}

		private void pctCharset_MouseEnter(object sender, System.EventArgs e) {
			this.frmMain_MouseEnter(sender, e);
		}

		/// <summary>
		/// Gives the form focus on mouse entry; the wheel handler is attached to the form.
		/// </summary>
		private void frmMain_MouseEnter(object sender, System.EventArgs e) {
			this.Focus();
		}

		private void pctCharset_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.pctCharset.Refresh();
		}

		private void lstFontName_DoubleClick(object sender, System.EventArgs e) {
			//クリップボードにコピー
			//Editからなら3以外からもできるし、呼び出し一緒だからやんない

			if (this.lstFontName.Text != "" & this.lstFontName.SelectionMode != SelectionMode.MultiSimple) {
				Clipboard.SetDataObject(this.lstFontName.Text, true);
				System.Media.SystemSounds.Beep.Play();
			}
		}

		private void toolStripFontViewer_Click(object sender, System.EventArgs e) {

			// Looks up the font's file through the registry's Fonts list, opened read-only.
			Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts\", false);
			//レジストリにアクセスしてフォントファイルのフルパスを探す

			if (regkey == null) {
				System.Media.SystemSounds.Beep.Play();
				return;
			}

			string[] key = regkey.GetValueNames();

			foreach (string keyItem in key) {
				// Substring match with every '@' and '&' removed from the family name; the first
				// value name containing it wins, and its data is joined to the Windows fonts
				// folder.
				if (keyItem.IndexOf(this.lstFontName.Text.Replace("@", "").Replace("&", "")) != -1) {
					System.Diagnostics.Process.Start("fontview.exe", Environment.GetEnvironmentVariable("windir") + @"\fonts\" + regkey.GetValue(keyItem));
					return;
				}
			}
			//見つからなかったら
			System.Media.SystemSounds.Beep.Play();
		}

		private void toolStripOSK_Click(object sender, System.EventArgs e) {
			// Launches the system on-screen keyboard.
			System.Diagnostics.Process.Start("osk.exe");
		}

		private void toolStripCharmap_Click(object sender, System.EventArgs e) {
			// Launches the system character map.
			System.Diagnostics.Process.Start("charmap.exe");
		}

		private void toolStripVersion_Click(object sender, System.EventArgs e) {
			// Product name and version come from the assembly attributes.
			MessageBox.Show(Application.ProductName + " ver." + Application.ProductVersion + Environment.NewLine + "(C)山田 太郎(TARO) All rights reserved." + Environment.NewLine + "http://author.example/", Application.ProductName + "のバージョン情報", MessageBoxButtons.OK, MessageBoxIcon.None);
		}

		private void lstFontCompare_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Shows the chosen comparison font in the window title.
			this.Text = this.lstFontCompare.Text + " - " + Application.ProductName;
		}

		private void frmMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			//設定を保存
			global::FontViewer.Properties.Settings.Default.Width = this.Width;
			global::FontViewer.Properties.Settings.Default.Height = this.Height;
			global::FontViewer.Properties.Settings.Default.Left = this.Left;
			global::FontViewer.Properties.Settings.Default.Top = this.Top;
			global::FontViewer.Properties.Settings.Default.Text = this.txtWord.Text;
			global::FontViewer.Properties.Settings.Default.PanelWidth = this.panel1.Width;
			global::FontViewer.Properties.Settings.Default.FontSize = this.trbFontSize.Value;
			global::FontViewer.Properties.Settings.Default.KeyboardSize = this.tbPicFontSize.Value;
			global::FontViewer.Properties.Settings.Default.CharmapSize = this.tbCharcodeSize.Value;

			global::FontViewer.Properties.Settings.Default.Save();

			//Textのテキストを保存
			StreamWriter sw =  new StreamWriter("Sample.txt", false, System.Text.Encoding.GetEncoding(932));
			sw.Write(this.txtBoxView.Text);
			sw.Close();
		}

		private void tbCharcodeSize_Scroll(object sender, System.EventArgs e) {
			// The scroll range is 0xFFF rows times the cell size in pixels, e.g. 131040 for Size
			// 32; the value is clamped to it.
			this.sbCharset.Maximum = 0xFFF * this.tbCharcodeSize.Value;
			if (this.sbCharset.Value > this.sbCharset.Maximum) {
				this.sbCharset.Value = this.sbCharset.Maximum;
			}
			// Preview font follows the cell size; the resize call relayouts and repaints the grid.
			this.txtCharsetPreview.Font = new Font(this.txtCharsetPreview.Font.FontFamily, this.tbCharcodeSize.Value);
			tabCharset_Resize(sender, e);
		}

		private void toolStripPrint_Click(object sender, System.EventArgs e) {
			//印刷ダイアログを起動
			if (this.printDialog.ShowDialog() == DialogResult.OK) {
				// Print runs docPrint_PrintPage once for each page.
				this.docPrint.Print();
			}
		}

		/// <summary>
		/// Called once per page and resumes from printingPosition; HasMorePages asks for another
		/// call.
		/// </summary>
		private void docPrint_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
			string str;
			int x, y;
			string StringPrintArea;
			switch (this.tabFunctions.SelectedIndex) {
				case 0:
					//ドキュメントの取得
					str = this.txtBoxView.Text;
					//改行コードの統一
					str = str.Replace("\r\n", "\n");
					str = str.Replace("\r", "\n");

					//座標の初期化
					x = e.MarginBounds.Left;
					y = e.MarginBounds.Top;

					//描画ループ
					while ((y == e.MarginBounds.Top || e.MarginBounds.Bottom > y + this.txtBoxView.Font.Height) && this.printingPosition < str.Length) {

						//描画する文字列の取得(切索)
						StringPrintArea = "";
						while (true) {
							//座標がテキストボックスの内部だったら、文字列をくっつける
							if (this.printingPosition < str.Length && str[this.printingPosition] != '\n') {
								StringPrintArea = StringPrintArea + str[this.printingPosition];
							} else {
								this.printingPosition++;
								break;
							}

							//改行するかチェック
							if (StringPrintArea.Length > 1 && e.Graphics.MeasureString(StringPrintArea, this.txtBoxView.Font).Width > e.MarginBounds.Width) {
								//この文字を入れると、改行されるので、伸ばすのやめる
								StringPrintArea = StringPrintArea.Substring(0, StringPrintArea.Length - 1);
								break;
							}
							this.printingPosition++;
						}

						//控えじゃなくて、実際に印刷 & インクリメント
						e.Graphics.DrawString(StringPrintArea, this.txtBoxView.Font, Brushes.Black, x, y);
						// Lines advance by the font height measured for the printer's graphics.
						y = y + (int)this.txtBoxView.Font.GetHeight(e.Graphics);
					}
					//印刷終了チェック
					if (this.printingPosition >= str.Length) {
						e.HasMorePages = false;
						// Reset so the next print or preview starts from the top.
						this.printingPosition = 0;
					} else {
						e.HasMorePages = true;
					}
					break;
				case 2:
					// Each font prints as its name at 16 points followed by the sample text at 24
					// points in that font.
					Font TextBoxFont = new Font(this.lstFontCompare.Font.Name, 16.0f);

					//座標の初期化
					x = e.MarginBounds.Left;
					y = e.MarginBounds.Top;

					//印刷エリアに収まりあれば、印刷
					while (e.MarginBounds.Bottom > y + TextBoxFont.Height && this.printingPosition < this.lstFontCompare.Items.Count) {
						TextBoxFont.Dispose();
						TextBoxFont = new Font(this.lstFontCompare.Font.Name, 16.0f);
						e.Graphics.DrawString(this.lstFontCompare.Items[this.printingPosition].ToString(), TextBoxFont, Brushes.Black, x, y);
						y = y + (int)TextBoxFont.GetHeight(e.Graphics);
						TextBoxFont.Dispose();
						TextBoxFont = new Font(this.lstFontCompare.Items[this.printingPosition].ToString(), 24.0f);
						e.Graphics.DrawString(this.txtWord.Text, TextBoxFont, Brushes.Black, x, y);
						y = y + (int)TextBoxFont.GetHeight(e.Graphics);
						this.printingPosition++;
					}
					TextBoxFont.Dispose();
					if (this.printingPosition >= this.lstFontCompare.Items.Count) {
						e.HasMorePages = false;
						this.printingPosition = 0;
					} else {
						e.HasMorePages = true;
					}
					break;
			}
		}

		private void toolStripPrinterSetting_Click(object sender, System.EventArgs e) {
			// The dialog edits docPrint's page settings, which later prints and previews use.
			this.pageSetupDialog.ShowDialog();
		}

		private void toolStripPrintPreview_Click(object sender, System.EventArgs e) {
			switch (this.tabFunctions.SelectedIndex) {
				case 0:
				case 2:
					// Reset before the preview so its pages start at the beginning; tabs 1 and 3
					// have nothing to preview.
					this.printingPosition = 0;
					this.dlgPrintPreview.ShowDialog();
					break;
			}
		}

	}
}
