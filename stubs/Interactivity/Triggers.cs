// Stand-in for the Blend SDK interactions library (PropertyChangedTrigger, DataTrigger,
// ControlStoryboardAction), which the NuGet registry here does not serve. It holds only what
// SingleImageControl.xaml uses.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media.Animation;

namespace Interactivity
{
    /// <summary>
    /// Runs its actions whenever the bound value changes.
    /// </summary>
    public class PropertyChangedTrigger : TriggerBase
    {
        public static readonly DependencyProperty BindingProperty = DependencyProperty.Register(
            "Binding", typeof(object), typeof(PropertyChangedTrigger),
            new PropertyMetadata((d, e) => ((PropertyChangedTrigger)d).OnBindingChanged()));

        public object Binding
        {
            get { return this.GetValue(BindingProperty); }
            set { this.SetValue(BindingProperty, value); }
        }

        protected virtual void OnBindingChanged()
        {
            this.InvokeActions();
        }

        protected override Freezable CreateInstanceCore()
        {
            return new PropertyChangedTrigger();
        }
    }

    /// <summary>
    /// Runs its actions when the bound value changes to one equal to Value. Value comes from XAML
    /// as text, so both are compared as invariant text.
    /// </summary>
    public class DataTrigger : PropertyChangedTrigger
    {
        public object Value { get; set; }

        protected override void OnBindingChanged()
        {
            if (Convert.ToString(this.Binding, CultureInfo.InvariantCulture) == Convert.ToString(this.Value, CultureInfo.InvariantCulture))
            {
                this.InvokeActions();
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new DataTrigger();
        }
    }

    /// <summary>
    /// Begins its Storyboard. Begin() without a containing object resolves TargetName through the
    /// storyboard's owner (the control whose resources hold it), and keys the clock on the
    /// storyboard, so SetSpeedRatio(double) on the same storyboard controls it later.
    /// </summary>
    public class ControlStoryboardAction : TriggerAction
    {
        public Storyboard Storyboard { get; set; }

        public override void Invoke()
        {
            this.Storyboard.Begin();
        }
    }
}
