// Stand-in for what the XAML compiler writes for MainPage.xaml: the named elements' fields, which the
// loader sets, and InitializeComponent.
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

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
        }
    }
}
