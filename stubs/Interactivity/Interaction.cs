// Stand-in for the Blend SDK interactivity library (Interaction.Triggers), which the NuGet
// registry here does not serve. It holds only what SingleImageControl.xaml uses.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "Interactivity")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactions", "Interactivity")]

namespace Interactivity
{
    /// <summary>
    /// Holds the triggers attached to an element. The collection is a Freezable value of the
    /// element, so the triggers' bindings resolve against the element's DataContext.
    /// </summary>
    public static class Interaction
    {
        // Registered under another name so that XAML fills the collection through GetTriggers.
        public static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("AttachedTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject element)
        {
            var triggers = (TriggerCollection)element.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                element.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    public class TriggerCollection : FreezableCollection<TriggerBase>
    {
        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection();
        }
    }

    /// <summary>
    /// A trigger runs its actions in order when it fires.
    /// </summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable
    {
        private readonly Collection<TriggerAction> actions = new Collection<TriggerAction>();

        public Collection<TriggerAction> Actions
        {
            get { return this.actions; }
        }

        protected void InvokeActions()
        {
            foreach (TriggerAction action in this.actions)
            {
                action.Invoke();
            }
        }
    }

    public abstract class TriggerAction
    {
        public abstract void Invoke();
    }
}
