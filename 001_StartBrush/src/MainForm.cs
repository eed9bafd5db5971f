/*
 * Lets the user pick one of five GDI+ brush kinds, set its options, and apply it to the shape
 * selected in a MyCAD drawing control, or to the control's own Brush when nothing is selected.
 * Radio buttons choose the kind and switch to the tab page that holds its options. Each colour
 * button keeps its chosen colour in its own BackColor, which btnUpdateBrush_Click reads to build
 * the brush. The reverse path runs on ShapeSelected, and on a click in the drawing with nothing
 * selected: the current brush's type picks the radio button and tab, and its settings are copied
 * back into the controls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using Codeidea.UltraGraphics;

namespace StartBrush
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBrushStyle;
		/// <summary>
		/// Only the Checked state of these radio buttons decides which brush is built; the tab page
		/// on display does not.
		/// </summary>
		private System.Windows.Forms.RadioButton radioHatchBrush;
		private System.Windows.Forms.RadioButton radioLinearGradientBrush;
		private System.Windows.Forms.RadioButton radioPathGradientBrush;
		private System.Windows.Forms.RadioButton radioSolidBrush;
		private System.Windows.Forms.RadioButton radioTextureBrush;
		/// <summary>
		/// Page order matters: the read-back handlers select pages by index 0 to 4 in the order
		/// hatch, linear gradient, path gradient, solid, texture, which is the order the pages are
		/// added.
		/// </summary>
		private System.Windows.Forms.TabControl tabBrush;
		private System.Windows.Forms.TabPage pageHatchBrush;
		private System.Windows.Forms.TabPage pageLinearGradientBrush;
		private System.Windows.Forms.TabPage pagePathGradientBrush;
		private System.Windows.Forms.TabPage pageSolidBrush;
		private System.Windows.Forms.TabPage pageTextureBrush;
		/// <summary>
		/// One dialog serves all six colour buttons; each handler first loads it with that button's
		/// current colour so the dialog opens on it.
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Button btnUpdateBrush;
		private System.Windows.Forms.Button btnRectangle;
		private System.Windows.Forms.Button btnSurroundColor1;
		private System.Windows.Forms.Label lblSurroundColors;
		private System.Windows.Forms.Button btnCenterColor;
		private System.Windows.Forms.Label lblCenterColor;
		private System.Windows.Forms.Button btnRotateSelecting;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboHatchStyle;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Like every "..." colour button here, its BackColor is where the chosen colour is stored;
		/// there is no separate field for it.
		/// </summary>
		private System.Windows.Forms.Button btnForeColor;
		private System.Windows.Forms.Button btnBackColor;
		/// <summary>
		/// Drawing surface whose selected shape, or its own Brush when no shape is selected,
		/// receives the brushes built on this form.
		/// </summary>
		private Codeidea.UltraGraphics.MyCAD myCAD1;
		private System.Windows.Forms.Button btnSelectBitmap;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnBrushColor;
		private System.Windows.Forms.Button btnLinearColor2;
		private System.Windows.Forms.Button btnLinearColor1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// The four point boxes are parsed with Convert.ToInt32 only when a linear gradient is
		/// applied, and they are overwritten when a linear-gradient brush is read back.
		/// </summary>
		private System.Windows.Forms.TextBox textPoint2X;
		private System.Windows.Forms.TextBox textPoint1X;
		private System.Windows.Forms.TextBox textPoint1Y;
		private System.Windows.Forms.TextBox textPoint2Y;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; the starting brush kind and hatch style are set later in
		/// MainForm_Load.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose, not when called with
			// disposing false.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.myCAD1 = new Codeidea.UltraGraphics.MyCAD();
			this.groupBrushStyle = new System.Windows.Forms.GroupBox();
			this.radioTextureBrush = new System.Windows.Forms.RadioButton();
			this.radioSolidBrush = new System.Windows.Forms.RadioButton();
			this.radioPathGradientBrush = new System.Windows.Forms.RadioButton();
			this.radioLinearGradientBrush = new System.Windows.Forms.RadioButton();
			this.radioHatchBrush = new System.Windows.Forms.RadioButton();
			this.tabBrush = new System.Windows.Forms.TabControl();
			this.pageHatchBrush = new System.Windows.Forms.TabPage();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.btnForeColor = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.comboHatchStyle = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pageLinearGradientBrush = new System.Windows.Forms.TabPage();
			this.textPoint2Y = new System.Windows.Forms.TextBox();
			this.textPoint1Y = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnLinearColor2 = new System.Windows.Forms.Button();
			this.btnLinearColor1 = new System.Windows.Forms.Button();
			this.textPoint2X = new System.Windows.Forms.TextBox();
			this.textPoint1X = new System.Windows.Forms.TextBox();
			this.pagePathGradientBrush = new System.Windows.Forms.TabPage();
			this.btnSurroundColor1 = new System.Windows.Forms.Button();
			this.lblSurroundColors = new System.Windows.Forms.Label();
			this.btnCenterColor = new System.Windows.Forms.Button();
			this.lblCenterColor = new System.Windows.Forms.Label();
			this.pageSolidBrush = new System.Windows.Forms.TabPage();
			this.btnBrushColor = new System.Windows.Forms.Button();
			this.pageTextureBrush = new System.Windows.Forms.TabPage();
			this.btnClear = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnSelectBitmap = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.btnUpdateBrush = new System.Windows.Forms.Button();
			this.btnRectangle = new System.Windows.Forms.Button();
			this.btnRotateSelecting = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panel1.SuspendLayout();
			this.groupBrushStyle.SuspendLayout();
			this.tabBrush.SuspendLayout();
			this.pageHatchBrush.SuspendLayout();
			this.pageLinearGradientBrush.SuspendLayout();
			this.pagePathGradientBrush.SuspendLayout();
			this.pageSolidBrush.SuspendLayout();
			this.pageTextureBrush.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.GrayText;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.myCAD1);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 368);
			this.panel1.TabIndex = 0;
			// 
			// myCAD1
			// 
			this.myCAD1.GridHeight = 50;
			this.myCAD1.GridWidth = 50;
			this.myCAD1.Location = new System.Drawing.Point(8, 8);
			this.myCAD1.Name = "myCAD1";
			this.myCAD1.PageHeight = 93;
			this.myCAD1.PageWidth = 93;
			this.myCAD1.Size = new System.Drawing.Size(352, 352);
			this.myCAD1.TabIndex = 0;
			this.myCAD1.ShapeSelected += new Codeidea.UltraGraphics.ShapeSelectedEventHandler(this.myCAD1_ShapeSelected);
			this.myCAD1.Click += new System.EventHandler(this.myCAD1_Click);
			// 
			// groupBrushStyle
			// 
			this.groupBrushStyle.Controls.Add(this.radioTextureBrush);
			this.groupBrushStyle.Controls.Add(this.radioSolidBrush);
			this.groupBrushStyle.Controls.Add(this.radioPathGradientBrush);
			this.groupBrushStyle.Controls.Add(this.radioLinearGradientBrush);
			this.groupBrushStyle.Controls.Add(this.radioHatchBrush);
			this.groupBrushStyle.Location = new System.Drawing.Point(384, 8);
			this.groupBrushStyle.Name = "groupBrushStyle";
			this.groupBrushStyle.Size = new System.Drawing.Size(200, 144);
			this.groupBrushStyle.TabIndex = 1;
			this.groupBrushStyle.TabStop = false;
			this.groupBrushStyle.Text = "Brush style";
			// 
			// radioTextureBrush
			// 
			this.radioTextureBrush.Location = new System.Drawing.Point(16, 112);
			this.radioTextureBrush.Name = "radioTextureBrush";
			this.radioTextureBrush.TabIndex = 4;
			this.radioTextureBrush.Text = "TextureBrush";
			this.radioTextureBrush.Click += new System.EventHandler(this.radioTextureBrush_Click);
			// 
			// radioSolidBrush
			// 
			this.radioSolidBrush.Location = new System.Drawing.Point(16, 88);
			this.radioSolidBrush.Name = "radioSolidBrush";
			this.radioSolidBrush.TabIndex = 3;
			this.radioSolidBrush.Text = "SolidBrush";
			this.radioSolidBrush.Click += new System.EventHandler(this.radioSolidBrush_Click);
			this.radioSolidBrush.CheckedChanged += new System.EventHandler(this.radioSolidBrush_CheckedChanged);
			// 
			// radioPathGradientBrush
			// 
			this.radioPathGradientBrush.Location = new System.Drawing.Point(16, 64);
			this.radioPathGradientBrush.Name = "radioPathGradientBrush";
			this.radioPathGradientBrush.Size = new System.Drawing.Size(128, 24);
			this.radioPathGradientBrush.TabIndex = 2;
			this.radioPathGradientBrush.Text = "PathGradientBrush";
			this.radioPathGradientBrush.Click += new System.EventHandler(this.radioPathGradientBrush_Click);
			// 
			// radioLinearGradientBrush
			// 
			this.radioLinearGradientBrush.Location = new System.Drawing.Point(16, 40);
			this.radioLinearGradientBrush.Name = "radioLinearGradientBrush";
			this.radioLinearGradientBrush.Size = new System.Drawing.Size(144, 24);
			this.radioLinearGradientBrush.TabIndex = 1;
			this.radioLinearGradientBrush.Text = "LinearGradientBrush";
			this.radioLinearGradientBrush.Click += new System.EventHandler(this.radioLinearGradientBrush_Click);
			// 
			// radioHatchBrush
			// 
			this.radioHatchBrush.Location = new System.Drawing.Point(16, 16);
			this.radioHatchBrush.Name = "radioHatchBrush";
			this.radioHatchBrush.TabIndex = 0;
			this.radioHatchBrush.Text = "HatchBrush";
			this.radioHatchBrush.Click += new System.EventHandler(this.radioHatchBrush_Click);
			// 
			// tabBrush
			// 
			this.tabBrush.Controls.Add(this.pageHatchBrush);
			this.tabBrush.Controls.Add(this.pageLinearGradientBrush);
			this.tabBrush.Controls.Add(this.pagePathGradientBrush);
			this.tabBrush.Controls.Add(this.pageSolidBrush);
			this.tabBrush.Controls.Add(this.pageTextureBrush);
			this.tabBrush.Location = new System.Drawing.Point(384, 160);
			this.tabBrush.Name = "tabBrush";
			this.tabBrush.SelectedIndex = 0;
			this.tabBrush.Size = new System.Drawing.Size(200, 176);
			this.tabBrush.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabBrush.TabIndex = 2;
			this.tabBrush.SelectedIndexChanged += new System.EventHandler(this.tabBrush_SelectedIndexChanged);
			// 
			// pageHatchBrush
			// 
			this.pageHatchBrush.Controls.Add(this.btnBackColor);
			this.pageHatchBrush.Controls.Add(this.btnForeColor);
			this.pageHatchBrush.Controls.Add(this.label3);
			this.pageHatchBrush.Controls.Add(this.comboHatchStyle);
			this.pageHatchBrush.Controls.Add(this.label2);
			this.pageHatchBrush.Controls.Add(this.label1);
			this.pageHatchBrush.Location = new System.Drawing.Point(4, 21);
			this.pageHatchBrush.Name = "pageHatchBrush";
			this.pageHatchBrush.Size = new System.Drawing.Size(192, 151);
			this.pageHatchBrush.TabIndex = 0;
			this.pageHatchBrush.Text = "HatchBrush";
			// 
			// btnBackColor
			// 
			this.btnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBackColor.Location = new System.Drawing.Point(56, 120);
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.Size = new System.Drawing.Size(96, 23);
			this.btnBackColor.TabIndex = 9;
			this.btnBackColor.Text = "...";
			this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
			// 
			// btnForeColor
			// 
			this.btnForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnForeColor.Location = new System.Drawing.Point(56, 80);
			this.btnForeColor.Name = "btnForeColor";
			this.btnForeColor.Size = new System.Drawing.Size(96, 23);
			this.btnForeColor.TabIndex = 8;
			this.btnForeColor.Text = "...";
			this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(73, 17);
			this.label3.TabIndex = 3;
			this.label3.Text = "Hatch style";
			// 
			// comboHatchStyle
			// 
			this.comboHatchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboHatchStyle.Items.AddRange(new object[] {
																 "Horizontal",
																 "Vertical",
																 "ForwardDiagonal",
																 "BackwardDiagonal",
																 "Cross ",
																 "DiagonalCross",
																 "Percent05",
																 "Percent10",
																 "Percent20",
																 "Percent25",
																 "Percent30",
																 "Percent40",
																 "Percent50",
																 "Percent60",
																 "Percent70",
																 "Percent75",
																 "Percent80",
																 "Percent90",
																 "LightDownwardDiagonal   ",
																 "LightUpwardDiagonal",
																 "DarkDownwardDiagonal",
																 "DarkUpwardDiagonal",
																 "WideDownwardDiagonal",
																 "WideUpwardDiagonal",
																 "LightVertical",
																 "LightHorizontal",
																 "NarrowVertical",
																 "NarrowHorizontal",
																 "DarkVertical",
																 "DarkHorizontal",
																 "DashedDownwardDiagonal",
																 "DashedUpwardDiagonal",
																 "DashedHorizontal",
																 "DashedVertica",
																 "SmallConfetti",
																 "LargeConfetti",
																 "ZigZag",
																 "Wave",
																 "DiagonalBrick",
																 "HorizontalBrick",
																 "Weave",
																 "Plaid",
																 "Divot",
																 "DottedGrid",
																 "DottedDiamond",
																 "Shingle",
																 "Trellis",
																 "Sphere",
																 "SmallGrid",
																 "SmallCheckerBoard",
																 "LargeCheckerBoard",
																 "OutlinedDiamond",
																 "SolidDiamond"});
			this.comboHatchStyle.Location = new System.Drawing.Point(56, 40);
			this.comboHatchStyle.Name = "comboHatchStyle";
			this.comboHatchStyle.Size = new System.Drawing.Size(96, 20);
			this.comboHatchStyle.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 17);
			this.label2.TabIndex = 1;
			this.label2.Text = "Back color";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Fore color";
			// 
			// pageLinearGradientBrush
			// 
			this.pageLinearGradientBrush.Controls.Add(this.textPoint2Y);
			this.pageLinearGradientBrush.Controls.Add(this.textPoint1Y);
			this.pageLinearGradientBrush.Controls.Add(this.label7);
			this.pageLinearGradientBrush.Controls.Add(this.label6);
			this.pageLinearGradientBrush.Controls.Add(this.label5);
			this.pageLinearGradientBrush.Controls.Add(this.label4);
			this.pageLinearGradientBrush.Controls.Add(this.btnLinearColor2);
			this.pageLinearGradientBrush.Controls.Add(this.btnLinearColor1);
			this.pageLinearGradientBrush.Controls.Add(this.textPoint2X);
			this.pageLinearGradientBrush.Controls.Add(this.textPoint1X);
			this.pageLinearGradientBrush.Location = new System.Drawing.Point(4, 21);
			this.pageLinearGradientBrush.Name = "pageLinearGradientBrush";
			this.pageLinearGradientBrush.Size = new System.Drawing.Size(192, 151);
			this.pageLinearGradientBrush.TabIndex = 1;
			this.pageLinearGradientBrush.Text = "LinearGradientBrush";
			// 
			// textPoint2Y
			// 
			this.textPoint2Y.Location = new System.Drawing.Point(120, 48);
			this.textPoint2Y.Name = "textPoint2Y";
			this.textPoint2Y.Size = new System.Drawing.Size(32, 21);
			this.textPoint2Y.TabIndex = 17;
			this.textPoint2Y.Text = "50";
			// 
			// textPoint1Y
			// 
			this.textPoint1Y.Location = new System.Drawing.Point(120, 16);
			this.textPoint1Y.Name = "textPoint1Y";
			this.textPoint1Y.Size = new System.Drawing.Size(32, 21);
			this.textPoint1Y.TabIndex = 16;
			this.textPoint1Y.Text = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 120);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(42, 17);
			this.label7.TabIndex = 15;
			this.label7.Text = "Color2";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(24, 88);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 17);
			this.label6.TabIndex = 14;
			this.label6.Text = "Color1";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(24, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 17);
			this.label5.TabIndex = 13;
			this.label5.Text = "Point2";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(24, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(42, 17);
			this.label4.TabIndex = 12;
			this.label4.Text = "Point1";
			// 
			// btnLinearColor2
			// 
			this.btnLinearColor2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLinearColor2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLinearColor2.Location = new System.Drawing.Point(80, 112);
			this.btnLinearColor2.Name = "btnLinearColor2";
			this.btnLinearColor2.Size = new System.Drawing.Size(96, 23);
			this.btnLinearColor2.TabIndex = 11;
			this.btnLinearColor2.Text = "...";
			this.btnLinearColor2.Click += new System.EventHandler(this.btnLinearColor2_Click);
			// 
			// btnLinearColor1
			// 
			this.btnLinearColor1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnLinearColor1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLinearColor1.Location = new System.Drawing.Point(80, 80);
			this.btnLinearColor1.Name = "btnLinearColor1";
			this.btnLinearColor1.Size = new System.Drawing.Size(96, 23);
			this.btnLinearColor1.TabIndex = 10;
			this.btnLinearColor1.Text = "...";
			this.btnLinearColor1.Click += new System.EventHandler(this.btnLinearColor1_Click);
			// 
			// textPoint2X
			// 
			this.textPoint2X.Location = new System.Drawing.Point(80, 48);
			this.textPoint2X.Name = "textPoint2X";
			this.textPoint2X.Size = new System.Drawing.Size(32, 21);
			this.textPoint2X.TabIndex = 1;
			this.textPoint2X.Text = "50";
			// 
			// textPoint1X
			// 
			this.textPoint1X.Location = new System.Drawing.Point(80, 16);
			this.textPoint1X.Name = "textPoint1X";
			this.textPoint1X.Size = new System.Drawing.Size(32, 21);
			this.textPoint1X.TabIndex = 0;
			this.textPoint1X.Text = "0";
			// 
			// pagePathGradientBrush
			// 
			this.pagePathGradientBrush.Controls.Add(this.btnSurroundColor1);
			this.pagePathGradientBrush.Controls.Add(this.lblSurroundColors);
			this.pagePathGradientBrush.Controls.Add(this.btnCenterColor);
			this.pagePathGradientBrush.Controls.Add(this.lblCenterColor);
			this.pagePathGradientBrush.Location = new System.Drawing.Point(4, 21);
			this.pagePathGradientBrush.Name = "pagePathGradientBrush";
			this.pagePathGradientBrush.Size = new System.Drawing.Size(192, 151);
			this.pagePathGradientBrush.TabIndex = 2;
			this.pagePathGradientBrush.Text = "PathGradientBrush";
			// 
			// btnSurroundColor1
			// 
			this.btnSurroundColor1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSurroundColor1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSurroundColor1.Location = new System.Drawing.Point(104, 88);
			this.btnSurroundColor1.Name = "btnSurroundColor1";
			this.btnSurroundColor1.Size = new System.Drawing.Size(72, 23);
			this.btnSurroundColor1.TabIndex = 9;
			this.btnSurroundColor1.Text = "...";
			this.btnSurroundColor1.Click += new System.EventHandler(this.btnSurroundColor1_Click);
			// 
			// lblSurroundColors
			// 
			this.lblSurroundColors.AutoSize = true;
			this.lblSurroundColors.Location = new System.Drawing.Point(16, 64);
			this.lblSurroundColors.Name = "lblSurroundColors";
			this.lblSurroundColors.Size = new System.Drawing.Size(97, 17);
			this.lblSurroundColors.TabIndex = 8;
			this.lblSurroundColors.Text = "Surround colors";
			// 
			// btnCenterColor
			// 
			this.btnCenterColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCenterColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCenterColor.Location = new System.Drawing.Point(104, 24);
			this.btnCenterColor.Name = "btnCenterColor";
			this.btnCenterColor.Size = new System.Drawing.Size(72, 23);
			this.btnCenterColor.TabIndex = 7;
			this.btnCenterColor.Text = "...";
			this.btnCenterColor.Click += new System.EventHandler(this.btnCenterColor_Click);
			// 
			// lblCenterColor
			// 
			this.lblCenterColor.AutoSize = true;
			this.lblCenterColor.Location = new System.Drawing.Point(16, 32);
			this.lblCenterColor.Name = "lblCenterColor";
			this.lblCenterColor.Size = new System.Drawing.Size(79, 17);
			this.lblCenterColor.TabIndex = 6;
			this.lblCenterColor.Text = "Center color";
			// 
			// pageSolidBrush
			// 
			this.pageSolidBrush.Controls.Add(this.btnBrushColor);
			this.pageSolidBrush.Location = new System.Drawing.Point(4, 21);
			this.pageSolidBrush.Name = "pageSolidBrush";
			this.pageSolidBrush.Size = new System.Drawing.Size(192, 151);
			this.pageSolidBrush.TabIndex = 3;
			this.pageSolidBrush.Text = "SolidBrush";
			// 
			// btnBrushColor
			// 
			this.btnBrushColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBrushColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBrushColor.Location = new System.Drawing.Point(8, 16);
			this.btnBrushColor.Name = "btnBrushColor";
			this.btnBrushColor.Size = new System.Drawing.Size(72, 23);
			this.btnBrushColor.TabIndex = 3;
			this.btnBrushColor.Text = "...";
			this.btnBrushColor.Click += new System.EventHandler(this.btnBrushColor_Click);
			// 
			// pageTextureBrush
			// 
			this.pageTextureBrush.Controls.Add(this.btnClear);
			this.pageTextureBrush.Controls.Add(this.pictureBox1);
			this.pageTextureBrush.Controls.Add(this.btnSelectBitmap);
			this.pageTextureBrush.Location = new System.Drawing.Point(4, 21);
			this.pageTextureBrush.Name = "pageTextureBrush";
			this.pageTextureBrush.Size = new System.Drawing.Size(192, 151);
			this.pageTextureBrush.TabIndex = 4;
			this.pageTextureBrush.Text = "TextureBrush";
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(104, 48);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(72, 23);
			this.btnClear.TabIndex = 2;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(88, 80);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// btnSelectBitmap
			// 
			this.btnSelectBitmap.Location = new System.Drawing.Point(104, 16);
			this.btnSelectBitmap.Name = "btnSelectBitmap";
			this.btnSelectBitmap.Size = new System.Drawing.Size(72, 23);
			this.btnSelectBitmap.TabIndex = 0;
			this.btnSelectBitmap.Text = "Bitmap";
			this.btnSelectBitmap.Click += new System.EventHandler(this.btnSelectBitmap_Click);
			// 
			// btnUpdateBrush
			// 
			this.btnUpdateBrush.Location = new System.Drawing.Point(384, 344);
			this.btnUpdateBrush.Name = "btnUpdateBrush";
			this.btnUpdateBrush.Size = new System.Drawing.Size(200, 23);
			this.btnUpdateBrush.TabIndex = 3;
			this.btnUpdateBrush.Text = "Update brush";
			this.btnUpdateBrush.Click += new System.EventHandler(this.btnUpdateBrush_Click);
			// 
			// btnRectangle
			// 
			this.btnRectangle.BackColor = System.Drawing.SystemColors.Control;
			this.btnRectangle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRectangle.ForeColor = System.Drawing.Color.Gray;
			this.btnRectangle.Image = ((System.Drawing.Image)(resources.GetObject("btnRectangle.Image")));
			this.btnRectangle.Location = new System.Drawing.Point(32, 384);
			this.btnRectangle.Name = "btnRectangle";
			this.btnRectangle.Size = new System.Drawing.Size(24, 24);
			this.btnRectangle.TabIndex = 9;
			this.btnRectangle.TabStop = false;
			this.btnRectangle.Click += new System.EventHandler(this.btnRectangle_Click);
			// 
			// btnRotateSelecting
			// 
			this.btnRotateSelecting.BackColor = System.Drawing.SystemColors.Control;
			this.btnRotateSelecting.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRotateSelecting.ForeColor = System.Drawing.Color.Gray;
			this.btnRotateSelecting.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateSelecting.Image")));
			this.btnRotateSelecting.Location = new System.Drawing.Point(8, 384);
			this.btnRotateSelecting.Name = "btnRotateSelecting";
			this.btnRotateSelecting.Size = new System.Drawing.Size(24, 24);
			this.btnRotateSelecting.TabIndex = 10;
			this.btnRotateSelecting.TabStop = false;
			this.btnRotateSelecting.Click += new System.EventHandler(this.btnRotateSelecting_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(600, 437);
			this.Controls.Add(this.btnRotateSelecting);
			this.Controls.Add(this.btnRectangle);
			this.Controls.Add(this.btnUpdateBrush);
			this.Controls.Add(this.tabBrush);
			this.Controls.Add(this.groupBrushStyle);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "TCAD demo for .NET --- StartBrush";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.panel1.ResumeLayout(false);
			this.groupBrushStyle.ResumeLayout(false);
			this.tabBrush.ResumeLayout(false);
			this.pageHatchBrush.ResumeLayout(false);
			this.pageLinearGradientBrush.ResumeLayout(false);
			this.pagePathGradientBrush.ResumeLayout(false);
			this.pageSolidBrush.ResumeLayout(false);
			this.pageTextureBrush.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop on this form until it closes.
			Application.Run(new MainForm());
		}

		private void radioSolidBrush_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Setting Checked from code does not raise Click, so the handler is called directly to
			// bring up the hatch page.
			this.radioHatchBrush.Checked = true;
			this.radioHatchBrush_Click(sender,e);
			this.myCAD1.BrushShow = true;
			// A DropDownList combo starts at index -1, which is not a HatchStyle value; index 0
			// gives the first update a valid style, Horizontal.
			this.comboHatchStyle.SelectedIndex = 0;
		}

		/// <summary>
		/// Each radio Click only switches the visible tab page; the brush itself changes only when
		/// Update brush is pressed.
		/// </summary>
		private void radioHatchBrush_Click(object sender, System.EventArgs e)
		{
			this.tabBrush.SelectedTab=this.pageHatchBrush;	
		}

		private void radioLinearGradientBrush_Click(object sender, System.EventArgs e)
		{
			this.tabBrush.SelectedTab=this.pageLinearGradientBrush;		
		}

		private void radioPathGradientBrush_Click(object sender, System.EventArgs e)
		{
			this.tabBrush.SelectedTab=this.pagePathGradientBrush;		
		}

		private void radioSolidBrush_Click(object sender, System.EventArgs e)
		{
			this.tabBrush.SelectedTab=this.pageSolidBrush;				
		}

		private void radioTextureBrush_Click(object sender, System.EventArgs e)
		{
			this.tabBrush.SelectedTab=this.pageTextureBrush;							
		}

		private void btnCenterColor_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog leaves the button's colour unchanged.
			this.colorDialog1.Color = this.btnCenterColor.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnCenterColor.BackColor = this.colorDialog1.Color;
		}

		private void btnSurroundColor1_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color = this.btnSurroundColor1.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnSurroundColor1.BackColor = this.colorDialog1.Color;
		}

		/// <summary>
		/// Builds a new brush of the checked kind from the tab controls and assigns it to the
		/// selected shape, or to myCAD1.Brush when nothing is selected. In every branch the new
		/// brush is created before the old one is disposed, so a constructor failure leaves the
		/// current brush in place.
		/// </summary>
		private void btnUpdateBrush_Click(object sender, System.EventArgs e)
		{
			if(this.myCAD1.GetSelectedShape() != null)
			{
				if(this.radioHatchBrush.Checked == true)	
				{
					// The combo index is cast straight to HatchStyle, so the item list must stay
					// in the enum's order: index 0 is Horizontal, 1 Vertical, 2 ForwardDiagonal,
					// and so on.
					HatchBrush  brush = new HatchBrush((	System.Drawing.Drawing2D.HatchStyle) this.comboHatchStyle.SelectedIndex,this.btnForeColor.BackColor,this.btnBackColor.BackColor);	
					// The replaced brush is released here; the shape holds only the new one
					// afterwards.
					this.myCAD1.GetSelectedShape().Brush.Dispose();
					this.myCAD1.GetSelectedShape().Brush = brush;
				}
				else if(this.radioLinearGradientBrush.Checked == true )
				{
					// Convert.ToInt32 throws on empty or non-numeric text. Because the brush is
					// built first, that happens before the old brush is disposed, so the shape
					// keeps a usable brush and only the message is shown.
					LinearGradientBrush linearBrush;
					try
					{
						// With the default texts the gradient runs from (0,0) to (50,50), and the
						// pattern repeats beyond that span.
						linearBrush = new LinearGradientBrush(new Point(Convert.ToInt32(this.textPoint1X.Text),Convert.ToInt32(this.textPoint1Y.Text)),new Point(Convert.ToInt32(this.textPoint2X.Text),Convert.ToInt32(this.textPoint2Y.Text)),this.btnLinearColor1.BackColor,this.btnLinearColor2.BackColor);
					}
					catch(FormatException)
					{
						MessageBox.Show("Type a whole number for each point.","StartBrush",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return;
					}
					this.myCAD1.GetSelectedShape().Brush.Dispose();
					this.myCAD1.GetSelectedShape().Brush = linearBrush;
				}
				else if(this.radioPathGradientBrush.Checked == true)
				{
					// The gradient takes its outline from the selected shape's own points, so it
					// follows that shape's outline.
					PathGradientBrush pathBrush = new PathGradientBrush(this.myCAD1.GetSelectedShape().ThePoints);
					pathBrush.CenterColor = this.btnCenterColor.BackColor;
					// A single surround colour is used for every boundary point, blending toward
					// CenterColor at the centre.
					pathBrush.SurroundColors = new Color[] {this.btnSurroundColor1.BackColor};
					this.myCAD1.GetSelectedShape().Brush.Dispose();
					this.myCAD1.GetSelectedShape().Brush = pathBrush;
				}
				else if(this.radioSolidBrush.Checked == true)
				{
					SolidBrush solidBrush = new SolidBrush(this.btnBrushColor.BackColor);
					this.myCAD1.GetSelectedShape().Brush.Dispose();
					this.myCAD1.GetSelectedShape().Brush = solidBrush;
				}
				else if(this.radioTextureBrush.Checked == true)
				{
					// Without a picture no brush is built and the current brush stays.
					if(this.pictureBox1.Image == null)
						MessageBox.Show("Choose the bitmap first.","StartBrush",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					else
					{
						TextureBrush textureBrush  = new TextureBrush(this.pictureBox1.Image);
						// Tile repeats the bitmap across the shape when the shape is larger than
						// the image.
						textureBrush.WrapMode = System.Drawing.Drawing2D.WrapMode.Tile;
						this.myCAD1.GetSelectedShape().Brush.Dispose();
						this.myCAD1.GetSelectedShape().Brush = textureBrush;
					}
				}	
			}
			else
			{
				// No shape is selected, so the same choices are applied to the control's own Brush
				// instead.
				if(this.radioHatchBrush.Checked == true)	
				{
					HatchBrush  brush = new HatchBrush((	System.Drawing.Drawing2D.HatchStyle) this.comboHatchStyle.SelectedIndex,this.btnForeColor.BackColor,this.btnBackColor.BackColor);	
					this.myCAD1.Brush.Dispose();
					this.myCAD1.Brush = brush;
				}
				else if(this.radioLinearGradientBrush.Checked == true )
				{
					LinearGradientBrush linearBrush;
					try
					{
						linearBrush = new LinearGradientBrush(new Point(Convert.ToInt32(this.textPoint1X.Text),Convert.ToInt32(this.textPoint1Y.Text)),new Point(Convert.ToInt32(this.textPoint2X.Text),Convert.ToInt32(this.textPoint2Y.Text)),this.btnLinearColor1.BackColor,this.btnLinearColor2.BackColor);
					}
					catch(FormatException)
					{
						MessageBox.Show("Type a whole number for each point.","StartBrush",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return;
					}
					this.myCAD1.Brush.Dispose();
					this.myCAD1.Brush = linearBrush;
				}
				else if(this.radioPathGradientBrush.Checked == true)
				{
					// With no shape to follow, a fixed closed figure is used: (50,50), (100,50),
					// (200,200), (50,200), then back to the start.
					GraphicsPath graphicsPath = new GraphicsPath();
					graphicsPath.AddLine(50,50,100,50);
					graphicsPath.AddLine(100,50,200,200);
					graphicsPath.AddLine(200,200,50,200);
					graphicsPath.CloseFigure();
					PathGradientBrush pathBrush = new PathGradientBrush(graphicsPath);
					// The path is needed only to construct the brush, so it is released straight
					// away.
					graphicsPath.Dispose();
					pathBrush.CenterColor = this.btnCenterColor.BackColor;
					pathBrush.SurroundColors = new Color[] {this.btnSurroundColor1.BackColor};
					this.myCAD1.Brush.Dispose();
					this.myCAD1.Brush = pathBrush;
				}
				else if(this.radioSolidBrush.Checked == true)
				{
					SolidBrush solidBrush = new SolidBrush(this.btnBrushColor.BackColor);
					this.myCAD1.Brush.Dispose();
					this.myCAD1.Brush = solidBrush;
				}
				else if(this.radioTextureBrush.Checked == true)
				{
					if(this.pictureBox1.Image == null)
						MessageBox.Show("Choose the bitmap first.","StartBrush",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					else
					{
						TextureBrush textureBrush  = new TextureBrush(this.pictureBox1.Image);
						this.myCAD1.Brush.Dispose();
						this.myCAD1.Brush = textureBrush;
					}
				}
			}
		}

		/// <summary>
		/// Puts the control into rectangle drawing mode.
		/// </summary>
		private void btnRectangle_Click(object sender, System.EventArgs e)
		{
			this.myCAD1.DrawType=MyDrawType.Rectangle;			
		}

		/// <summary>
		/// Puts the control into selection mode.
		/// </summary>
		private void btnRotateSelecting_Click(object sender, System.EventArgs e)
		{
			this.myCAD1.DrawType=MyDrawType.Select;					
		}

		/// <summary>
		/// Copies the selected shape's brush into the option controls, so a later Update brush
		/// starts from its current settings. A null SelectedShape, or a brush of any other type,
		/// leaves the controls as they are.
		/// </summary>
		private void myCAD1_ShapeSelected(object sender, Codeidea.UltraGraphics.ShapeSelectedEventArgs e)
		{
			if(e.SelectedShape != null)
			{
				if(e.SelectedShape.Brush is HatchBrush)
				{
					this.radioHatchBrush.Checked = true;
					this.tabBrush.SelectedIndex = 0;
					// The HatchStyle's numeric value becomes the combo index, which is the reverse
					// of the cast used when the brush is built.
					this.comboHatchStyle.SelectedIndex = Convert.ToInt32(((HatchBrush)e.SelectedShape.Brush).HatchStyle);
					this.btnForeColor.BackColor = ((HatchBrush)e.SelectedShape.Brush).ForegroundColor;
					this.btnBackColor.BackColor = ((HatchBrush)e.SelectedShape.Brush).BackgroundColor;
				}
				else if(e.SelectedShape.Brush is LinearGradientBrush)
				{
					this.radioLinearGradientBrush.Checked = true;
					this.tabBrush.SelectedIndex = 1;
					// The gradient's bounding rectangle is copied back as the two points. For
					// points (0,0) and (50,50) it is Left 0, Top 0, Right 50, Bottom 50, which
					// restores the same four values.
					this.textPoint1Y.Text = ((LinearGradientBrush)e.SelectedShape.Brush).Rectangle.Top.ToString();
					this.textPoint1X.Text = ((LinearGradientBrush)e.SelectedShape.Brush).Rectangle.Left.ToString();
					this.textPoint2Y.Text = ((LinearGradientBrush)e.SelectedShape.Brush).Rectangle.Bottom.ToString();
					this.textPoint2X.Text = ((LinearGradientBrush)e.SelectedShape.Brush).Rectangle.Right.ToString();
					// LinearColors holds the start and end colours in that order.
					this.btnLinearColor1.BackColor = ((LinearGradientBrush)e.SelectedShape.Brush).LinearColors[0];
					this.btnLinearColor2.BackColor = ((LinearGradientBrush)e.SelectedShape.Brush).LinearColors[1];
				}
				else if(e.SelectedShape.Brush is PathGradientBrush)
				{
					this.radioPathGradientBrush.Checked = true;
					this.tabBrush.SelectedIndex = 2;
					this.btnCenterColor.BackColor = ((PathGradientBrush)e.SelectedShape.Brush).CenterColor;
					// Only the first surround colour is shown, which matches the single colour
					// this form sets.
					this.btnSurroundColor1.BackColor = ((PathGradientBrush)e.SelectedShape.Brush).SurroundColors[0];
				}
				else if(e.SelectedShape.Brush is SolidBrush)
				{
					this.radioSolidBrush.Checked = true;
					this.tabBrush.SelectedIndex = 3;
					this.btnBrushColor.BackColor = ((SolidBrush)e.SelectedShape.Brush).Color;
				}
				else if(e.SelectedShape.Brush is TextureBrush)
				{
					this.radioTextureBrush.Checked = true;
					this.tabBrush.SelectedIndex = 4;
					this.pictureBox1.Image = ((TextureBrush)e.SelectedShape.Brush).Image;
				}
			}
		}

		/// <summary>
		/// Does the same read-back as myCAD1_ShapeSelected, but for the control's own Brush, and
		/// only when no shape is selected.
		/// </summary>
		private void myCAD1_Click(object sender, System.EventArgs e)
		{
			if(this.myCAD1.GetSelectedShape() == null)
			{
				if(this.myCAD1.Brush is HatchBrush)
				{
					this.radioHatchBrush.Checked = true;
					this.tabBrush.SelectedIndex = 0;
					this.comboHatchStyle.SelectedIndex = Convert.ToInt32(((HatchBrush)this.myCAD1.Brush).HatchStyle);
					this.btnForeColor.BackColor = ((HatchBrush)this.myCAD1.Brush).ForegroundColor;
					this.btnBackColor.BackColor = ((HatchBrush)this.myCAD1.Brush).BackgroundColor;
				}
				else if(this.myCAD1.Brush is LinearGradientBrush)
				{
					this.radioLinearGradientBrush.Checked = true;
					this.tabBrush.SelectedIndex = 1;
					this.textPoint1Y.Text = ((LinearGradientBrush)this.myCAD1.Brush).Rectangle.Top.ToString();
					this.textPoint1X.Text = ((LinearGradientBrush)this.myCAD1.Brush).Rectangle.Left.ToString();
					this.textPoint2Y.Text = ((LinearGradientBrush)this.myCAD1.Brush).Rectangle.Bottom.ToString();
					this.textPoint2X.Text = ((LinearGradientBrush)this.myCAD1.Brush).Rectangle.Right.ToString();
					this.btnLinearColor1.BackColor = ((LinearGradientBrush)this.myCAD1.Brush).LinearColors[0];
					this.btnLinearColor2.BackColor = ((LinearGradientBrush)this.myCAD1.Brush).LinearColors[1];
				}
				else if(this.myCAD1.Brush is PathGradientBrush)
				{
					this.radioPathGradientBrush.Checked = true;
					this.tabBrush.SelectedIndex = 2;
					this.btnCenterColor.BackColor = ((PathGradientBrush)this.myCAD1.Brush).CenterColor;
					this.btnSurroundColor1.BackColor = ((PathGradientBrush)this.myCAD1.Brush).SurroundColors[0];
				}
				else if(this.myCAD1.Brush is SolidBrush)
				{
					this.radioSolidBrush.Checked = true;
					this.tabBrush.SelectedIndex = 3;
					this.btnBrushColor.BackColor = ((SolidBrush)this.myCAD1.Brush).Color;
				}
				else if(this.myCAD1.Brush is TextureBrush)
				{
					this.radioTextureBrush.Checked = true;
					this.tabBrush.SelectedIndex = 4;
					this.pictureBox1.Image = ((TextureBrush)this.myCAD1.Brush).Image;
				}
			}
		}

		private void tabBrush_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void btnForeColor_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color = this.btnForeColor.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnForeColor.BackColor = this.colorDialog1.Color;		
		}

		private void btnBackColor_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color = this.btnBackColor.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnBackColor.BackColor = this.colorDialog1.Color;	
		}

		private void btnSelectBitmap_Click(object sender, System.EventArgs e)
		{
			// The dialog opens in the program's folder, and its filter offers BMP, JPEG or any
			// file.
			this.openFileDialog1.InitialDirectory= Application.StartupPath;
			this.openFileDialog1.Filter ="BMP(*.bmp)|*.bmp|JPEG(*.jpg;*.jpe;*.jpeg)|*.jpg;*.jpe;*.jpeg|All files(*.*)|*.*";
			if(this.openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Bitmap bitmap;
				try
				{
					// Bitmap throws ArgumentException when the file cannot be read as an image;
					// the current picture is then kept and a message is shown.
					bitmap = new Bitmap(this.openFileDialog1.FileName);
				}
				catch(ArgumentException)
				{
					MessageBox.Show("The chosen file is not a picture.","StartBrush",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return;
				}
				// The picture it replaces is released; brushes hold their own copies.
				if(this.pictureBox1.Image != null)
					this.pictureBox1.Image.Dispose();
				this.pictureBox1.Image = bitmap;
			}			
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			// Clicking the preview opens the same file chooser.
			this.btnSelectBitmap_Click(sender,e);			
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// After the preview is disposed and cleared, texture updates show the choose-a-bitmap
			// message until a new picture is picked.
			if(this.pictureBox1.Image != null)
			{
				this.pictureBox1.Image.Dispose();
				this.pictureBox1.Image = null;
			}
		}

		private void btnBrushColor_Click(object sender, System.EventArgs e)
		{
			// Sets the solid-brush colour with the same dialog pattern as the other colour
			// buttons.
			this.colorDialog1.Color = this.btnBrushColor.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnBrushColor.BackColor = this.colorDialog1.Color;				
		}

		private void btnLinearColor1_Click(object sender, System.EventArgs e)
		{
			// Sets the start colour of the linear gradient; btnLinearColor2 sets the end colour.
			this.colorDialog1.Color = this.btnLinearColor1.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnLinearColor1.BackColor = this.colorDialog1.Color;		
		}

		private void btnLinearColor2_Click(object sender, System.EventArgs e)
		{
			this.colorDialog1.Color = this.btnLinearColor2.BackColor;
			if(this.colorDialog1.ShowDialog()==DialogResult.OK)
				this.btnLinearColor2.BackColor = this.colorDialog1.Color;	
		}
	}
}
