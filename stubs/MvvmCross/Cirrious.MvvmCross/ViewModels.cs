// Stand-in for MvvmCross's view models: the application, view models that show others and change the
// presentation through the view dispatcher the platform registers, bundles, commands and the loader that
// makes a view model for a request.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Input;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.ExtensionMethods;
using Cirrious.MvvmCross.Views;

namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// The app's classes that can be made: not abstract, not open generic, with a public constructor.
        /// </summary>
        protected IEnumerable<Type> CreatableTypes()
        {
            foreach (var type in GetType().Assembly.GetTypes())
                if (type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition && type.GetConstructors().Length > 0)
                    yield return type;
        }

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxAppStart<TViewModel> : MvxNavigatingObject, IMvxAppStart where TViewModel : IMvxViewModel
    {
        public void Start(object hint = null)
        {
            ShowViewModel<TViewModel>();
        }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; private set; }
    }

    public class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; private set; }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterBundle)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterBundle == null ? new Dictionary<string, string>() : parameterBundle.Data;
        }

        public Type ViewModelType { get; private set; }
        public IDictionary<string, string> ParameterValues { get; private set; }
    }

    public abstract class MvxNavigatingObject
    {
        protected bool ShowViewModel<TViewModel>(IMvxBundle parameterBundle = null) where TViewModel : IMvxViewModel
        {
            var request = new MvxViewModelRequest(typeof(TViewModel), parameterBundle);
            return WithDispatcher(d => d.ShowViewModel(request));
        }

        protected bool ChangePresentation(MvxPresentationHint hint)
        {
            return WithDispatcher(d => d.ChangePresentation(hint));
        }

        private static bool WithDispatcher(Func<IMvxViewDispatcher, bool> action)
        {
            IMvxViewDispatcher dispatcher;
            if (Mvx.TryResolve(out dispatcher))
                return action(dispatcher);
            MvxTrace.TaggedTrace(MvxTraceLevel.Error, "MvxNavigatingObject", "no view dispatcher");
            return false;
        }
    }

    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);
        void Start();
    }

    public class MvxViewModel : MvxNavigatingObject, IMvxViewModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void Init(IMvxBundle parameters)
        {
            InitFromBundle(parameters);
        }

        protected virtual void InitFromBundle(IMvxBundle parameters)
        {
        }

        public virtual void Start()
        {
        }

        protected bool Close(IMvxViewModel viewModel)
        {
            return ChangePresentation(new MvxClosePresentationHint(viewModel));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(this.GetPropertyNameFromExpression(property));
        }

        /// <summary>
        /// Raised on the main thread, as views read the new value there.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            MainThread.Run(() =>
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs(propertyName));
            });
        }
    }

    /// <summary>
    /// Makes the view model a request names, its constructor's parameters resolved, and hands it the
    /// request's parameters.
    /// </summary>
    public class MvxViewModelLoader
    {
        public IMvxViewModel LoadViewModel(MvxViewModelRequest request)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            viewModel.Init(new MvxBundle(request.ParameterValues));
            viewModel.Start();
            return viewModel;
        }
    }

    public interface IMvxCommand : ICommand
    {
        void Execute();
        bool CanExecute();
    }

    public class MvxCommand : IMvxCommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public MvxCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Never raised: what the command may do is asked each time.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute()
        {
            return _canExecute == null || _canExecute();
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public void Execute()
        {
            if (CanExecute())
                _execute();
        }

        public void Execute(object parameter)
        {
            Execute();
        }
    }
}

namespace Cirrious.MvvmCross.Views
{
    using Cirrious.MvvmCross.ViewModels;

    /// <summary>
    /// The platform's: shows the view of a requested view model and applies presentation hints, on the
    /// main thread whatever thread asks.
    /// </summary>
    public interface IMvxViewDispatcher : IMvxMainThreadDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }
}

namespace Cirrious.MvvmCross.ExtensionMethods
{
    public static class MvxPropertyNameExtensionMethods
    {
        public static string GetPropertyNameFromExpression<T>(this object target, Expression<Func<T>> expression)
        {
            var body = expression.Body as UnaryExpression;
            var member = (MemberExpression)(body != null ? body.Operand : expression.Body);
            return ((PropertyInfo)member.Member).Name;
        }
    }
}
