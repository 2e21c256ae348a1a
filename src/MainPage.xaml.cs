/*
 * Lays out a weather page with a current-conditions region and a three-tile forecast panel, and
 * redoes the layout whenever the window is resized. The constructor creates the view model, builds
 * the page, subscribes to SizeChanged and then lays the page out once using the current
 * core-window bounds. After that, each resize runs the same RefreshView with the new size.
 */
using Windows.UI.Xaml.Controls;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Core;
using Windows.UI.ViewManagement;

namespace WeatherView
{
    public sealed partial class MainPage : Page
    {
        private MainPageViewModel mainPageViewModel;
        public MainPageViewModel MainPageViewModel
        {
            get
            {
                return this.mainPageViewModel;
            }
        }
        
        public MainPage()
        {

            // The view model is created before InitializeComponent so the MainPageViewModel
            // property already returns it while the markup is built.
            this.mainPageViewModel = new MainPageViewModel();

            this.InitializeComponent();

            // Lays content out over the whole core window, so the bounds given to RefreshView
            // match the area the page draws in.
            ApplicationView.GetForCurrentView().SetDesiredBoundsMode(ApplicationViewBoundsMode.UseCoreWindow);
            Window.Current.SizeChanged += Current_SizeChanged;

            RefreshView(Window.Current.CoreWindow.Bounds.Width, Window.Current.CoreWindow.Bounds.Height);
 
        }

        private void Current_SizeChanged(object sender, WindowSizeChangedEventArgs e)
        {
            RefreshView(e.Size.Width, e.Size.Height);

        }

        private void RefreshView(double width, double height)
        {

            // The orientation is compared as its enum name text, so only the "Portrait" and
            // "Landscape" branches below change the layout.
            string orientation = ApplicationView.GetForCurrentView().Orientation.ToString();

            bool isFullScreen = ApplicationView.GetForCurrentView().IsFullScreen;

            // Outside full screen the forecast is hidden and current conditions fill the whole
            // size, while ForecastHeight keeps whatever value it last had.
            if (!isFullScreen)
            {
                ForecastPanel.Visibility = Visibility.Collapsed;
                ForecastWidth.Width = new GridLength(0);
                CurrentConditionsWidth.Width = new GridLength(width);
                CurrentConditionsHeight.Height = new GridLength(height);
            }
            else
            {
                ForecastPanel.Visibility = Visibility.Visible;

                if (orientation == "Portrait")
                {
                    ForecastWidth.Width = new GridLength(0);
                    CurrentConditionsWidth.Width = new GridLength(width);
                    // The height is split one fifth to four fifths, so a height of 1000 gives rows
                    // of 200 and 800. Each tile is a square one third of the width, so a width of
                    // 600 gives 200 by 200 tiles.
                    ForecastHeight.Height = new GridLength(height * 1 / 5);
                    CurrentConditionsHeight.Height = new GridLength(height * 4 / 5);
                    ForecastPanel.Orientation = Orientation.Horizontal;
                    ForecastPanel.SetValue(Grid.ColumnProperty, 0);
                    ForecastPanel.SetValue(Grid.RowProperty, 1);
                    ForecastPanel.SetValue(Grid.ColumnSpanProperty, 2);

                    Forecast1Grid.Height = width / 3;
                    Forecast2Grid.Height = width / 3;
                    Forecast3Grid.Height = width / 3;
                    Forecast1Grid.Width = width / 3;
                    Forecast2Grid.Width = width / 3;
                    Forecast3Grid.Width = width / 3;
                }
                    
                if (orientation == "Landscape")
                {
                    // The forecast becomes a column spanning both rows, taking one fifth of the
                    // width. With a width of 1000 and a height of 600, the column is 200 wide and
                    // each tile is 600 / 3 = 200 square.
                    ForecastWidth.Width = new GridLength(width * 1 / 5);
                    CurrentConditionsWidth.Width = new GridLength(width * 4 / 5);
                    ForecastHeight.Height = new GridLength(0);
                    CurrentConditionsHeight.Height = new GridLength(height);
                    ForecastPanel.Orientation = Orientation.Vertical;
                    ForecastPanel.SetValue(Grid.ColumnProperty, 1);
                    ForecastPanel.SetValue(Grid.RowProperty, 0);
                    ForecastPanel.SetValue(Grid.RowSpanProperty, 2);

                    Forecast1Grid.Height = height / 3;
                    Forecast2Grid.Height = height / 3;
                    Forecast3Grid.Height = height / 3;
                    Forecast1Grid.Width = height / 3;
                    Forecast2Grid.Width = height / 3;
                    Forecast3Grid.Width = height / 3;

                }

            }

        }
    }
}
