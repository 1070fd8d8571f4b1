/*
 * Moves the object instantly between fixed camera poses read once from its own named children.
 * Awake copies each child's world position and rotation. MoveToNodeImmediately jumps to one of
 * four of those poses on request. The tuning-shop pose is reached only through lobby events, and
 * the exit event returns the camera to the garage pose.
 */
using UnityEngine;

public class LobbyCameraController : MonoBehaviour
{
	private struct NodeInfo
	{
		public Vector3 Position;

		public Quaternion Rotation;

		public NodeInfo(Vector3 p, Quaternion r)
		{
			Position = p;
			Rotation = r;
		}
	}

	public enum NodeType
	{
		Garage,
		Studio,
		Delivery,
		VehicleShop
	}

	/// <summary>
	/// Cached in Awake, and every move checks it for null before writing.
	/// </summary>
	private Transform _transform;

	private NodeInfo _nodeGarage;

	private NodeInfo _nodeStudio;

	private NodeInfo _nodeDelivery;

	private NodeInfo _nodeVehicleShop;

	/// <summary>
	/// Not part of NodeType, so only the tuning-shop enter event can select it.
	/// </summary>
	private NodeInfo _nodeTuningShop;

	private void Awake()
	{
		// The poses must be copied here because the children move with this object, so reading
		// them after a move would give shifted values. A missing child leaves its node at the
		// struct's default value.
		_transform = transform;
		Transform trGarage = _transform.Find("Garage");
		if (trGarage != null)
		{
			_nodeGarage = new NodeInfo(trGarage.position, trGarage.rotation);
		}
		Transform trStudio = _transform.Find("Studio");
		if (trStudio != null)
		{
			_nodeStudio = new NodeInfo(trStudio.position, trStudio.rotation);
		}
		// The "Moving Mart" child supplies the Delivery node.
		Transform trMovingMart = _transform.Find("Moving Mart");
		if (trMovingMart != null)
		{
			_nodeDelivery = new NodeInfo(trMovingMart.position, trMovingMart.rotation);
		}
		Transform trVehicleShop = _transform.Find("Vehicle Shop");
		if (trVehicleShop != null)
		{
			_nodeVehicleShop = new NodeInfo(trVehicleShop.position, trVehicleShop.rotation);
		}
		Transform trTuningShop = _transform.Find("Tuning Shop");
		if (trTuningShop != null)
		{
			_nodeTuningShop = new NodeInfo(trTuningShop.position, trTuningShop.rotation);
		}
	}

	private void Start()
	{
		EventManager.Instance.AddListener<EvntLobbyTuningShopEnter>(OnEvent);
		EventManager.Instance.AddListener<EvntLobbyTuningShopExit>(OnEvent);
	}

	public void MoveToNodeImmediately(NodeType menu)
	{
		NodeInfo info;
		switch (menu)
		{
		case NodeType.Studio:
			info = _nodeStudio;
			break;
		case NodeType.Delivery:
			info = _nodeDelivery;
			break;
		case NodeType.Garage:
			info = _nodeGarage;
			break;
		case NodeType.VehicleShop:
			info = _nodeVehicleShop;
			break;
		// Any value outside the four listed members leaves the camera where it is.
		default:
			return;
		}
		if (_transform != null)
		{
			_transform.position = info.Position;
			_transform.rotation = info.Rotation;
		}
	}

	private void OnEvent(EvntLobbyTuningShopEnter e)
	{
		if (_transform != null)
		{
			_transform.position = _nodeTuningShop.Position;
			_transform.rotation = _nodeTuningShop.Rotation;
		}
	}

	private void OnEvent(EvntLobbyTuningShopExit e)
	{
		if (_transform != null)
		{
			_transform.position = _nodeGarage.Position;
			_transform.rotation = _nodeGarage.Rotation;
		}
	}
}
