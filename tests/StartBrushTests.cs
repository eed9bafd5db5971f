/*
 * Drives the brush form through Ui, starting most cases from a shown form whose canvas holds one
 * selected rectangle. The tests check that the brush panel, the selected shape's brush and the
 * canvas brush stay in step as shapes are selected and brushes are updated. Dialogs and message
 * boxes are answered by Ui.Answer, which is set up before the button press that opens them because
 * that press does not return until the dialog is closed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Codeidea.UltraGraphics;
using StartBrush;
using Xunit;

namespace Tests
{
	public class StartBrushTests
	{
		[Fact]
		public void ShownFormHasDoneItsLoadWork()
		{
			using (MainForm form = new MainForm())
			{
				// Show raises Load, so these asserts check the state the form is expected to set
				// up as it loads, including BrushShow, without which shapes would not be filled.
				form.Show();
				Assert.NotNull(Ui.Find<Button>(form, "btnRectangle").Image);
				Assert.True(Ui.Find<RadioButton>(form, "radioHatchBrush").Checked);
				Assert.Equal("pageHatchBrush", Ui.Find<TabControl>(form, "tabBrush").SelectedTab.Name);
				Assert.Equal(0, Ui.Find<ComboBox>(form, "comboHatchStyle").SelectedIndex);
				Assert.True(Ui.Find<MyCAD>(form, "myCAD1").BrushShow);
			}
		}

		// A shown form with one rectangle drawn from (20,20) to (120,100), left selected.
		static MainForm WithRectangle()
		{
			MainForm form = new MainForm();
			form.Show();
			// The button is expected to put the canvas into rectangle mode; the drag then adds the
			// shape, and the canvas selects each shape it adds.
			Ui.Find<Button>(form, "btnRectangle").PerformClick();
			Ui.Drag(Ui.Find<MyCAD>(form, "myCAD1"), 20, 20, 120, 100);
			return form;
		}

		[Fact]
		public void DragsDrawRectanglesAndTheSelectButtonSelects()
		{
			using (MainForm form = WithRectangle())
			{
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				// Dragging up and to the left still gives corners from top left, clockwise:
				// Corners takes the min and max of both points, so (250,300) to (150,200) gives
				// (150,200) (250,200) (250,300) (150,300).
				Ui.Drag(cad, 250, 300, 150, 200);
				Assert.Equal("(150,200) (250,200) (250,300) (150,300)", cad.GetShapeByNo(1).ToString());
				Ui.Find<Button>(form, "btnRotateSelecting").PerformClick();
				// (60,60) lies inside the first rectangle, which spans 20 to 120 across and 20 to
				// 100 down, so it is selected, and a select-mode press adds no shape.
				Ui.Click(cad, 60, 60);
				Assert.Equal(2, cad.GetShapesCount());
				Assert.Same(cad.GetShapeByNo(0), cad.GetSelectedShape());
			}
		}

		static readonly string[] PointBoxes = { "textPoint1X", "textPoint1Y", "textPoint2X", "textPoint2Y" };

		/// <summary>
		/// Expects at least four texts, one for each box in PointBoxes order.
		/// </summary>
		static void TypePoints(MainForm form, params string[] texts)
		{
			for (int i = 0; i < PointBoxes.Length; i++)
				Ui.Find<TextBox>(form, PointBoxes[i]).Text = texts[i];
		}

		static string ShownPoints(MainForm form)
		{
			return string.Join(" ", Array.ConvertAll(PointBoxes, name => Ui.Find<TextBox>(form, name).Text));
		}

		[Fact]
		public void PanelShowsTheSelectedShapesBrushOrTheCanvasBrush()
		{
			using (MainForm form = WithRectangle())
			{
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				Ui.Find<RadioButton>(form, "radioLinearGradientBrush").PerformClick();
				TypePoints(form, "10", "20", "70", "80");
				Ui.Find<Button>(form, "btnUpdateBrush").PerformClick();
				Ui.Find<Button>(form, "btnRotateSelecting").PerformClick();
				// (300,300) is outside the rectangle, so the selection is cleared and the panel is
				// expected to show the canvas brush, still the white solid brush the canvas starts
				// with.
				Ui.Click(cad, 300, 300);
				Assert.True(Ui.Find<RadioButton>(form, "radioSolidBrush").Checked);
				Assert.Equal(3, Ui.Find<TabControl>(form, "tabBrush").SelectedIndex);
				Assert.Equal(Color.White.ToArgb(), Ui.Find<Button>(form, "btnBrushColor").BackColor.ToArgb());
				Ui.Find<RadioButton>(form, "radioLinearGradientBrush").PerformClick();
				TypePoints(form, "30", "40", "150", "160");
				// With nothing selected this update goes to the canvas; reselecting the rectangle
				// must bring back the points it was given before, and deselecting it must show the
				// canvas's points.
				Ui.Find<Button>(form, "btnUpdateBrush").PerformClick();
				Ui.Click(cad, 60, 60);
				Assert.True(Ui.Find<RadioButton>(form, "radioLinearGradientBrush").Checked);
				Assert.Equal(1, Ui.Find<TabControl>(form, "tabBrush").SelectedIndex);
				Assert.Equal("10 20 70 80", ShownPoints(form));
				Ui.Click(cad, 300, 300);
				Assert.Equal("30 40 150 160", ShownPoints(form));
			}
		}

		[Fact]
		public void DialogsFillThePanelAndRadiosSwitchPages()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				Button foreColor = Ui.Find<Button>(form, "btnForeColor");
				foreColor.BackColor = Color.Green;
				// colorDialog1 is private, so it is read by reflection to see the colour the
				// dialog opens with and to set the colour it returns.
				ColorDialog colorDialog = (ColorDialog)typeof(MainForm).GetField("colorDialog1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
				Color opened = Color.Empty;
				Ui.Answer(form, dialog => { opened = colorDialog.Color; colorDialog.Color = Color.Red; Ui.Labelled<Button>(dialog, "OK").PerformClick(); });
				foreColor.PerformClick();
				// The dialog is expected to open with the button's back colour and to write its OK
				// result back to it.
				Assert.Equal(Color.Green, opened);
				Assert.Equal(Color.Red.ToArgb(), foreColor.BackColor.ToArgb());

				foreach (string kind in new[] { "LinearGradientBrush", "PathGradientBrush", "SolidBrush", "HatchBrush", "TextureBrush" })
				{
					Ui.Find<RadioButton>(form, "radio" + kind).PerformClick();
					Assert.Equal("page" + kind, Ui.Find<TabControl>(form, "tabBrush").SelectedTab.Name);
				}

				// A small bitmap saved to the temp folder gives the open-file dialog a real file;
				// its 8 by 6 size is then looked for in the picture box.
				string file = Path.Combine(Path.GetTempPath(), "StartBrushTests.bmp");
				using (Bitmap bitmap = new Bitmap(8, 6))
					bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
				// The file dialog's name box is taken as its first ComboBox whose text is empty.
				Ui.Answer(form, dialog => { Ui.Labelled<ComboBox>(dialog, "").Text = file; Ui.Labelled<Button>(dialog, "Open").PerformClick(); });
				Ui.Find<Button>(form, "btnSelectBitmap").PerformClick();
				PictureBox picture = Ui.Find<PictureBox>(form, "pictureBox1");
				Assert.Equal(new Size(8, 6), picture.Image.Size);
				Ui.Find<Button>(form, "btnClear").PerformClick();
				Assert.Null(picture.Image);
			}
		}

		/// <summary>
		/// Each brush kind runs once with the rectangle selected and once with it deselected; only
		/// the target's brush should become the checked kind, the other should stay a SolidBrush,
		/// and the replaced brush should be disposed.
		/// </summary>
		[Theory]
		[InlineData(true, "radioHatchBrush", typeof(HatchBrush))]
		[InlineData(true, "radioLinearGradientBrush", typeof(LinearGradientBrush))]
		[InlineData(true, "radioPathGradientBrush", typeof(PathGradientBrush))]
		[InlineData(true, "radioSolidBrush", typeof(SolidBrush))]
		[InlineData(true, "radioTextureBrush", typeof(TextureBrush))]
		[InlineData(false, "radioHatchBrush", typeof(HatchBrush))]
		[InlineData(false, "radioLinearGradientBrush", typeof(LinearGradientBrush))]
		[InlineData(false, "radioPathGradientBrush", typeof(PathGradientBrush))]
		[InlineData(false, "radioSolidBrush", typeof(SolidBrush))]
		[InlineData(false, "radioTextureBrush", typeof(TextureBrush))]
		public void UpdateBrushGivesTheCheckedKindToTheSelectedShapeOrTheCanvas(bool toShape, string radio, Type kind)
		{
			using (MainForm form = WithRectangle())
			{
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				if (!toShape)
					cad.SelectShapeByCode(cad.GetSelectedShape().ShapeId, false);
				Brush old = toShape ? cad.GetShapeByNo(0).Brush : cad.Brush;
				// Gives the texture kind an image; without one the update shows a message instead,
				// as FailedUpdatesKeepAUsableBrush checks.
				Ui.Find<PictureBox>(form, "pictureBox1").Image = new Bitmap(4, 4);
				Ui.Find<RadioButton>(form, radio).PerformClick();
				Ui.Find<Button>(form, "btnUpdateBrush").PerformClick();
				Assert.IsType(kind, toShape ? cad.GetShapeByNo(0).Brush : cad.Brush);
				Assert.IsType<SolidBrush>(toShape ? cad.Brush : cad.GetShapeByNo(0).Brush);
				Assert.Throws<ArgumentException>(() => Fill(old));
			}
		}

		/// <summary>
		/// Filling with a disposed brush throws ArgumentException, which these tests use to tell a
		/// disposed brush from a live one.
		/// </summary>
		static void Fill(Brush brush)
		{
			using (Bitmap bitmap = new Bitmap(2, 2))
			using (Graphics graphics = Graphics.FromImage(bitmap))
				graphics.FillRectangle(brush, 0, 0, 2, 2);
		}

		[Fact]
		public void UpdatedBrushesArePainted()
		{
			// Solid blue goes to the selected rectangle, then lime to the canvas once it is
			// deselected; (70,60) is inside the rectangle and (230,320) is outside it.
			using (MainForm form = WithRectangle())
			{
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				Ui.Find<RadioButton>(form, "radioSolidBrush").PerformClick();
				Ui.Find<Button>(form, "btnBrushColor").BackColor = Color.Blue;
				Ui.Find<Button>(form, "btnUpdateBrush").PerformClick();
				Ui.Find<Button>(form, "btnRotateSelecting").PerformClick();
				Ui.Click(cad, 300, 300);
				Ui.Find<Button>(form, "btnBrushColor").BackColor = Color.Lime;
				Ui.Find<Button>(form, "btnUpdateBrush").PerformClick();
				using (Bitmap shown = new Bitmap(cad.Width, cad.Height))
				{
					cad.DrawToBitmap(shown, new Rectangle(0, 0, cad.Width, cad.Height));
					Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(70, 60).ToArgb());
					Assert.Equal(Color.Lime.ToArgb(), shown.GetPixel(230, 320).ToArgb());
				}
			}
		}

		// Presses Update brush, closes the message that it shows and gives the message's caption.
		static string UpdateShowsMessage(MainForm form)
		{
			string caption = null;
			// Answer is set up first because the message box holds the press until it is closed.
			Ui.Answer(form, dialog => { caption = dialog.Text; dialog.Close(); });
			Ui.Find<Button>(form, "btnUpdateBrush").PerformClick();
			return caption;
		}

		/// <summary>
		/// Two failures are expected to show a message captioned StartBrush: a texture with no
		/// image in the picture box, and a linear gradient whose point is not a number. In both
		/// cases the old brush must stay in place and still fill.
		/// </summary>
		[Fact]
		public void FailedUpdatesKeepAUsableBrush()
		{
			using (MainForm form = WithRectangle())
			{
				MyShape shape = Ui.Find<MyCAD>(form, "myCAD1").GetSelectedShape();
				Brush old = shape.Brush;
				Ui.Find<RadioButton>(form, "radioTextureBrush").PerformClick();
				Assert.Equal("StartBrush", UpdateShowsMessage(form));

				Ui.Find<RadioButton>(form, "radioLinearGradientBrush").PerformClick();
				Ui.Find<TextBox>(form, "textPoint2Y").Text = "fifty";
				Assert.Equal("StartBrush", UpdateShowsMessage(form));
				Assert.Same(old, shape.Brush);
				Fill(old);

				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				// With nothing selected, the same failing gradient must leave the canvas brush
				// untouched.
				cad.SelectShapeByCode(shape.ShapeId, false);
				Brush canvasBrush = cad.Brush;
				Assert.Equal("StartBrush", UpdateShowsMessage(form));
				Assert.Same(canvasBrush, cad.Brush);
			}
		}
	}
}
