// Stands in for the Windows Phone 8 platform: System.Windows.Media, its animations and the dispatcher's timer.
using System.Collections.Generic;

namespace System.Windows.Media
{
    public abstract class Brush
    {
    }

    public sealed class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }
    }

    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        public override string ToString()
        {
            return $"#{A:X2}{R:X2}{G:X2}{B:X2}";
        }
    }

    public abstract class Transform
    {
    }

    public sealed class CompositeTransform : Transform
    {
    }

    public sealed class RotateTransform : Transform
    {
        public double Angle { get; set; }
    }

    public sealed class TranslateTransform : Transform
    {
        public double X { get; set; }
    }

    public abstract class Projection
    {
    }

    public sealed class PlaneProjection : Projection
    {
        public double CenterOfRotationY { get; set; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
    }
}

namespace System.Windows.Media.Animation
{
    public enum FillBehavior { HoldEnd }

    public enum EasingMode { EaseInOut }

    public abstract class EasingFunctionBase
    {
        public EasingMode EasingMode { get; set; }
    }

    public sealed class QuinticEase : EasingFunctionBase
    {
    }

    public abstract class Timeline
    {
        public Duration Duration { get; set; }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
    }

    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        public List<EasingDoubleKeyFrame> KeyFrames { get; } = new List<EasingDoubleKeyFrame>();
    }

    public sealed class EasingDoubleKeyFrame
    {
        public TimeSpan KeyTime { get; set; }
        public double Value { get; set; }
        public EasingFunctionBase EasingFunction { get; set; }
    }

    public sealed class Storyboard
    {
        public Duration Duration { get; set; }
        public FillBehavior FillBehavior { get; set; }
        public List<Timeline> Children { get; } = new List<Timeline>();

        public event EventHandler Completed;

        public static void SetTarget(Timeline timeline, object target)
        {
        }

        public static void SetTargetProperty(Timeline timeline, PropertyPath path)
        {
        }

        public void Begin()
        {
        }
    }
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
        }
    }

    internal static class Clock
    {
        static readonly List<(TimeSpan Due, Action Run)> queue = new List<(TimeSpan, Action)>();
        static TimeSpan now;

        internal static void At(TimeSpan delay, Action run)
        {
            queue.Insert(queue.FindLastIndex(item => item.Due <= now + delay) + 1, (now + delay, run));
        }

        internal static void Clear()
        {
            queue.Clear();
        }

        internal static void Run(TimeSpan time)
        {
            var end = now + time;
            while (queue.Count > 0 && queue[0].Due <= end)
            {
                var next = queue[0];
                queue.RemoveAt(0);
                now = next.Due;
                next.Run();
            }
            now = end;
        }
    }
}
