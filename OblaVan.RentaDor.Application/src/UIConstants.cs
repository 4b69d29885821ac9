/*
 * Holds the names of the View menu items for custom layouts and for each pod, so code can find
 * those items by name. The class has only constants and is never instantiated.
 */
using System;

namespace OblaVan.RentaDor.Application{

	public class UIConstants{

		public const String MENU_VIEW_LAYOUTS_CUSTOM		= "mnuViewLayoutsCustom";
		public const String MENU_VIEW_PODS				= "mnuViewPods"; 
		public const String MENU_VIEW_PODS_ACTION		= "mnuViewPodsAction";
		public const String MENU_VIEW_PODS_AGENDA		= "mnuViewPodsAgenda";
		public const String MENU_VIEW_PODS_AUDIO		= "mnuViewPodsAudio";
		public const String MENU_VIEW_PODS_PRESENTER	= "mnuViewPodsPresenter";
		public const String MENU_VIEW_PODS_FILES		= "mnuViewPodsFiles";
		public const String MENU_VIEW_PODS_NOTES		= "mnuViewPodsNotes";
		public const String MENU_VIEW_PODS_PARTICIPANTS = "mnuViewPodsParticipants";
		public const String MENU_VIEW_PODS_RECURRING	= "mnuViewPodsRecurring";
		public const String MENU_VIEW_PODS_SUMMARY		= "mnuViewPodsSummary";

		#region Constructor
		/// <summary>
		/// The private constructor keeps the class from being instantiated.
		/// </summary>
		private UIConstants(){
		}
		#endregion Constructor

	}
}
