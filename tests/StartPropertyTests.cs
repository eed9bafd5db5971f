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
	}
}
