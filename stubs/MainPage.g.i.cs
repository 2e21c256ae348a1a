// Stand-in for what the XAML compiler writes for MainPage.xaml: the named elements' fields, which the
// loader sets, and InitializeComponent with the x:Bind bindings that the loader leaves to it.
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace WeatherView
{
    partial class MainPage
    {
#pragma warning disable CS0169, CS0649 // The loader sets these.
        private Grid myGrid;
        private ColumnDefinition CurrentConditionsWidth;
        private ColumnDefinition ForecastWidth;
        private RowDefinition CurrentConditionsHeight;
        private RowDefinition ForecastHeight;
        private StackPanel ForecastPanel;
        private Grid Forecast1Grid;
        private Grid Forecast2Grid;
        private Grid Forecast3Grid;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("ms-appx:///MainPage.xaml"));

            // The tiles' x:Bind bindings, one way through the converter: set now and on every change.
            var converter = (IValueConverter)Resources["ForecastStyleConverter"];
            var temperatures = MainPageViewModel.ForecastTemperatures;
            var tiles = new[] { Forecast1Grid, Forecast2Grid, Forecast3Grid };
            void Update()
            {
                for (int i = 0; i < tiles.Length; i++)
                {
                    tiles[i].Background = (Brush)converter.Convert(temperatures[i], typeof(Brush), null, null);
                }
            }
            temperatures.CollectionChanged += (sender, e) => Update();
            Update();
        }
    }
}
