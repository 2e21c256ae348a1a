/*
 * xUnit tests that launch App on a fresh portrait, full-screen 480 by 800 window and inspect the
 * element tree it builds. They check that a relaunch reuses the frame and page, and that
 * suspending completes the deferral. They also check that the grid sizes and the forecast panel
 * follow orientation and full screen, and that each tile's colour follows its temperature.
 * RootFrame, PageGrid and ForecastPanel read Window.Current.Content afresh on each call, taking
 * the page's grid and that grid's first child.
 */
using System.Linq;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Xunit;

namespace WeatherView.Tests
{
    public class AppTests
    {
        // Window.Current and the view are one per process: each test launches on a new window.
        private static App Launch()
        {
            Window.Current = new Window();
            Window.Current.CoreWindow.Bounds = new(0, 0, 480, 800);
            ApplicationView.GetForCurrentView().Orientation = ApplicationViewOrientation.Portrait;
            ApplicationView.GetForCurrentView().IsFullScreen = true;
            var app = new App();
            app.Launch("");
            return app;
        }

        private static Frame RootFrame => (Frame)Window.Current.Content;

        private static Grid PageGrid => (Grid)((Page)RootFrame.Content).Content;

        private static StackPanel ForecastPanel => (StackPanel)PageGrid.Children[0];

        [Fact]
        public void LaunchShowsMainPageAndRelaunchOnlyActivates()
        {
            var app = Launch();
            var frame = RootFrame;
            var page = Assert.IsType<MainPage>(frame.Content);
            Assert.True(Window.Current.Visible);
            Assert.IsType<NavigationThemeTransition>(Assert.Single(frame.ContentTransitions));

            app.Launch("again");
            Assert.Same(frame, RootFrame);
            Assert.Same(page, frame.Content);
        }

        [Fact]
        public void SuspendCompletesTheDeferral()
        {
            Assert.True(Launch().Suspend().SuspendingOperation.DeferralCompleted);
        }

        [Fact]
        public void LayoutFollowsOrientationAndFullScreen()
        {
            Launch();
            var grid = PageGrid;
            var panel = ForecastPanel;
            var tile = (Grid)panel.Children[2];
            string Layout() => string.Join(" ", grid.ColumnDefinitions.Select(c => c.Width.Value).Concat(grid.RowDefinitions.Select(r => r.Height.Value)))
                + $" {panel.Visibility} {panel.Orientation} {tile.Width}x{tile.Height}";
            // In portrait at 480 by 800 the columns are 480 and 0 and the rows 640 and 160. The
            // forecast row is 160 high, and its three 160-square tiles sit side by side.
            Assert.Equal("480 0 640 160 Visible Horizontal 160x160", Layout());

            ApplicationView.GetForCurrentView().Orientation = ApplicationViewOrientation.Landscape;
            Window.Current.Resize(800, 480);
            Assert.Equal("640 160 480 0 Visible Vertical 160x160", Layout());

            ApplicationView.GetForCurrentView().IsFullScreen = false;
            Window.Current.Resize(800, 480);
            // Windowed in landscape, the forecast column and row are both 0 and the panel is
            // collapsed, so the first column takes the whole 800 width.
            Assert.Equal("800 0 480 0 Collapsed Vertical 160x160", Layout());
        }

        [Fact]
        public void ForecastTilesTakeTheirColourFromTheTemperatures()
        {
            Launch();
            var temperatures = ((MainPage)RootFrame.Content).MainPageViewModel.ForecastTemperatures;
            Color[] Colours() => ForecastPanel.Children.Select(tile => ((SolidColorBrush)((Grid)tile).Background).Color).ToArray();
            temperatures[0] = 12;
            temperatures[1] = -3;
            temperatures[2] = 0;
            // The expected colours are red for 12, blue for -3 and light green for 0. The tiles
            // are read right after the assignments with no refresh call, so each change must
            // recolour them at once.
            Assert.Equal(new[] { Colors.Red, Colors.Blue, Colors.LightGreen }, Colours());

            temperatures[1] = 5;
            Assert.Equal(new[] { Colors.Red, Colors.Red, Colors.LightGreen }, Colours());
        }
    }
}
