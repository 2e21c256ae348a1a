namespace WeatherView
{
    /// <summary>
    /// Holds what MainPage shows; the page creates it before its markup loads.
    /// </summary>
    public class MainPageViewModel
    {
    }
}
