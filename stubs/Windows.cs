// Stand-in for the Windows Runtime types that src/ calls outside Windows.UI.Xaml: it holds values and
// draws nothing. The real ones come with the Windows app host, which does not run on these machines.
using System;

namespace Windows.Foundation
{
    public record struct Size(double Width, double Height);
    public record struct Rect(double X, double Y, double Width, double Height);
}

namespace Windows.UI
{
    public record struct Color(byte A, byte R, byte G, byte B);

    public static class Colors
    {
        public static Color Red { get; } = new(255, 255, 0, 0);
        public static Color Blue { get; } = new(255, 0, 0, 255);
        public static Color LightGreen { get; } = new(255, 144, 238, 144);
        public static Color Black { get; } = new(255, 0, 0, 0);
    }
}

namespace Windows.UI.Core
{
    public class CoreWindow
    {
        public Windows.Foundation.Rect Bounds { get; set; }
    }
}

namespace Windows.UI.ViewManagement
{
    public enum ApplicationViewBoundsMode { UseVisible, UseCoreWindow }
    public enum ApplicationViewOrientation { Landscape, Portrait }

    // One view per process, as on a phone; the host sets its orientation and full screen.
    public class ApplicationView
    {
        private static readonly ApplicationView current = new();
        public static ApplicationView GetForCurrentView() => current;
        public bool SetDesiredBoundsMode(ApplicationViewBoundsMode mode) => true;
        public ApplicationViewOrientation Orientation { get; set; }
        public bool IsFullScreen { get; set; }
    }
}

namespace Windows.ApplicationModel
{
    public class SuspendingEventArgs
    {
        public SuspendingOperation SuspendingOperation { get; } = new();
    }

    public class SuspendingOperation
    {
        public bool DeferralCompleted { get; private set; }
        public SuspendingDeferral GetDeferral() => new(() => DeferralCompleted = true);
    }

    public class SuspendingDeferral(Action complete)
    {
        public void Complete() => complete();
    }
}

namespace Windows.ApplicationModel.Activation
{
    public record LaunchActivatedEventArgs(string Arguments);
}
