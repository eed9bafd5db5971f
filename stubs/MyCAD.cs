// Stand-in for the canvas control library that the first commit does not hold (outside code that
// can't be had). It is a small working replacement, written from what the two forms call: a page
// with a grid, filled with the canvas brush, on which rectangles, lines, polylines and polygons
// are drawn, selected and deleted. Nothing beyond the members the forms use is here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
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

		internal bool Closed { get { return Kind == MyDrawType.Rectangle || Kind == MyDrawType.Polygon; } }

		/// <summary>Inside a rectangle or polygon; within a few pixels of a line or polyline.</summary>
		internal bool Contains(Point p)
		{
			if (Closed)
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddPolygon(ThePoints);
					return path.IsVisible(p);
				}
			for (int i = 1; i < ThePoints.Length; i++)
				if (Distance(p, ThePoints[i - 1], ThePoints[i]) <= 4)
					return true;
			return false;
		}

		private static double Distance(Point p, Point a, Point b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y, length = dx * dx + dy * dy;
			double t = length == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length));
			double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
			return Math.Sqrt(x * x + y * y);
		}
	}

	/// <summary>The canvas control: a page of PageWidth x PageHeight millimetres with a grid.</summary>
	public class MyCAD : Control
	{
		private readonly List<MyShape> shapes = new List<MyShape>();
		private MyShape selected;
		private int lastShapeId;
		// The vertices of the shape being drawn; for a rectangle or line, the press and the pointer.
		private readonly List<Point> drawing = new List<Point>();
		private MyDrawType drawType;
		private Brush brush = new SolidBrush(Color.White);
		private bool brushShow;

		public MyCAD()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			GridWidth = 10; GridHeight = 10; PageWidth = 100; PageHeight = 100;
		}

		public int GridWidth { get; set; }
		public int GridHeight { get; set; }
		/// <summary>Page size in millimetres, shown at the screen's resolution.</summary>
		public int PageWidth { get; set; }
		public int PageHeight { get; set; }
		// Rectangles and lines are drawn by a drag, from the press to the release.
		private bool DrawsByDrag { get { return drawType == MyDrawType.Rectangle || drawType == MyDrawType.Line; } }

		public MyDrawType DrawType
		{
			get { return drawType; }
			set { drawType = value; drawing.Clear(); Invalidate(); }
		}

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

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			if (drawType == MyDrawType.Select)
			{
				selected = shapes.FindLast(s => s.Contains(e.Location));
				Invalidate();
				if (ShapeSelected != null)
					ShapeSelected(this, new ShapeSelectedEventArgs(selected));
			}
			else if (DrawsByDrag)
			{
				drawing.Clear();
				drawing.Add(e.Location);
				drawing.Add(e.Location);
			}
			else if (e.Clicks < 2)
			{
				drawing.Add(e.Location);
				Invalidate();
			}
			else
			{
				// A double-click ends a polyline or polygon; its first click placed the last vertex.
				if (drawing.Count >= (drawType == MyDrawType.Polygon ? 3 : 2))
					Add(drawing.ToArray());
				drawing.Clear();
				Invalidate();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (DrawsByDrag && drawing.Count == 2)
			{
				drawing[1] = e.Location;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (DrawsByDrag && drawing.Count == 2)
			{
				Point a = drawing[0], b = e.Location;
				drawing.Clear();
				Invalidate();
				if (a != b)
					Add(drawType == MyDrawType.Rectangle ? Corners(a, b) : new Point[] { a, b });
			}
		}

		private static Point[] Corners(Point a, Point b)
		{
			int left = Math.Min(a.X, b.X), top = Math.Min(a.Y, b.Y), right = Math.Max(a.X, b.X), bottom = Math.Max(a.Y, b.Y);
			return new Point[] { new Point(left, top), new Point(right, top), new Point(right, bottom), new Point(left, bottom) };
		}

		/// <summary>Appends a finished shape, selects it, then raises ShapeAdded.</summary>
		private void Add(Point[] points)
		{
			MyShape shape = new MyShape(this, drawType, ++lastShapeId, points);
			shape.ShapeNo = shapes.Count;
			shapes.Add(shape);
			selected = shape;
			Invalidate();
			if (ShapeAdded != null)
				ShapeAdded(this, new ShapeAddedEventArgs());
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
			foreach (MyShape shape in shapes)
			{
				if (shape.Closed)
				{
					if (brushShow)
						g.FillPolygon(shape.Brush, shape.ThePoints);
					g.DrawPolygon(Pens.Black, shape.ThePoints);
				}
				else
					g.DrawLines(Pens.Black, shape.ThePoints);
			}
			if (selected != null)
				foreach (Point p in selected.ThePoints)
					g.FillRectangle(Brushes.Blue, p.X - 3, p.Y - 3, 7, 7);
			if (drawType == MyDrawType.Rectangle && drawing.Count == 2)
				g.DrawPolygon(Pens.Gray, Corners(drawing[0], drawing[1]));
			else if (drawing.Count > 1)
				g.DrawLines(Pens.Gray, drawing.ToArray());
			foreach (Point p in drawing)
				g.DrawRectangle(Pens.Gray, p.X - 2, p.Y - 2, 4, 4);
			base.OnPaint(e);
		}
	}
}
