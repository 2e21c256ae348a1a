// Stand-in for what the XAML compiler writes for App.xaml: the entry point and InitializeComponent.
using System;
using Windows.UI.Xaml;

namespace WeatherView
{
    partial class App
    {
        public static void Main(string[] args) => Application.Start((p) => new App());

        public void InitializeComponent() => Application.LoadComponent(this, new Uri("ms-appx:///App.xaml"));
    }
}
