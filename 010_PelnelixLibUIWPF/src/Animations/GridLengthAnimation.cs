/*
 * Animates a GridLength property from From to To, with an optional easing function. From, To and
 * EasingFunction are dependency properties registered in the static constructor. On each tick,
 * GetCurrentValue reads the clock's progress, eases it and interpolates between the Value parts of
 * From and To. The result is always a star-sized GridLength.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Pelnelix.Lib.UI.WPF.Animations
{
    public class GridLengthAnimation : AnimationTimeline
    {
        public static readonly DependencyProperty EasingFunctionProperty;
        public static readonly DependencyProperty FromProperty;
        public static readonly DependencyProperty ToProperty;

        public EasingFunctionBase EasingFunction
        {
            get
            {
                return (EasingFunctionBase)GetValue(GridLengthAnimation.EasingFunctionProperty);
            }

            set
            {
                SetValue(GridLengthAnimation.EasingFunctionProperty, value);
            }
        }

        /// <summary>
        /// WPF compares this type with the target property's type, so the animation only fits
        /// GridLength properties.
        /// </summary>
        public override Type TargetPropertyType
        {
            get
            {
                return typeof(GridLength);
            }
        }

        /// <summary>
        /// Freezable uses this factory when it clones or freezes copies of the animation.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new GridLengthAnimation();
        }

        /// <summary>
        /// From and To are registered without metadata, so they default to default(GridLength),
        /// whose Value is 0.
        /// </summary>
        static GridLengthAnimation()
        {
            GridLengthAnimation.EasingFunctionProperty = DependencyProperty.Register("EasingFunction", typeof(EasingFunctionBase), typeof(GridLengthAnimation), new PropertyMetadata((PropertyChangedCallback)null));
            GridLengthAnimation.FromProperty = DependencyProperty.Register("From", typeof(GridLength), typeof(GridLengthAnimation));
            GridLengthAnimation.ToProperty = DependencyProperty.Register("To", typeof(GridLength), typeof(GridLengthAnimation));
        }

        public GridLength From
        {
            get
            {
                return (GridLength)GetValue(FromProperty);
            }
            set
            {
                SetValue(FromProperty, value);
            }
        }

        public GridLength To
        {
            get
            {
                return (GridLength)GetValue(ToProperty);
            }
            set
            {
                SetValue(ToProperty, value);
            }
        }

        /// <summary>
        /// With no easing function set, progress passes through unchanged, which gives linear
        /// movement.
        /// </summary>
        private double GetEasedProgress(double normalizedProgress)
        {
            if (EasingFunction != null)
                return EasingFunction.Ease(normalizedProgress);
            else
                return normalizedProgress;
        }

        /// <summary>
        /// The default origin and destination values are ignored, as are the units of From and To.
        /// Only their numeric Value is used.
        /// </summary>
        public override object GetCurrentValue(object defaultOriginValue,
            object defaultDestinationValue, AnimationClock animationClock)
        {
            double normalizedProg = 0;
            // A clock with no current progress yields null instead of a GridLength.
            if (animationClock.CurrentProgress.HasValue)
            {
                normalizedProg = (double)animationClock.CurrentProgress;
                double fromValue = ((GridLength)GetValue(FromProperty)).Value;
                double toValue = ((GridLength)GetValue(ToProperty)).Value;
                // Both branches work out to from + eased * (to - from). With From 3, To 1 and
                // linear progress 0.25, the first branch gives (1 - 0.25) * 2 + 1 = 2.5*. With
                // From 1, To 3 and progress 0.5, the second gives 0.5 * 2 + 1 = 2*.
                if (fromValue > toValue)
                    return new GridLength(((1.0 - GetEasedProgress(normalizedProg)) * (fromValue - toValue)) + toValue, GridUnitType.Star);
                else
                    return new GridLength(GetEasedProgress(normalizedProg) * (toValue - fromValue) + fromValue, GridUnitType.Star);
            }
            else
                return null;
        }
    }
}
