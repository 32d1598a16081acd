/*
 * Groups one instance each of the manipulation, map, history and settings view models under one
 * parent and reports which tab index to start on.
 */
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;


using MagnuM.Core.Services;

namespace MagnuM.Core.ViewModels
{
    public class ManipulationNavigationViewModel : BaseViewModel
    {
        /// <summary>
        /// The children are created here, and no other member reassigns them.
        /// </summary>
        public ManipulationNavigationViewModel()
        {
            Manipulation = new ManipulationViewModel();
            Map = new MapViewModel();
            Histoty = new HistoryViewModel();
            Settings = new SettingsViewModel();
        }

        public ManipulationViewModel Manipulation { get; private set; }

        public MapViewModel Map { get; private set; }

        public HistoryViewModel Histoty { get; private set; }

        public SettingsViewModel Settings { get; private set; }

        /// <summary>
        /// This is a constant zero.
        /// </summary>
        public int StartTabIndex { get { return 0; } }
    }
}
