/*
 * Checks the property form's shape list: each shape drawn with the form's buttons should get an
 * entry in comboShapes, written as its Name, a colon and its points. The combo's selection and the
 * canvas's selected shape are expected to follow each other in both directions. A polyline or
 * polygon is drawn with single clicks for every vertex but the last, which the closing
 * double-click places.
 */
using System.Linq;
using System.Windows.Forms;
using Codeidea.UltraGraphics;
using StartProperty;
using Xunit;

namespace Tests
{
	public class StartPropertyTests
	{
		[Fact]
		public void FormShowsItsButtonsAndCanvas()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				Assert.NotNull(Ui.Find<Button>(form, "btnPolygon").Image);
				Assert.True(Ui.Find<MyCAD>(form, "myCAD1").Visible);
				Assert.Empty(Ui.Find<ComboBox>(form, "comboShapes").Items);
			}
		}

		// A shown form with a line, a polyline and a polygon, drawn with the form's buttons.
		static MainForm WithThreeShapes()
		{
			MainForm form = new MainForm();
			form.Show();
			MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
			Ui.Find<Button>(form, "btnLine").PerformClick();
			Ui.Drag(cad, 10, 20, 200, 40);
			Ui.Find<Button>(form, "btnPolyLine").PerformClick();
			Ui.Click(cad, 20, 100);
			Ui.Click(cad, 60, 140);
			// The double-click's first click adds (100,100); its second press, with two clicks,
			// ends the polyline with three points.
			Ui.DoubleClick(cad, 100, 100);
			Ui.Find<Button>(form, "btnPolygon").PerformClick();
			Ui.Click(cad, 300, 40);
			Ui.Click(cad, 400, 40);
			Ui.DoubleClick(cad, 350, 120);
			return form;
		}

		static string[] Entries(MainForm form)
		{
			return Ui.Find<ComboBox>(form, "comboShapes").Items.Cast<string>().ToArray();
		}

		[Fact]
		public void EachDrawnShapeGetsASelectedComboEntry()
		{
			using (MainForm form = WithThreeShapes())
			{
				// ShapeId counts across all kinds, so the names are Line1, PolyLine2 and Polygon3,
				// and the last shape added is the selected one.
				Assert.Equal(new[] { "Line1:(10,20) (200,40)", "PolyLine2:(20,100) (60,140) (100,100)", "Polygon3:(300,40) (400,40) (350,120)" }, Entries(form));
				Assert.Equal(2, Ui.Find<ComboBox>(form, "comboShapes").SelectedIndex);
				Assert.Equal("Polygon3", Ui.Find<MyCAD>(form, "myCAD1").GetSelectedShape().Name);
			}
		}

		[Fact]
		public void ShapesWithTooFewPointsAreNotAdded()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				Ui.Find<Button>(form, "btnLine").PerformClick();
				// A drag that ends where it began adds nothing; the polygon gets two vertices, one
				// short of three, and the polyline gets one, one short of two.
				Ui.Drag(cad, 50, 50, 50, 50);
				Ui.Find<Button>(form, "btnPolygon").PerformClick();
				Ui.Click(cad, 300, 40);
				Ui.DoubleClick(cad, 400, 40);
				Ui.Find<Button>(form, "btnPolyLine").PerformClick();
				Ui.DoubleClick(cad, 20, 100);
				Assert.Equal(0, cad.GetShapesCount());
				Assert.Empty(Entries(form));
			}
		}

		[Fact]
		public void ChoosingAnEntrySelectsItsShape()
		{
			using (MainForm form = WithThreeShapes())
			{
				// Setting SelectedIndex is expected to select the matching shape on the canvas.
				Ui.Find<ComboBox>(form, "comboShapes").SelectedIndex = 0;
				Assert.Equal("Line1", Ui.Find<MyCAD>(form, "myCAD1").GetSelectedShape().Name);
			}
		}

		[Fact]
		public void DeleteRemovesTheSelectedShapeAndRenumbers()
		{
			using (MainForm form = WithThreeShapes())
			{
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				Ui.Find<ComboBox>(form, "comboShapes").SelectedIndex = 0;
				Ui.Find<Button>(form, "btnDeleteShapes").PerformClick();
				Assert.Equal(new[] { "PolyLine2:(20,100) (60,140) (100,100)", "Polygon3:(300,40) (400,40) (350,120)" }, Entries(form));
				// After Line1 is removed, the remaining shapes are renumbered 0 and 1, while their
				// names keep their ids.
				Assert.Equal(new[] { 0, 1 }, new[] { cad.GetShapeByNo(0).ShapeNo, cad.GetShapeByNo(1).ShapeNo });
				Assert.Null(cad.GetSelectedShape());
			}
		}

		[Fact]
		public void PressInSelectModeSelectsTheShapeHitOrClearsTheCombo()
		{
			using (MainForm form = WithThreeShapes())
			{
				MyCAD cad = Ui.Find<MyCAD>(form, "myCAD1");
				ComboBox combo = Ui.Find<ComboBox>(form, "comboShapes");
				// Set directly rather than through a button, so the canvas is in select mode.
				cad.DrawType = MyDrawType.Select;
				// (105,32) is about 2 pixels from the segment (10,20) to (200,40), inside the
				// 4-pixel reach that Contains allows.
				Ui.Click(cad, 105, 32);    // within a few pixels of the line
				Assert.Equal(0, combo.SelectedIndex);
				Ui.Click(cad, 350, 60);    // inside the polygon
				Assert.Equal(2, combo.SelectedIndex);
				// A press that hits nothing selects null, and the form is expected to clear the
				// combo's selection to -1.
				Ui.Click(cad, 200, 200);   // empty canvas
				Assert.Null(cad.GetSelectedShape());
				Assert.Equal(-1, combo.SelectedIndex);
			}
		}
	}
}
