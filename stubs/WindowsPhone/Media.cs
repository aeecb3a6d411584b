// Stands in for the Windows Phone 8 platform: System.Windows.Media, its animations and the dispatcher's timer.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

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
        internal object Target;
        internal PropertyPath TargetProperty;

        public Duration Duration { get; set; }

        internal abstract double? First { get; }

        internal abstract double? Reached(TimeSpan time);

        /// <summary>
        /// Unlike the platform, which resolves the whole property path, this stub sets only the
        /// property named after the last dot of the path, directly on the target.
        /// </summary>
        internal void Apply(double? value)
        {
            if (value != null)
                Target.GetType().GetProperty(TargetProperty.Path.Split('.').Last()).SetValue(Target, value.Value);
        }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }

        internal override double? First => From;

        internal override double? Reached(TimeSpan time)
        {
            return To;
        }
    }

    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        public List<EasingDoubleKeyFrame> KeyFrames { get; } = new List<EasingDoubleKeyFrame>();

        internal override double? First => KeyFrames.FirstOrDefault()?.Value;

        internal override double? Reached(TimeSpan time)
        {
            return KeyFrames.LastOrDefault(frame => frame.KeyTime <= time)?.Value;
        }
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
            timeline.Target = target;
        }

        public static void SetTargetProperty(Timeline timeline, PropertyPath path)
        {
            timeline.TargetProperty = path;
        }

        /// <summary>
        /// Unlike Silverlight, which moves each animation through its values over time with its
        /// easing, this stub sets every child's first value at once and jumps to its end value only
        /// when the storyboard's Duration has passed on the simulated clock.
        /// </summary>
        public void Begin()
        {
            foreach (var child in Children)
                child.Apply(child.First);
            Clock.At(Duration.TimeSpan, () =>
            {
                foreach (var child in Children)
                    child.Apply(child.Reached(Duration.TimeSpan));
                Completed?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        /// <summary>
        /// Unlike the platform's timer, which runs in real time, this one ticks only when the
        /// simulated clock is advanced, and each tick schedules the next one.
        /// </summary>
        public void Start()
        {
            Clock.At(Interval, () =>
            {
                Start();
                Tick?.Invoke(this, EventArgs.Empty);
            });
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
