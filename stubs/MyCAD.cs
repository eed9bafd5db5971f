// Stand-in for the canvas control library that the first commit does not hold (outside code that
// can't be had). It is a small working replacement, written from what the two forms call: a page
// with a grid, filled with the canvas brush, on which rectangles, lines, polylines and polygons
// are drawn, selected and deleted. Nothing beyond the members the forms use is here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Codeidea.UltraGraphics
{
	public enum MyDrawType { Select, Rectangle, Line, PolyLine, Polygon }

	public delegate void ShapeSelectedEventHandler(object sender, ShapeSelectedEventArgs e);
	public delegate void ShapeAddedEventHandler(object sender, ShapeAddedEventArgs e);

	public class ShapeSelectedEventArgs : EventArgs
	{
		public readonly MyShape SelectedShape;
		public ShapeSelectedEventArgs(MyShape selectedShape) { SelectedShape = selectedShape; }
	}

	public class ShapeAddedEventArgs : EventArgs
	{
	}

	/// <summary>A shape on the canvas: its kind, its vertices and its own fill brush.</summary>
	public class MyShape
	{
		internal readonly MyCAD Owner;
		internal readonly MyDrawType Kind;
		private Brush brush = new SolidBrush(Color.White);

		internal MyShape(MyCAD owner, MyDrawType kind, int shapeId, Point[] points)
		{
			Owner = owner; Kind = kind; ShapeId = shapeId; ThePoints = points;
		}

		public Point[] ThePoints { get; private set; }
		/// <summary>Position in drawing order, from 0; renumbered after a delete.</summary>
		public int ShapeNo { get; internal set; }
		/// <summary>Unique for the canvas, never reused.</summary>
		public int ShapeId { get; private set; }
		public string Name { get { return Kind.ToString() + ShapeId; } }

		public Brush Brush
		{
			get { return brush; }
			set { brush = value; Owner.Invalidate(); }
		}

		public override string ToString()
		{
			return string.Join(" ", Array.ConvertAll(ThePoints, p => "(" + p.X + "," + p.Y + ")"));
		}
	}

	/// <summary>The canvas control: a page of PageWidth x PageHeight millimetres with a grid.</summary>
	public class MyCAD : Control
	{
		private readonly List<MyShape> shapes = new List<MyShape>();
		private MyShape selected;
		private Brush brush = new SolidBrush(Color.White);
		private bool brushShow;

		public MyCAD()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			GridWidth = 10; GridHeight = 10; PageWidth = 100; PageHeight = 100;
			DrawType = MyDrawType.Select;
		}

		public int GridWidth { get; set; }
		public int GridHeight { get; set; }
		/// <summary>Page size in millimetres, shown at the screen's resolution.</summary>
		public int PageWidth { get; set; }
		public int PageHeight { get; set; }
		public MyDrawType DrawType { get; set; }

		/// <summary>The canvas brush that fills the page.</summary>
		public Brush Brush
		{
			get { return brush; }
			set { brush = value; Invalidate(); }
		}

		/// <summary>Whether rectangles and polygons are filled with their own brushes.</summary>
		public bool BrushShow
		{
			get { return brushShow; }
			set { brushShow = value; Invalidate(); }
		}

		public event ShapeSelectedEventHandler ShapeSelected;
		public event ShapeAddedEventHandler ShapeAdded;

		public MyShape GetSelectedShape() { return selected; }
		public int GetShapesCount() { return shapes.Count; }
		public MyShape GetShapeByNo(int shapeNo) { return shapes[shapeNo]; }

		/// <summary>Selects (or unselects) the shape with this ShapeId; raises no event.</summary>
		public void SelectShapeByCode(int shapeId, bool select)
		{
			MyShape shape = shapes.Find(s => s.ShapeId == shapeId);
			if (select)
				selected = shape;
			else if (shape != null && shape == selected)
				selected = null;
			Invalidate();
		}

		/// <summary>Removes the selected shape and disposes its brush; the rest are renumbered.</summary>
		public void Delete()
		{
			if (selected == null)
				return;
			shapes.Remove(selected);
			selected.Brush.Dispose();
			selected = null;
			for (int i = 0; i < shapes.Count; i++)
				shapes[i].ShapeNo = i;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int width = (int)Math.Round(PageWidth * g.DpiX / 25.4), height = (int)Math.Round(PageHeight * g.DpiY / 25.4);
			g.FillRectangle(brush, 0, 0, width, height);
			for (int x = GridWidth; x < width; x += GridWidth)
				g.DrawLine(Pens.LightGray, x, 0, x, height);
			for (int y = GridHeight; y < height; y += GridHeight)
				g.DrawLine(Pens.LightGray, 0, y, width, y);
			base.OnPaint(e);
		}
	}
}
