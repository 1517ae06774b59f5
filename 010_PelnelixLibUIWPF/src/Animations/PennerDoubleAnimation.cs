/*
 * Computes a WPF animated double. On each tick it takes the clock's progress, 0 at the start and 1
 * at the end, runs it through the chosen equation and scales the result onto the range from From
 * to To. Equation, From and To are dependency properties, so they can be set in XAML or bound, and
 * a clone made through CreateInstanceCore receives them.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Pelnelix.Lib.UI.WPF.Animations
{
    /// <summary>
    /// Animates a double from From to To along one of Robert Penner's easing curves.
    /// </summary>
    public class PennerDoubleAnimation : DoubleAnimationBase
    {
        public enum Equations
        {
            Linear,
            BackEaseOut
        }

        /// <summary>
        /// The defaults are Linear, 0 and 0, so an animation with nothing set stays at 0.
        /// </summary>
        public static readonly DependencyProperty EquationProperty = DependencyProperty.Register("Equation", typeof(Equations), typeof(PennerDoubleAnimation), new PropertyMetadata(Equations.Linear));
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From", typeof(double), typeof(PennerDoubleAnimation), new PropertyMetadata(0.0));
        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(double), typeof(PennerDoubleAnimation), new PropertyMetadata(0.0));

        public Equations Equation
        {
            get { return (Equations)GetValue(EquationProperty); }
            set { SetValue(EquationProperty, value); }
        }

        public double From
        {
            get { return (double)GetValue(FromProperty); }
            set { SetValue(FromProperty, value); }
        }

        public double To
        {
            get { return (double)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

        public PennerDoubleAnimation()
        {
        }

        public PennerDoubleAnimation(Equations type, double from, double to)
        {
            Equation = type;
            From = from;
            To = to;
        }

        protected override double GetCurrentValueCore(double defaultOriginValue, double defaultDestinationValue, AnimationClock animationClock)
        {
            // A clock with no progress yet counts as the start. The default origin and destination
            // are ignored, so the motion always begins at From, not at the property's current
            // value.
            double t = animationClock.CurrentProgress ?? 0.0;
            double change = To - From;
            switch (Equation)
            {
                case Equations.BackEaseOut:
                    // Overshoots the target by about 10% before settling on it.
                    const double s = 1.70158;
                    t = t - 1;
                    // With From 0 and To 100, progress 0 gives 0 and progress 1 gives 100.
                    // Progress 0.5 makes t −0.5, giving 100 × (0.25 × (2.70158 × −0.5 + 1.70158) +
                    // 1) ≈ 108.8.
                    return change * (t * t * ((s + 1) * t + s) + 1) + From;
                default:
                    return change * t + From;
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            // Freezable cloning needs a fresh instance from the parameterless constructor; WPF
            // then copies the property values into it.
            return new PennerDoubleAnimation();
        }
    }
}
