/*
 * Runs a ten-second big cash-per-second boost as a hand-built coroutine. The first MoveNext either
 * shows an in-use popup and stops, or turns the boost on, spends goldmana and yields a ten-second
 * wait. The second MoveNext turns the buff off, restores music and ends the background effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class SceneMain_Item : BaseUI
{
	private sealed partial class BoostBigCoroutine : IEnumerator, IDisposable, IEnumerator<object>
	{
		internal SceneMain_Item Owner;
		internal object Current;
		internal bool Disposed;
		internal int State;

		object IEnumerator<object>.Current
		{
			get
			{
				return Current;
			}
		}

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		public bool MoveNext()
		{
			int state = State;
			// Marks the enumerator finished while a step runs, so only a step that yields leaves a
			// resumable State.
			State = -1;
			switch (state)
			{
				case 0:
					// Any running boost blocks this one; the popup image and message depend on
					// whether that boost is the big one.
					if (UIManager.Instance.sceneMain.onBoostCashPerSeconds)
					{
						if (UIManager.Instance.sceneMain.onBigBoostCashPerSeconds)
						{
							UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.goldmanaSprite, MainMessages.GoldBigBoosterInUseMessages[Localization.CurrentLanguageIndex]);
						}
						else
						{
							UIManager.Instance.popup.ShowDefaultPopup(UIManager.Instance.sceneMain.manaSprite, MainMessages.GoldBoosterInUseMessages[Localization.CurrentLanguageIndex]);
						}
						State = -1;
						return false;
					}
					UIManager.Instance.sceneMain.onBigBoostCashPerSeconds = true;
					UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("bg").GetComponent<SceneMain_Background>().StartBigBoostCashPerSecond();
					DataMgr.Instance.SubtractGoldmana(BigBoosterCatalog.BigBoosterFlags[1]);
					Owner.ActiveBoostBuff(BoostType.boostCashPerSeconds, true);
					SoundMgr.Instance.PlayBg(ScreenId.goldmanaItem);
					Current = new WaitForSeconds(10f);
					// After Dispose, State stays -1, so the next MoveNext returns false and the
					// cleanup in case 1 never runs.
					if (!Disposed)
					{
						State = 1;
					}
					return true;
				case 1:
					Owner.ActiveBoostBuff(BoostType.boostCashPerSeconds, false);
					UIManager.Instance.sceneMain.onBigBoostCashPerSeconds = false;
					// Music is restored only when no item is active, choosing fever music over
					// main music.
					if (!UIManager.Instance.sceneMain.onItem)
					{
						if (UIManager.Instance.sceneMain.fever.isFever)
						{
							SoundMgr.Instance.PlayBg(ScreenId.fever);
						}
						else
						{
							SoundMgr.Instance.PlayBg(ScreenId.main);
						}
					}
					UIManager.Instance.sceneMain.transform.Find("gameScreenParent").Find("bg").GetComponent<SceneMain_Background>().EndBigBoostCashPerSecond();
					State = -1;
					return false;
				default:
					return false;
			}
		}

		public void Dispose()
		{
			Disposed = true;
			State = -1;
		}

		public void Reset()
		{
			// The enumerator cannot restart; rerunning the boost needs a new instance.
			throw new NotSupportedException();
		}
	}
}
