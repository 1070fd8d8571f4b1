/*
 * Steps through intro pages, one child of Scenes per page, each named by its page number.
 * IntroProcess is a coroutine that a caller must start. For each page it hides the previous page,
 * shows the new one, waits one second, then shows the next button. It then waits until OnClickNext
 * sets _next before advancing. The loop ends after _maxPage or at the first page number that has
 * no scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUIIntro : MonoBehaviour
{
	private GameObject _nextButton;
	private int _page;
	private int _maxPage;

	private bool _next;
	private GameObject _currentScene;
	private Dictionary<int, GameObject> _introScenes;

	private void Awake()
	{
		_next = false;
		_currentScene = null;

		Transform trans = transform.Find("Button");
		if (trans != null)
		{
			_nextButton = trans.gameObject;
		}

		InitializeIntroScenes();
	}

	private void InitializeIntroScenes()
	{
		_introScenes = new Dictionary<int, GameObject>();

		Transform scenes = transform.Find("Scenes");
		if (scenes == null) return;

		for (int i = 0; i < scenes.childCount; ++i)
		{
			Transform child = scenes.GetChild(i);
			if (child == null)
				continue;

			int page = 0;
			// Children whose names are not integers are skipped, and a duplicate number makes Add
			// throw.
			if (!int.TryParse(child.name, out page))
				continue;

			_introScenes.Add(page, child.gameObject);
		}

		_page = 1;
		// Counted over all children, including any that were skipped above.
		_maxPage = scenes.childCount;
	}

	public void OnClickNext()
	{
		_next = true;
		if (_nextButton != null)
		{
			_nextButton.SetActive(false);
		}
	}

	public IEnumerator IntroProcess()
	{
		if (_introScenes == null) yield break;
		if (_nextButton == null) yield break;

		while (_page <= _maxPage)
		{
			GameObject scene = null;
			if (!_introScenes.TryGetValue(_page, out scene))
				break;

			if (_currentScene != null)
			{
				_currentScene.SetActive(false);
			}

			if (scene != null)
			{
				_currentScene = scene;
				_currentScene.SetActive(true);
			}

			yield return new WaitForSeconds(1.0f);

			if (_nextButton != null)
			{
				_nextButton.SetActive(true);
			}

			yield return StartCoroutine(WaitUntilNextTouched());

			_page += 1;
			// Cleared after advancing so that the next page waits for a fresh click.
			_next = false;
		}
	}

	private IEnumerator WaitUntilNextTouched()
	{
		while (!_next)
		{
			yield return null;
		}
	}
}
