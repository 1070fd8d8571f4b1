using UnityEngine;

/// <summary>
/// The vehicle the player drives: its wheels, what they read, and the friction stiffness the wheels
/// take for normal driving and for drifting.
/// </summary>
public class PlayerVehicleController : VehicleController
{
	public AxleInfo FrontWheel;
	public AxleInfo RearWheel;

	// Forward (FFS) and sideways (SFS) friction stiffness of the wheels, normal and drifting.
	[SerializeField]
	private float _normalFFS = 1.0f;
	[SerializeField]
	private float _normalSFS = 1.0f;
	[SerializeField]
	private float _driftFFS = 1.0f;
	[SerializeField]
	private float _driftSFS = 0.5f;

	private Rigidbody _rigidbody;
	private bool _drifting = false;

	private void Awake()
	{
		_rigidbody = GetComponent<Rigidbody>();
		ApplyFriction();
	}

	#region Wheels

	/// <summary>
	/// km/h, from the Rigidbody's velocity in m/s.
	/// </summary>
	public float Speed
	{
		get { return _rigidbody.velocity.magnitude * 3.6f; }
	}

	/// <summary>
	/// The front wheels' steer angle in degrees; negative steers left.
	/// </summary>
	public float Steering
	{
		get { return FrontWheel.ColliderLeft.steerAngle; }
	}

	/// <summary>
	/// The motor torque on all four wheels.
	/// </summary>
	public float Torque
	{
		get
		{
			return FrontWheel.ColliderLeft.motorTorque + FrontWheel.ColliderRight.motorTorque +
				RearWheel.ColliderLeft.motorTorque + RearWheel.ColliderRight.motorTorque;
		}
	}

	public float BrakeFL
	{
		get { return FrontWheel.ColliderLeft.brakeTorque; }
	}

	public float BrakeRL
	{
		get { return RearWheel.ColliderLeft.brakeTorque; }
	}

	#endregion

	#region Friction

	/// <summary>
	/// Set by the driving code, which is not among these scripts; the wheels take the friction of
	/// the new state.
	/// </summary>
	public bool Drifting
	{
		get { return _drifting; }
		set
		{
			_drifting = value;
			ApplyFriction();
		}
	}

	public float NormalFFS
	{
		get { return _normalFFS; }
		set
		{
			_normalFFS = value;
			ApplyFriction();
		}
	}

	public float NormalSFS
	{
		get { return _normalSFS; }
		set
		{
			_normalSFS = value;
			ApplyFriction();
		}
	}

	public float DriftFFS
	{
		get { return _driftFFS; }
		set
		{
			_driftFFS = value;
			ApplyFriction();
		}
	}

	public float DriftSFS
	{
		get { return _driftSFS; }
		set
		{
			_driftSFS = value;
			ApplyFriction();
		}
	}

	/// <summary>
	/// Puts the current state's stiffness on the four wheel colliders.
	/// </summary>
	private void ApplyFriction()
	{
		float ffs = _drifting ? _driftFFS : _normalFFS;
		float sfs = _drifting ? _driftSFS : _normalSFS;

		SetStiffness(FrontWheel.ColliderLeft, ffs, sfs);
		SetStiffness(FrontWheel.ColliderRight, ffs, sfs);
		SetStiffness(RearWheel.ColliderLeft, ffs, sfs);
		SetStiffness(RearWheel.ColliderRight, ffs, sfs);
	}

	private static void SetStiffness(WheelCollider wheel, float ffs, float sfs)
	{
		// The friction curves are structs: change a copy and put it back.
		WheelFrictionCurve curve = wheel.forwardFriction;
		curve.stiffness = ffs;
		wheel.forwardFriction = curve;

		curve = wheel.sidewaysFriction;
		curve.stiffness = sfs;
		wheel.sidewaysFriction = curve;
	}

	#endregion
}
