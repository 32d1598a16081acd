// Stand-in for MvvmCross's Android views: activities that get their view model when they are created
// (from the request their intent carries, the child view model their tab was given, or the one their
// ViewModel property names), the presenter that starts the activity named XView for XViewModel and
// closes the top one, and the dispatcher that runs both on the UI thread whatever thread asks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Android.App;
using Android.Content;
using Android.OS;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.MvvmCross.Views;
using StandIn;

namespace Cirrious.MvvmCross.Views
{
    public interface IMvxView
    {
        IMvxViewModel ViewModel { get; }
    }
}

namespace Cirrious.MvvmCross.Droid.Views
{
    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
        void Close(IMvxViewModel viewModel);
    }

    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        /// <summary>
        /// The activity created or resumed last that is still alive (a tab group's child, then the
        /// group, when the group resumes).
        /// </summary>
        public virtual Activity Activity
        {
            get { return MvxViews.Top; }
        }

        public virtual void Show(MvxViewModelRequest request)
        {
            Show(CreateIntentForRequest(request));
        }

        protected virtual void Show(Intent intent)
        {
            var activity = Activity;
            if (activity == null)
            {
                MvxTrace.TaggedTrace(MvxTraceLevel.Warning, "MvxAndroidViewPresenter", "no activity to show from");
                return;
            }
            activity.StartActivity(intent);
        }

        protected virtual Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            var intent = new Intent(Application.Context, MvxViews.ViewFor(request.ViewModelType));
            intent.PutExtra(MvxViews.LaunchData, MvxViews.Serialize(request));
            return intent;
        }

        public virtual void ChangePresentation(MvxPresentationHint hint)
        {
            var close = hint as MvxClosePresentationHint;
            if (close != null)
                Close(close.ViewModelToClose);
            else
                MvxTrace.TaggedTrace(MvxTraceLevel.Warning, "MvxAndroidViewPresenter", "hint ignored: " + hint.GetType().Name);
        }

        /// <summary>Finishes the top activity when it shows that view model, and nothing else.</summary>
        public virtual void Close(IMvxViewModel viewModel)
        {
            var activity = Activity;
            var view = activity as IMvxView;
            if (view == null || view.ViewModel != viewModel)
            {
                MvxTrace.TaggedTrace(MvxTraceLevel.Warning, "MvxAndroidViewPresenter", "not closing: the top view does not show that view model");
                return;
            }
            activity.Finish();
        }
    }

    public class MvxAndroidViewDispatcher : IMvxViewDispatcher
    {
        private readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool RequestMainThreadAction(Action action)
        {
            if (Loop.IsUiThread)
                action();
            else
                Loop.Post(action);
            return true;
        }

        public bool ShowViewModel(MvxViewModelRequest request)
        {
            return RequestMainThreadAction(() => _presenter.Show(request));
        }

        public bool ChangePresentation(MvxPresentationHint hint)
        {
            return RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
        }
    }

    public abstract class MvxActivity : Activity, IMvxView
    {
        private IMvxViewModel _viewModel;

        public IMvxViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxViews.Created(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            MvxViews.Top = this;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            MvxViews.Destroyed(this);
        }
    }

    public abstract class MvxTabActivity : TabActivity, IMvxView
    {
        private IMvxViewModel _viewModel;

        public IMvxViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                OnViewModelSet();
            }
        }

        protected virtual void OnViewModelSet()
        {
        }

        /// <summary>An intent for the view of a view model this activity made: the view gets that instance.</summary>
        public Intent CreateIntentFor(IMvxViewModel subViewModel)
        {
            var intent = new Intent(this, MvxViews.ViewFor(subViewModel.GetType()));
            intent.PutExtra(MvxViews.SubViewModelKey, MvxViews.Keep(subViewModel));
            return intent;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxViews.Created(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            MvxViews.Top = this;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            MvxViews.Destroyed(this);
        }
    }

    /// <summary>Shows its layout while the setup runs, then starts the app's first view model.</summary>
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            Cirrious.CrossCore.Mvx.Resolve<IMvxAppStart>().Start();
        }
    }

    /// <summary>The app's views by their view models, the top activity, and view models handed to views.</summary>
    internal static class MvxViews
    {
        public const string LaunchData = "MvxLaunchData";
        public const string SubViewModelKey = "MvxSubViewModelKey";

        private static readonly Dictionary<int, IMvxViewModel> _children = new Dictionary<int, IMvxViewModel>();
        private static int _nextKey;

        public static Assembly Assembly;

        public static Activity Top;

        public static Type ViewFor(Type viewModelType)
        {
            var name = viewModelType.Name.EndsWith("Model", StringComparison.Ordinal) ? viewModelType.Name.Substring(0, viewModelType.Name.Length - 5) : viewModelType.Name;
            var view = Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract);
            if (view == null)
                throw new KeyNotFoundException("Could not find view for " + viewModelType.FullName);
            return view;
        }

        public static int Keep(IMvxViewModel viewModel)
        {
            lock (_children)
            {
                _children[_nextKey] = viewModel;
                return _nextKey++;
            }
        }

        public static string Serialize(MvxViewModelRequest request)
        {
            return JsonSerializer.Serialize(new Dictionary<string, object> { { "Type", request.ViewModelType.AssemblyQualifiedName }, { "Parameters", request.ParameterValues } });
        }

        /// <summary>The setup runs first; then the view gets its view model.</summary>
        public static void Created(Activity activity)
        {
            MvxAndroidSetup.EnsureInitialized(activity);
            Top = activity;
            var view = (IMvxView)activity;
            if (view.ViewModel != null)
                return;
            var viewModel = Load(activity);
            if (viewModel == null)
                return;
            var single = activity as MvxActivity;
            if (single != null)
                single.ViewModel = viewModel;
            else
                ((MvxTabActivity)activity).ViewModel = viewModel;
        }

        public static void Destroyed(Activity activity)
        {
            if (Top == activity)
                Top = null;
        }

        private static IMvxViewModel Load(Activity activity)
        {
            var intent = activity.Intent;
            var key = intent == null ? -1 : intent.GetIntExtra(SubViewModelKey, -1);
            IMvxViewModel child;
            lock (_children)
            {
                if (_children.TryGetValue(key, out child))
                {
                    _children.Remove(key);
                    return child;
                }
            }
            var data = intent == null ? null : intent.GetStringExtra(LaunchData);
            MvxViewModelRequest request;
            if (data != null)
            {
                var launch = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(data);
                request = new MvxViewModelRequest(Type.GetType(launch["Type"].GetString()),
                    new MvxBundle(launch["Parameters"].Deserialize<Dictionary<string, string>>()));
            }
            else
            {
                var type = ViewModelTypeOf(activity.GetType());
                if (type == null)
                    return null;
                request = new MvxViewModelRequest(type, null);
            }
            return new MvxViewModelLoader().LoadViewModel(request);
        }

        /// <summary>The type of the most derived ViewModel property, when it is a view model class.</summary>
        private static Type ViewModelTypeOf(Type viewType)
        {
            for (var type = viewType; type != null; type = type.BaseType)
            {
                var property = type.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (property != null)
                    return property.PropertyType.IsClass ? property.PropertyType : null;
            }
            return null;
        }
    }
}
