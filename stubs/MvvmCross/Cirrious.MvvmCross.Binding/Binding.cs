// Stand-in for MvvmCross's binding: the fluent binding set a view makes for its view model. A "Click"
// binding (any event of the EventHandler kind, by its name) runs the command that the source
// expression gives when the set is applied, if the command can execute.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.Binding.BindingContext
{
    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwningTarget, TSource> CreateBindingSet<TOwningTarget, TSource>(this TOwningTarget target)
            where TOwningTarget : class, IMvxView
        {
            return new MvxFluentBindingDescriptionSet<TOwningTarget, TSource>(target);
        }
    }

    public class MvxFluentBindingDescriptionSet<TOwningTarget, TSource> where TOwningTarget : class, IMvxView
    {
        private readonly TOwningTarget _owner;
        private readonly List<Action<TSource>> _bindings = new List<Action<TSource>>();

        public MvxFluentBindingDescriptionSet(TOwningTarget owner)
        {
            _owner = owner;
        }

        public MvxFluentBindingDescription<TChildTarget, TSource> Bind<TChildTarget>(TChildTarget childTarget) where TChildTarget : class
        {
            var description = new MvxFluentBindingDescription<TChildTarget, TSource>(childTarget);
            _bindings.Add(description.Apply);
            return description;
        }

        /// <summary>Binds each description to the owner's view model.</summary>
        public void Apply()
        {
            var source = (TSource)(object)_owner.ViewModel;
            foreach (var binding in _bindings)
                binding(source);
        }
    }

    public class MvxFluentBindingDescription<TTarget, TSource> where TTarget : class
    {
        private readonly TTarget _target;
        private string _targetName;
        private Func<TSource, object> _source;

        public MvxFluentBindingDescription(TTarget target)
        {
            _target = target;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName)
        {
            _targetName = targetPropertyName;
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            _source = sourceProperty.Compile();
            return this;
        }

        internal void Apply(TSource source)
        {
            var command = _source(source) as ICommand;
            var targetEvent = _target.GetType().GetEvent(_targetName);
            if (targetEvent == null || targetEvent.EventHandlerType != typeof(EventHandler))
                throw new ArgumentException(_target.GetType().Name + " has no event " + _targetName + " to bind");
            targetEvent.AddEventHandler(_target, new EventHandler((sender, e) =>
            {
                if (command != null && command.CanExecute(null))
                    command.Execute(null);
            }));
        }
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings.Target.Construction
{
    /// <summary>Where a setup registers its own target bindings; the app registers none.</summary>
    public interface IMvxTargetBindingFactoryRegistry
    {
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
    }
}

namespace Cirrious.MvvmCross.Binding
{
    // The app imports these namespaces without naming a type of them.
    class Imported
    {
    }
}

namespace Cirrious.MvvmCross.Binding.Attributes
{
    class Imported
    {
    }
}

namespace Cirrious.MvvmCross.Binding.Bindings
{
    class Imported
    {
    }
}
