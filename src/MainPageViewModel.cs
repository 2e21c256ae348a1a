using System.Collections.ObjectModel;

namespace WeatherView
{
    /// <summary>
    /// Holds what MainPage shows; the page creates it before its markup loads.
    /// </summary>
    public class MainPageViewModel
    {
        private ObservableCollection<int> forecastTemperatures = new ObservableCollection<int>() { 0, 0, 0 };
        /// <summary>
        /// The three forecast temperatures, in tile order; each tile's colour follows its own.
        /// </summary>
        public ObservableCollection<int> ForecastTemperatures
        {
            get
            {
                return this.forecastTemperatures;
            }
        }
    }
}
