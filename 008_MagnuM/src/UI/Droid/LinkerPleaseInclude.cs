/*
 * Holds methods that construct or touch members of platform and MvvmCross types so this assembly
 * keeps static references to them. The members include click, text, checked-change and progress
 * events, Visibility, ContentDescription, Hint, property injection, SQLite plugin construction,
 * command members and collection-change arguments. This is the common way of keeping members that
 * a linker would otherwise strip when they are reached only through reflection-based binding. The
 * bodies only read and write values so that each reference exists.
 */
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using System.Windows.Input;
using System;
using Android.Text;
using System.Collections.Specialized;
using Cirrious.MvvmCross.Plugins.Sqlite.Droid;
using Cirrious.CrossCore.IoC;

namespace MagnuM.UI.Droid
{
	class LinkerPleaseInclude
	{
		/// <summary>
		/// Constructing and disposing a CarsViewModel keeps its constructor and Dispose referenced
		/// from this assembly.
		/// </summary>
		public void IncludeCore() {
			var carViewModel = new Core.ViewModels.CarsViewModel();
			carViewModel.Dispose();
		}

		public void IncludeSQLite(Plugin plugin)
		{
			var p = new Plugin();
			plugin = p;
		}


		public void Include(MvxPropertyInjector injector) {
		
			injector = new MvxPropertyInjector();
		}

		public void Include(Button button) {
			button.Click += (s, e) => button.Text = button.Text + "";
		}

		void IncludeClick(ImageView button)
		{
			button.Click += (s, e) => { };
			button.Click += (s, e) => button.ContentDescription = button.ContentDescription + "";
		}

		void IncludeVisibility(View widget)
		{
			widget.Visibility = widget.Visibility + 1;
		}


		void IncludeClick(View view)
		{
			view.Click += (s, e) => {
				view.ContentDescription = view.ContentDescription + "";
			};
		}

		void IncludeRelativeLayout(RelativeLayout relativeLayout)
		{
			relativeLayout.Click += (s, e) => { };
		}


		public void Include(INotifyCollectionChanged changed)
		{
			changed.CollectionChanged += (s, e) => {
				var text = string.Format("{0}{1}{2}{3}{4}", e.Action, e.NewItems, e.NewStartingIndex, e.OldItems, e.OldStartingIndex);
				System.Console.WriteLine(text);
			};
		}

		public void Include(ICommand command)
		{
			// Touches CanExecuteChanged, CanExecute and Execute so the command members used by
			// bindings stay referenced.
			command.CanExecuteChanged += (s, e) => { if (command.CanExecute(null)) command.Execute(null); };
		}

		public void Include(TextView text)
		{
			text.TextChanged += (object sender, Android.Text.TextChangedEventArgs args) => { text.Text = "" + text.Text; };
			text.Hint = "" + text.Hint;
		}
		public void Include(CompoundButton cb)
		{
			cb.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs args) => { cb.Checked = !cb.Checked; };
		}

		public void Include(SeekBar sb)
		{
			sb.ProgressChanged += (object sender, SeekBar.ProgressChangedEventArgs args) => { sb.Progress = sb.Progress + 1; };
		}
	}
}
