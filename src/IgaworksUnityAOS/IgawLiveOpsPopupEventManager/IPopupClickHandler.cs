/*
 * An internal interface with two parameterless callbacks, one for the popup and one for its cancel
 * button.
 */
namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
	internal interface IPopupClickHandler
	{
		void onPopupClick();
		void onCancelPopupBtnClick();
	}
}
