/*
 * A modal dialogue with a fading background and either an OK panel or a Yes/No panel, both using
 * one question text. If ShowDialogue is called while the dialogue is open, the request is queued.
 * Otherwise it fills in the panel and wires button listeners that run the caller's action and then
 * CloseDialogueNormal. Closing shows the next queued request through ProcessNextDialogue, or hides
 * the background when the queue is empty. CloseDialogueForEscape closes the same way but also runs
 * the No or OK action of the dialogue that was showing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using System.Collections.Generic;

public class GUIModalDialogue : MonoBehaviour
{
	/// <summary>
	/// Holds one request so it can be replayed later from the queue.
	/// </summary>
	private struct DialogueInfo
	{
		public DialogueType Type;
		public string Message;
		public UnityAction YesAction;
		public UnityAction NoAction;
		public UnityAction OKAction;
	}
	private enum DialogueType
	{
		OK,
		YESNO,
	}


	private GameObject _background;

	private GameObject _dialogue;
	private GameObject _yesnoPanel;
	private GameObject _okPanel;

	private Image _imgBackground;
	private Button _btnYes;
	private Button _btnNo;
	private Button _btnOK;

	private TextMeshProUGUI _txtQuestion;

	/// <summary>
	/// First in, first out: requests are appended at the end and ProcessNextDialogue removes index
	/// 0.
	/// </summary>
	private List<DialogueInfo> _dialogueQueue;
	private DialogueInfo _currentDialogueInfo;


	private void Awake()
	{
		Transform trans = transform.Find("Background");
		if (trans != null)
		{
			_background = trans.gameObject;
			_imgBackground = _background.GetComponent<Image>();
		}

		InitializeDialogue();
	}

	public void ShowDialogue(string question, UnityAction yes_action, UnityAction no_action)
	{
		DialogueInfo new_info = new DialogueInfo();
		new_info.Type = DialogueType.YESNO;
		new_info.Message = question;
		new_info.YesAction = yes_action;
		new_info.NoAction = no_action;
		new_info.OKAction = null;

		// The dialogue object's activeSelf serves as the open flag, and IsOpenedDialogue uses the
		// same test.
		if (_dialogue != null && _dialogue.activeSelf)
		{
			if (_dialogueQueue != null)
			{
				_dialogueQueue.Add(new_info);
			}
			return;
		}

		_currentDialogueInfo = new_info;

		if (_background != null)
		{
			_background.SetActive(true);
		}
		if (_imgBackground != null)
		{
			// Alpha is set to 0 first, so every opening fades the background in over 0.1 s,
			// including openings chained from the queue.
			_imgBackground.canvasRenderer.SetAlpha(0);
			_imgBackground.CrossFadeAlpha(1.0f, 0.1f, false);
		}
		if (_dialogue != null)
		{
			_dialogue.SetActive(true);
		}
		if (_okPanel != null)
		{
			_okPanel.SetActive(false);
		}
		if (_yesnoPanel != null)
		{
			_yesnoPanel.SetActive(true);
		}

		if (_btnYes != null)
		{
			// Clearing the listeners keeps earlier dialogues' actions from firing again. The
			// caller's action runs before the close.
			_btnYes.onClick.RemoveAllListeners();
			_btnYes.onClick.AddListener(yes_action);
			_btnYes.onClick.AddListener(CloseDialogueNormal);
		}
		if (_btnNo != null)
		{
			_btnNo.onClick.RemoveAllListeners();
			_btnNo.onClick.AddListener(no_action);
			_btnNo.onClick.AddListener(CloseDialogueNormal);
		}
		if (_txtQuestion != null)
		{
			_txtQuestion.SetText(question);
		}
	}

	public void ShowDialogue(string question, UnityAction ok_action)
	{
		DialogueInfo new_info = new DialogueInfo();
		new_info.Type = DialogueType.OK;
		new_info.Message = question;
		new_info.YesAction = null;
		new_info.NoAction = null;
		new_info.OKAction = ok_action;

		if (_dialogue != null && _dialogue.activeSelf)
		{
			if (_dialogueQueue != null)
			{
				_dialogueQueue.Add(new_info);
			}
			return;
		}

		_currentDialogueInfo = new_info;

		if (_background != null)
		{
			_background.SetActive(true);
		}
		if (_imgBackground != null)
		{
			_imgBackground.canvasRenderer.SetAlpha(0);
			_imgBackground.CrossFadeAlpha(1.0f, 0.1f, false);
		}
		if (_dialogue != null)
		{
			_dialogue.SetActive(true);
		}
		if (_yesnoPanel != null)
		{
			_yesnoPanel.SetActive(false);
		}
		if (_okPanel != null)
		{
			_okPanel.SetActive(true);
		}

		if (_btnOK != null)
		{
			_btnOK.onClick.RemoveAllListeners();
			_btnOK.onClick.AddListener(ok_action);
			_btnOK.onClick.AddListener(CloseDialogueNormal);
		}
		if (_txtQuestion != null)
		{
			_txtQuestion.SetText(question);
		}
	}

	public void CloseDialogueForEscape()
	{
		// Captured before closing, because ProcessNextDialogue overwrites _currentDialogueInfo
		// with the next request.
		DialogueInfo closed_info = _currentDialogueInfo;

		if (_dialogue != null)
		{
			_dialogue.SetActive(false);
		}
		if (_dialogueQueue != null && _dialogueQueue.Count > 0)
		{
			ProcessNextDialogue();
		}
		else
		{
			if (_background != null)
			{
				_background.SetActive(false);
			}
		}

		// Escape counts as No for a Yes/No dialogue and as OK for an OK dialogue. The action runs
		// after any queued dialogue is already shown.
		switch (closed_info.Type)
		{
		case DialogueType.YESNO:
			if (closed_info.NoAction != null)
			{
				closed_info.NoAction();
			}
			break;
		case DialogueType.OK:
			if (closed_info.OKAction != null)
			{
				closed_info.OKAction();
			}
			break;
		}
	}

	public bool IsOpenedDialogue()
	{
		return (_dialogue != null && _dialogue.activeSelf);
	}

	private void InitializeDialogue()
	{
		_dialogueQueue = new List<DialogueInfo>();

		Transform trans = transform.Find("Dialogue");
		if (trans != null)
		{
			_dialogue = trans.gameObject;
		}

		trans = transform.Find("Dialogue/YesNo Panel");
		if (trans != null)
		{
			_yesnoPanel = trans.gameObject;
		}
		trans = transform.Find("Dialogue/YesNo Panel/YES");
		if (trans != null)
		{
			_btnYes = trans.GetComponent<Button>();
		}
		trans = transform.Find("Dialogue/YesNo Panel/NO");
		if (trans != null)
		{
			_btnNo = trans.GetComponent<Button>();
		}

		trans = transform.Find("Dialogue/OK Panel");
		if (trans != null)
		{
			_okPanel = trans.gameObject;
		}
		trans = transform.Find("Dialogue/OK Panel/OK");
		if (trans != null)
		{
			_btnOK = trans.GetComponent<Button>();
		}

		trans = transform.Find("Dialogue/Question");
		if (trans != null)
		{
			_txtQuestion = trans.GetComponent<TextMeshProUGUI>();
		}
	}

	private void CloseDialogueNormal()
	{
		// Deactivating the dialogue first makes the ShowDialogue call inside ProcessNextDialogue
		// see it as closed, so that call displays the request instead of queueing it again. The
		// button's own listeners have already run the caller's action.
		if (_dialogue != null)
		{
			_dialogue.SetActive(false);
		}
		if (_dialogueQueue != null && _dialogueQueue.Count > 0)
		{
			ProcessNextDialogue();
		}
		else
		{
			if (_background != null)
			{
				_background.SetActive(false);
			}
		}
	}

	private void ProcessNextDialogue()
	{
		if (_dialogueQueue == null || _dialogueQueue.Count <= 0) return;

		DialogueInfo info = _dialogueQueue[0];
		_dialogueQueue.RemoveAt(0);
		_currentDialogueInfo = info;

		if (info.Type == DialogueType.OK)
		{
			ShowDialogue(info.Message, info.OKAction);
		}
		else
		{
			ShowDialogue(info.Message, info.YesAction, info.NoAction);
		}
	}
}
