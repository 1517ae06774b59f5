/*
 * Starts a WPF animation on a double-valued dependency property of any element and returns the
 * running clock. Both AnimatePenner overloads and AnimateDouble build a timeline that starts at
 * the given from value or, if none is given, at the property's current value. They then hand it to
 * Animate, which sets timing, freezes the timeline, starts a clock and applies it. On completion
 * the final animated value is kept as the property's own value and the clock is detached.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using Pelnelix.Lib.UI.WPF.Animations;

namespace Pelnelix.Lib.UI.WPF.Animations
{
    public class Animator
    {

        /// <summary>
        /// With no from value, the animation starts wherever the property currently is.
        /// </summary>
        public static AnimationClock AnimatePenner(DependencyObject element, DependencyProperty prop,
    PennerDoubleAnimation.Equations type, double to, int durationMS,
    EventHandler callbackFunc)
        {
            return AnimatePenner(element, prop, type, null, to, durationMS, callbackFunc);
        }

        // Animate a form using a Penner function
        public static AnimationClock AnimatePenner(DependencyObject element, DependencyProperty prop,
            PennerDoubleAnimation.Equations type, double? from, double to, int durationMS,
            EventHandler callbackFunc)
        {
            // The property must hold a double or the cast throws; a current value of NaN starts
            // the animation at 0.
            double convertedFrom = double.IsNaN((double)element.GetValue(prop)) ? 0 : (double)(element.GetValue(prop));
            PennerDoubleAnimation anim = new PennerDoubleAnimation(type, from ?? convertedFrom, to);
            // Penner animations pass no acceleration or deceleration ratios, so Animate sets both
            // to 0.
            return Animate(element, prop, anim, durationMS, null, null, callbackFunc);
        }

        // Animate a form using a DoubleAnimation
        public static AnimationClock AnimateDouble(DependencyObject element, DependencyProperty prop,
            double? from, double to, int durationMS, double? accel, double? decel,
            EventHandler callbackFunc)
        {
            double convertedFrom = double.IsNaN((double)element.GetValue(prop)) ? 0 : (double)(element.GetValue(prop));
            DoubleAnimation anim = new DoubleAnimation();
            anim.From = from ?? convertedFrom;
            anim.To = to;
            return Animate(element, prop, anim, durationMS, accel, decel, callbackFunc);
        }

        // Animates a form using an AnimationTimeline
        private static AnimationClock Animate(DependencyObject animatable,
            DependencyProperty prop, AnimationTimeline anim, int duration, double? accel,
            double? decel, EventHandler func)
        {
            // A null ratio means that phase is 0.
            anim.AccelerationRatio = accel ?? 0;
            anim.DecelerationRatio = decel ?? 0;
            anim.Duration = TimeSpan.FromMilliseconds(duration);
            // Freezing makes the timeline read-only before a clock is created from it.
            anim.Freeze();
            AnimationClock animClock = anim.CreateClock();

            // The handler is declared as null first so the delegate body can refer to itself and
            // unsubscribe.
            EventHandler eh = null;
            eh = delegate
            {
                // Copying the animated value into the base value must come before removing the
                // clock, or the property would jump back to its pre-animation value.
                animatable.SetValue(prop, animatable.GetValue(prop));
                ((IAnimatable)animatable).ApplyAnimationClock(prop, null);
                // Removing itself keeps the cleanup to one run per clock.
                animClock.Completed -= eh;
            };

            animClock.Completed += eh;
            if (func != null)
                animClock.Completed += func;

            // The clock is started, then attached to the property on the next line.
            animClock.Controller.Begin();

            ((IAnimatable)animatable).ApplyAnimationClock(prop, animClock);
            // Callers can use the returned clock's Controller to pause, stop or seek the
            // animation.
            return animClock;
        }
    }
}
