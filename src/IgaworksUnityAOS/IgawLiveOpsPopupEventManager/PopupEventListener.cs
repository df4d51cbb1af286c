/*
 * Bridges a Java popup listener into C# through AndroidJavaProxy: each Java callback is logged,
 * then passed on to the handler if one was given.
 */
using UnityEngine;

namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
	internal class PopupEventListener : AndroidJavaProxy
	{
		public const string JavaListenerClass = "com.igaworks.unity.plugin.IgawLiveOpsPopupUnityEventListener";

		private IPopupClickHandler handler;

		internal PopupEventListener(IPopupClickHandler handler) : base("com.igaworks.unity.plugin.IgawLiveOpsPopupUnityEventListener")
		{
			this.handler = handler;
		}

		/// <summary>
		/// Private, yet called from Java: AndroidJavaProxy matches calls by method name, so
		/// renaming this breaks the callback.
		/// </summary>
		private void onCancelPopupBtnClick()
		{
			Debug.Log("AJPLiveOpsPopupUnityEventListener : onCancelPopupBtnClick");
			if (this.handler != null)
			{
				this.handler.onCancelPopupBtnClick();
			}
		}

		private void onPopupClick()
		{
			Debug.Log("AJPLiveOpsPopupUnityEventListener : onPopupClick");
			if (this.handler != null)
			{
				this.handler.onPopupClick();
			}
		}
	}
}
