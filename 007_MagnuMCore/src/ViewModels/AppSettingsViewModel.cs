/*
 * Exposes the shared AppSettings to the view and raises a property change only when a value
 * differs. It changes the in-memory settings only; writing them to storage is left to
 * IUserData.Save.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;
using MagnuM.Core.Services;

namespace MagnuM.Core.ViewModels
{
    public class AppSettingsViewModel : BaseViewModel
    {
		private readonly IUserData m_userData;

        public AppSettingsViewModel(IUserData userData) : base()
		{   
			m_userData = userData;
		}

		public bool SavePasswords
		{
			set
			{
				if (m_userData.AppSettings.SavePasswords == value) {
					return;
				}
				m_userData.AppSettings.SavePasswords = value;
				this.RaisePropertyChanged("SavePasswords");
			}
			get 
			{
				return m_userData.AppSettings.SavePasswords;
			}
		}

		public bool AutoConnect
		{
			set
			{
				if (m_userData.AppSettings.AutoConnect == value) {
					return;
				}
				m_userData.AppSettings.AutoConnect = value;
				this.RaisePropertyChanged("AutoConnect");
			}
			get 
			{
				return m_userData.AppSettings.AutoConnect;
			}
		}

        public ECarExecuteCommand MutableMainBtn_1
        {
            set
            {
                // The stored value is nullable. While it is null the getter reports OpenTrunk, yet
                // setting OpenTrunk still differs from null here, so the value is stored and a
                // change is raised.
                if (m_userData.AppSettings.MutableMainBtn_1 == value)
                {
                    return;
                }
                m_userData.AppSettings.MutableMainBtn_1 = value;
                this.RaisePropertyChanged("MutableMainBtn_1");
            }
            get
            {
                return m_userData.AppSettings.MutableMainBtn_1.HasValue ? m_userData.AppSettings.MutableMainBtn_1.Value : ECarExecuteCommand.OpenTrunk;
            }
        }

		public ECarExecuteCommand MutableMainBtn_2
		{
			set
			{
				if (m_userData.AppSettings.MutableMainBtn_2 == value)
				{
					return;
				}
				m_userData.AppSettings.MutableMainBtn_2 = value;
				this.RaisePropertyChanged("MutableMainBtn_2");
			}
			get
			{
				// A null second button reads as AdditionalChannel_1_On, and the setter uses the
				// same null-versus-value comparison.
				return m_userData.AppSettings.MutableMainBtn_2.HasValue ? m_userData.AppSettings.MutableMainBtn_2.Value : ECarExecuteCommand.AdditionalChannel_1_On;
			}
		}
    }
}
