using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Common
{		
	public class General
	{
		#region variable declaration
		/// <summary>
		/// The flag is static, so one process-wide value shared by all callers.
		/// </summary>
		private static bool pimAdapterLoaded;

		public delegate bool EnsureRunningPIMHandler(bool showBaloon);
		public delegate void PIMShutDownHandler();
		public static event EnsureRunningPIMHandler EnsureRunningPIMEvent;
		public static event PIMShutDownHandler PIMShutDownEvent;
		
		#endregion
		#region method to interact with PIM
		/// <summary>
		/// Returns false at once when the configured client is Lotus Notes. Otherwise the event runs
		/// only when the adapter is not loaded, and it throws if no handler is subscribed.
		/// </summary>
		public static bool EnsureRunningPIM()
		{
			string defaultPIM = ServiceManager.ConfigService.GetValue("PIM", "DefaultPIM");
			if (defaultPIM == "Lotus Notes")
			{
				return false;
			}
			if (IsPIMAdapterLoaded)
			{
				return true;
			}
			return EnsureRunningPIMEvent(true);
		}
		/// <summary>
		/// The flag is cleared before the shutdown handler runs; with no subscriber, the call
		/// throws NullReferenceException.
		/// </summary>
		public static void ReleasePIMInstance()
		{
			//set the flag IsPIMAdapterLoaded to false             
			General.IsPIMAdapterLoaded = false;
			//call the event handler method to close the PIM		
			PIMShutDownEvent();
		}
		#endregion				
													
		#region Property

		public static bool IsPIMAdapterLoaded
		{
			get{return pimAdapterLoaded;}
			set{pimAdapterLoaded = value;}
		}
		#endregion Property
	}
}
