/*
 * Drives the first game-over screen. StartProcess shows the selection panel and starts a wait
 * whose gauge drains over five seconds; when the wait ends, Update asks GameManager to show the
 * result. Choosing revival first checks that a rewarded video ad is ready. If so, it hides the
 * selection, stops the wait, and runs a three-second countdown coroutine bracketed by revival
 * Start and End events. _selectionCountDown is the state shared by Update, StartProcess and
 * OnClickRevival.
 */
using I2.Loc;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class InGameFirstGameOver : MonoBehaviour
{
	private GameObject _selection;
	private GameObject _restartCounter;

	private Image _imgTimeProgress;
	private TextMeshProUGUI _txtRestartCounter;

	private bool _selectionCountDown = false;
	private float _timeElapsed = 0.0f;

	private readonly float _kWaitingDuration = 5.0f;
	private readonly float _kCountDownDuration = 3.0f;

	private void Awake()
	{
		Transform tr = transform.Find("Selection");
		if (tr != null)
		{
			_selection = tr.gameObject;
		}

		tr = transform.Find("Selection/Time Gauge/Progress");
		if (tr != null)
		{
			_imgTimeProgress = tr.GetComponent<Image>();
		}

		tr = transform.Find("Restart Counter");
		if (tr != null)
		{
			_restartCounter = tr.gameObject;
		}

		tr = transform.Find("Restart Counter/Count");
		if (tr != null)
		{
			_txtRestartCounter = tr.GetComponent<TextMeshProUGUI>();
		}
	}

	private void Update()
	{
		if (!_selectionCountDown)
		{
			return;
		}

		// Unscaled time keeps the wait running even when Time.timeScale is zero.
		_timeElapsed += Time.unscaledDeltaTime;
		// The gauge drains from 1 to 0: after 2 seconds, progress is 1 - 2/5 = 0.6.
		float progress = 1.0f - Mathf.Clamp01(_timeElapsed / _kWaitingDuration);
		if (_imgTimeProgress != null)
		{
			_imgTimeProgress.fillAmount = progress;
		}

		// The flag is cleared once the wait ends, so RequestShowResult is called only once.
		if (_timeElapsed > _kWaitingDuration)
		{
			_selectionCountDown = false;
			GameManager.Instance.RequestShowResult();
		}
	}

	public void StartProcess()
	{
		_selectionCountDown = true;
		_timeElapsed = 0.0f;

		if (_imgTimeProgress != null)
		{
			_imgTimeProgress.fillAmount = 1.0f;
		}

		if (_selection != null)
		{
			_selection.SetActive(true);
		}

		if (_restartCounter != null)
		{
			_restartCounter.SetActive(false);
		}
	}

	public void OnClickRevival()
	{
		if (!Advertisement.IsReady("rewardedVideo"))
		{
			// The localized text holds literal backslash-n sequences, which are turned into real
			// line breaks.
			string message = ScriptLocalization.Get("Common/system_ad_insufficient").Replace("\\n", "\n");
			UIManager.Instance.ShowModalPanel(message, () => { });
			return;
		}

		if (_selection != null)
		{
			_selection.SetActive(false);
		}

		// Clearing the flag stops Update from requesting the result screen while the revival
		// countdown runs.
		_selectionCountDown = false;
		StartCoroutine(CountDownProcess());
	}

	private IEnumerator CountDownProcess()
	{
		SendRevialEvent(EvntGameRevivalProcess.PhaseType.Start);

		if (_restartCounter != null)
		{
			_restartCounter.SetActive(true);
		}

		float timeElapsed = _kCountDownDuration;
		int currentSec = -1;
		while(timeElapsed > 0.0f)
		{
			timeElapsed -=  Time.unscaledDeltaTime;

			// Rounding up shows 3, 2, 1: at 2.4 seconds left it shows 3. The text is rewritten
			// only when the whole second changes.
			int sec = Mathf.CeilToInt(timeElapsed);
			if (_txtRestartCounter != null && currentSec != sec)
			{
				currentSec = sec;
				_txtRestartCounter.SetText(sec.ToString());
			}
			yield return null;
		}

		SendRevialEvent(EvntGameRevivalProcess.PhaseType.End);
	}

	private void SendRevialEvent(EvntGameRevivalProcess.PhaseType phase)
	{
		// If no event object is available, the phase is not sent.
		EvntGameRevivalProcess e = EventManager.Instance.GetEvent<EvntGameRevivalProcess>();
		if (e == null)
		{
			return;
		}

		e.Phase = phase;
		EventManager.Instance.QueueEvent(e);
	}


}
