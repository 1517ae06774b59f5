/*
 * Shows one page of Pages at a time on a canvas and slides between pages horizontally with an
 * eased animation whenever CurrentPageIndex changes. A new index is first clamped to the range of
 * Pages, then the change callback chooses the direction, adds the incoming page to the canvas,
 * binds its size to the control and animates the Canvas.Left of both the outgoing and the incoming
 * page. A shared counter of running animations keeps both navigation commands disabled until the
 * slide finishes, and the outgoing page is taken off the canvas when its animation completes.
 * Pages must be filled before the control loads, because Loaded puts only the first page on the
 * canvas.
 */
using Pelnelix.Lib.UI.WPF.Animations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Pelnelix.Lib.UI.WPF.Controls
{
    public partial class SliderControl : UserControl
    {
        /// <summary>
        /// Set to the Title of the page being brought in, on load and after each slide starts.
        /// </summary>
        public static readonly DependencyProperty CurrentTitleProperty = DependencyProperty.Register("CurrentTitle", typeof(String), typeof(SliderControl), new PropertyMetadata(default(String)));

        public string CurrentTitle
        {
            get { return (String)GetValue(CurrentTitleProperty); }
            set { SetValue(CurrentTitleProperty, value); }
        }

        public static readonly DependencyProperty NavigationVisibilityProperty = DependencyProperty.Register("NavigationVisibility", typeof(Visibility), typeof(SliderControl), new PropertyMetadata(Visibility.Visible));

        public Visibility NavigationVisibility
        {
            get { return (Visibility)GetValue(NavigationVisibilityProperty); }
            set { SetValue(NavigationVisibilityProperty, value); }
        }

        public static readonly DependencyProperty NavigationButtonsVisibilityProperty = DependencyProperty.Register("NavigationButtonsVisibility", typeof(Visibility), typeof(SliderControl), new PropertyMetadata(Visibility.Visible));

        public Visibility NavigationButtonsVisibility
        {
            get { return (Visibility)GetValue(NavigationButtonsVisibilityProperty); }
            set { SetValue(NavigationButtonsVisibilityProperty, value); }
        }

        /// <summary>
        /// Easing curve handed to Animator.AnimatePenner for every slide; the default is
        /// BackEaseOut.
        /// </summary>
        public static readonly DependencyProperty EquationProperty = DependencyProperty.Register("Equation", typeof(PennerDoubleAnimation.Equations), typeof(SliderControl), new PropertyMetadata(PennerDoubleAnimation.Equations.BackEaseOut));

        public PennerDoubleAnimation.Equations Equation
        {
            get { return (PennerDoubleAnimation.Equations)GetValue(EquationProperty); }
            set { SetValue(EquationProperty, value); }
        }

        /// <summary>
        /// Every new value passes through CurrentPageIndexCoerce before CurrentPageIndexChanged
        /// sees it, so the slide methods can index Pages with it.
        /// </summary>
        public static readonly DependencyProperty CurrentPageIndexProperty = DependencyProperty.Register("CurrentPageIndex", typeof(Int32), typeof(SliderControl), new PropertyMetadata(0, CurrentPageIndexChanged, CurrentPageIndexCoerce));

        public int CurrentPageIndex
        {
            get { return (Int32)GetValue(CurrentPageIndexProperty); }
            set { SetValue(CurrentPageIndexProperty, value); }
        }

        /// <summary>
        /// Converted to whole milliseconds for each slide, so it must hold a TimeSpan: Automatic or
        /// Forever make Duration.TimeSpan throw.
        /// </summary>
        public static readonly DependencyProperty TransitionDurationProperty = DependencyProperty.Register("TransitionDuration", typeof(Duration), typeof(SliderControl), new PropertyMetadata(new Duration(TimeSpan.FromMilliseconds(300))));

        public Duration TransitionDuration
        {
            get { return (Duration)GetValue(TransitionDurationProperty); }
            set { SetValue(TransitionDurationProperty, value); }
        }

        /// <summary>
        /// Runs after coercion, so the new value is already stored when SlideForward or
        /// SlideBackward reads CurrentPageIndex; a value that coerces back to the old one triggers
        /// no slide.
        /// </summary>
        private static void CurrentPageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            int oldValue = (int)e.OldValue;
            int value = (int)e.NewValue;

            if (oldValue != value)
            {
                if (oldValue > value)
                    ((SliderControl)d).SlideBackward();
                else
                    ((SliderControl)d).SlideForward();
            }
        }

        /// <summary>
        /// Clamps to 0..Pages.Count-1: with 5 pages, 7 becomes 4 and -2 becomes 0; with no pages,
        /// any value becomes -1.
        /// </summary>
        private static object CurrentPageIndexCoerce(DependencyObject d, object baseValue)
        {
            int value = (int)baseValue;

            if (value < 0)
                value = 0;
            if (value >= ((SliderControl)d).Pages.Count)
                value =  ((SliderControl)d).Pages.Count - 1;

            return value;
        }

        /// <summary>
        /// Created empty by the constructor; pages are added by the user of the control, and each
        /// one is placed on the canvas only while it is shown or sliding.
        /// </summary>
        public ObservableCollection<SlidePageControl> Pages { get; set; }

        public SliderControl()
        {
            InitializeComponent();
            this.Pages = new ObservableCollection<SlidePageControl>();
        }

        /// <summary>
        /// Called after the index went up, so the page on screen is index-1 and the incoming page
        /// is index. With a canvas 800 wide, the outgoing page moves from 0 to -800 while the
        /// incoming one moves from 800 to 0.
        /// </summary>
        private void SlideForward()
        {
            int currentIndex = this.CurrentPageIndex - 1;
            int nextIndex = this.CurrentPageIndex;

            // The incoming page has to be on the canvas before Canvas.Left can place it off to the
            // right.
            mainCanvans.Children.Add(Pages[nextIndex]);

            Pages[nextIndex].SetBinding(WidthProperty, new Binding("ActualWidth") { Source = this });
            Pages[nextIndex].SetBinding(HeightProperty, new Binding("ActualHeight") { Source = this });

            Canvas.SetLeft(Pages[nextIndex], mainCanvans.ActualWidth);
            Canvas.SetTop(Pages[0], 0);

            // Each slide counts two animations; the counter goes up before each one starts, so the
            // commands stay disabled until both have completed.
            System.Threading.Interlocked.Increment(ref _AnimInProgressCount);

            // Only the outgoing page's completion removes a page from the canvas; the incoming
            // page's completion just lowers the counter.
            CreateAnimationObject(Pages[currentIndex], Canvas.LeftProperty, false, 0.0, 0.0 - mainCanvans.ActualWidth, animationForward_Completed);

            System.Threading.Interlocked.Increment(ref _AnimInProgressCount);

            CreateAnimationObject(Pages[nextIndex], Canvas.LeftProperty, false, mainCanvans.ActualWidth, 0, animation_Completed);

            CurrentTitle = Pages[nextIndex].Title;
        }

        /// <summary>
        /// Number of slide animations still running; CanExecute of both commands requires it to be
        /// zero.
        /// </summary>
        private int _AnimInProgressCount = 0;

        private void animation_Completed(object sender, EventArgs e)
        {
            System.Threading.Interlocked.Decrement(ref _AnimInProgressCount);
        }

        private void animationBackward_Completed(object sender, EventArgs e)
        {
            System.Threading.Interlocked.Decrement(ref _AnimInProgressCount);

            mainCanvans.Children.Remove(Pages[this.CurrentPageIndex + 1]);
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Removes the page at CurrentPageIndex-1, which is the outgoing page only while the index
        /// is unchanged since SlideForward began. The counter is lowered before
        /// InvalidateRequerySuggested so that the CanExecute handlers re-run with the new count.
        /// </summary>
        private void animationForward_Completed(object sender, EventArgs e)
        {
            System.Threading.Interlocked.Decrement(ref _AnimInProgressCount);

            mainCanvans.Children.Remove(Pages[this.CurrentPageIndex - 1]);
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Passes the control's Equation and TransitionDuration in whole milliseconds to
        /// Animator.AnimatePenner, which calls callBack when the animation completes.
        /// </summary>
        private void CreateAnimationObject(DependencyObject target, DependencyProperty prop, Boolean holdValue, Double from, Double to, EventHandler callBack)
        {
            Animator.AnimatePenner(target, prop, this.Equation, from, to, Convert.ToInt32(TransitionDuration.TimeSpan.TotalMilliseconds), callBack);
        }

        /// <summary>
        /// Called after the index went down, so the incoming page is index and the outgoing page is
        /// index+1. With a canvas 800 wide, the incoming page moves from -800 to 0 while the
        /// outgoing one moves from 0 to 800.
        /// </summary>
        private void SlideBackward()
        {
            int currentIndex = this.CurrentPageIndex;
            int nextIndex = this.CurrentPageIndex + 1;

            mainCanvans.Children.Add(Pages[currentIndex]);

            Pages[currentIndex].SetBinding(WidthProperty, new Binding("ActualWidth") { Source = this });
            Pages[currentIndex].SetBinding(HeightProperty, new Binding("ActualHeight") { Source = this });

            // The incoming page starts one canvas width to the left so it slides in from that
            // side.
            Canvas.SetLeft(Pages[currentIndex], 0.0 - mainCanvans.ActualWidth);
            Canvas.SetTop(Pages[0], 0);

            System.Threading.Interlocked.Increment(ref _AnimInProgressCount);

            CreateAnimationObject(Pages[nextIndex], Canvas.LeftProperty, false, 0.0, mainCanvans.ActualWidth, animationBackward_Completed);

            System.Threading.Interlocked.Increment(ref _AnimInProgressCount);

            CreateAnimationObject(Pages[currentIndex], Canvas.LeftProperty, false, 0 - mainCanvans.ActualWidth, 0, animation_Completed);

            CurrentTitle = Pages[currentIndex].Title;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the first page is shown on the first load, whatever CurrentPageIndex holds, so Pages
            // should be filled before the control loads.
            if (this.Pages != null && this.Pages.Count > 0 && mainCanvans.Children.Count == 0)
            {
                // The empty-canvas check keeps a second Loaded event from adding the first page
                // again.
                mainCanvans.Children.Add(this.Pages[0]);
                this.Pages[0].SetBinding(WidthProperty, new Binding("ActualWidth") { Source = this });
                this.Pages[0].SetBinding(HeightProperty, new Binding("ActualHeight") { Source = this });

                Canvas.SetLeft(this.Pages[0], 0);
                Canvas.SetTop(this.Pages[0], 0);

                CurrentTitle = Pages[0].Title;
            }
        }

        private void NavigateBackward_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Goes through coercion and the change callback, which starts the backward slide.
            this.CurrentPageIndex--;
        }

        private void NavigateBackward_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Backward is allowed only above the first page and while no slide animation runs.
            e.CanExecute = (this.Pages != null) && (this.CurrentPageIndex > 0) && (_AnimInProgressCount == 0);
        }

        private void NavigateForward_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.CurrentPageIndex++;
        }

        private void NavigateForward_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Forward is allowed only below the last page and while no slide animation runs.
            e.CanExecute = (this.Pages != null) && (this.CurrentPageIndex < this.Pages.Count - 1) && (_AnimInProgressCount == 0);
        }
    }
}
