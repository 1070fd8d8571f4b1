/*
 * Plays a particle system once after a delay. StartCalculation arms a timer, and Update adds frame
 * time until it passes DelayTime. StopCalculation disarms the timer and stops the particles.
 */
using UnityEngine;

public class LobbyModelEffect : MonoBehaviour
{
	public float DelayTime;

	private ParticleSystem _ps;

	private bool _calculation;

	private bool _activated;

	private float _timeElapsed;

	public bool Activated
	{
		get
		{
			return _activated;
		}
	}

	private void Awake()
	{
		_ps = GetComponent<ParticleSystem>();
		_calculation = false;
		_activated = false;
	}

	private void Update()
	{
		// Counting stops after activation, so Play runs once per StartCalculation call.
		if (_calculation && !_activated)
		{
			_timeElapsed += Time.deltaTime;
			if (_timeElapsed > DelayTime)
			{
				_timeElapsed = 0f;
				_activated = true;
				if (_ps != null)
				{
					_ps.Play(true);
				}
			}
		}
	}

	public void StartCalculation()
	{
		_timeElapsed = 0f;
		_calculation = true;
		_activated = false;
	}

	public void StopCalculation()
	{
		_timeElapsed = 0f;
		_calculation = false;
		_activated = false;
		if (_ps != null)
		{
			_ps.Stop(true);
		}
	}
}
