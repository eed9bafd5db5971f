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
				form.Show();
				Assert.NotNull(Ui.Find<Button>(form, "btnRectangle").Image);
				Assert.True(Ui.Find<RadioButton>(form, "radioHatchBrush").Checked);
				Assert.Equal("pageHatchBrush", Ui.Find<TabControl>(form, "tabBrush").SelectedTab.Name);
				Assert.Equal(0, Ui.Find<ComboBox>(form, "comboHatchStyle").SelectedIndex);
				Assert.True(Ui.Find<MyCAD>(form, "myCAD1").BrushShow);
			}
		}
	}
}
