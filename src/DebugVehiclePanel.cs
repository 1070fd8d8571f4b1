/*
 * A debug overlay for the player vehicle that looks up sliders and labels under fixed child paths.
 * It waits for the game-start sequence to report completion, then binds to the vehicle controller
 * held by the game manager. After binding, the four friction sliders and their labels are seeded
 * from the controller, and the OnChanged handlers write slider changes back into it. Every frame
 * the panel also prints wheel friction, speed, steering, torque, brake force and drift state.
 * Until the binding happens, Update and the slider handlers do nothing.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DebugVehiclePanel : MonoBehaviour
{
    private void Awake()
    {
        {
            // A child found at this path replaces the slider set in the inspector; if the path is
            // missing, the serialized reference is kept.
            var tr = transform.Find("Normal/FFS/Slider");
            if(tr != null)
            {
                _sliderNormalFFS = tr.GetComponent<Slider>();
            }

            var tr_value = transform.Find("Normal/FFS/Value");
            if (tr_value != null)
            {
                _txtNormalFFS = tr_value.GetComponent<TextMeshProUGUI>();
            }
        }
        
        {
            var tr = transform.Find("Normal/SFS/Slider");
            if (tr != null)
            {
                _sliderNormalSFS = tr.GetComponent<Slider>();
            }

            var tr_value = transform.Find("Normal/SFS/Value");
            if (tr_value != null)
            {
                _txtNormalSFS = tr_value.GetComponent<TextMeshProUGUI>();
            }
        }

        InitializeDriftPanel();
        InitializeInfoPanel();

        // The vehicle controller is obtained only through this event, so the panel shows nothing
        // until the event arrives with the Done phase.
        EventManager.Instance.AddListener<EvntGameStartProcess>(OnEvent);
    }

    private void Start()
    {
      
    }

    private void Update()
    {
        if(_pvc == null)
        {
            return;
        }

        // One shared builder is reused for every label; each block clears it with Length = 0
        // before formatting, so the blocks must run one after another and SetText must take the
        // string before the next reuse.
        var sb = ResourceManager.Instance.StringBuilder;
        if(sb == null)
        {
            return;
        }

        if(_txtFrictionInfo != null)
        {
            AxleInfo frontWheel = _pvc.FrontWheel;
            AxleInfo rearWheel = _pvc.RearWheel;
            // Both axles are required; the text lists forward and sideways stiffness for the left
            // and right collider of each axle, to one decimal.
            if(frontWheel != null && rearWheel != null)
            {
                sb.Length = 0;
                sb.AppendFormat("FL - FSF ({0:F1}), SFS ({1:F1})\nFR - FSF ({2:F1}), SFS ({3:F1})\n" +
                    "RL - FSF ({4:F1}), SFS ({5:F1})\nRR - FSF ({6:F1}), SFS ({7:F1})\n", 
                    frontWheel.ColliderLeft.forwardFriction.stiffness, 
                    frontWheel.ColliderLeft.sidewaysFriction.stiffness,
                    frontWheel.ColliderRight.forwardFriction.stiffness,
                    frontWheel.ColliderRight.sidewaysFriction.stiffness,
                    rearWheel.ColliderLeft.forwardFriction.stiffness,
                    rearWheel.ColliderLeft.sidewaysFriction.stiffness,
                    rearWheel.ColliderRight.forwardFriction.stiffness,
                    rearWheel.ColliderRight.sidewaysFriction.stiffness);

                _txtFrictionInfo.SetText(sb.ToString());
            }
        }     

        // 속도
        if(_txtSpeedInfo != null)
        {
            sb.Length = 0;
            // Speed is rounded and zero-padded to three digits, e.g. 7.4 shows as 007 and 123.6 as
            // 124.
            sb.AppendFormat("<size=+20>{0:000}</size> km/h", _pvc.Speed);
            _txtSpeedInfo.SetText(sb.ToString());
        }

        // 조향
        if(_txtSteerInfo != null)
        {
            // Negative steering reads as L, and zero or positive as R; the magnitude follows with
            // one decimal, e.g. -0.42 shows as "L 0.4".
            string steer = _pvc.Steering < 0.0f ? "L" : "R";
            sb.Length = 0;
            sb.AppendFormat("{0} {1:F1}", steer, Mathf.Abs(_pvc.Steering));
            _txtSteerInfo.SetText(sb.ToString());
        }

        // 토크
        if(_txtTorqueInfo != null)
        {
            sb.Length = 0;
            sb.AppendFormat("<size=+15>{0:F1}</size> N", _pvc.Torque);
            _txtTorqueInfo.SetText(sb.ToString());
        }

        // 브레이크(앞)
        if(_txtBrakeFrontInfo != null)
        {
            sb.Length = 0;
            // Each axle is shown by its left wheel's brake value.
            sb.AppendFormat("BRAKE-FRONT\n<size=+15>{0:F1}</size> N", _pvc.BrakeFL);
            _txtBrakeFrontInfo.SetText(sb.ToString());
        }

        // 브레이크(뒤)
        if (_txtBrakeRearInfo != null)
        {
            sb.Length = 0;
            sb.AppendFormat("BRAKE-REAR\n<size=+15>{0:F1}</size> N", _pvc.BrakeRL);
            _txtBrakeRearInfo.SetText(sb.ToString());
        }
        
        // 드리프트 정보
        if (_driftInfo != null)
        {
            // The drift object is toggled as a whole, so it is visible exactly while the
            // controller reports drifting.
            _driftInfo.SetActive(_pvc.Drifting);
        }
    }

    /// <summary>
    /// Slider callback that writes the value to the controller and refreshes only the label;
    /// passing false leaves the slider alone, since the value came from it.
    /// </summary>
    public void OnChangedNormalFFS(float value)
    {
        if(_pvc != null)
        {
            _pvc.NormalFFS = value;
            UpdateNormalFFS(value, false);
        }
    }

    public void OnChangedNormalSFS(float value)
    {
        if(_pvc != null)
        {
            _pvc.NormalSFS = value;
            UpdateNormalSFS(value, false);
        }
    }

    /// <summary>
    /// The drift handlers follow the same pattern, writing into DriftFFS and DriftSFS.
    /// </summary>
    public void OnChangedDriftFFS(float value)
    {
        if(_pvc != null)
        {
            _pvc.DriftFFS = value;
            UpdateDriftMinFFS(value, false);
        }
    }

    public void OnChangedDriftSFS(float value)
    {
        if (_pvc != null)
        {
            _pvc.DriftSFS = value;
            UpdateDriftMinSFS(value, false);
        }
    }

    /// <summary>
    /// Shared by seeding and the callbacks: with change_slider true the slider is moved to a value
    /// taken from the controller, and the label is always rewritten with one decimal. In Unity,
    /// setting Slider.value raises onValueChanged, so seeding can reach the OnChanged handlers if
    /// they are wired to the sliders.
    /// </summary>
    private void UpdateNormalFFS(float value, bool change_slider = true)
    {
        if (change_slider)
        {
            if (_sliderNormalFFS != null)
            {
                _sliderNormalFFS.value = value;
            }
        }
                
        if (_txtNormalFFS != null)
        {
            _txtNormalFFS.SetText(value.ToString("F1"));
        }
    }

    private void UpdateNormalSFS(float value, bool change_slider = true)
    {
        if (change_slider)
        {
            if (_sliderNormalSFS != null)
            {
                _sliderNormalSFS.value = value;
            }
        }

        if (_txtNormalSFS != null)
        {
            _txtNormalSFS.SetText(value.ToString("F1"));
        }
    }

    private void UpdateDriftMinFFS(float value, bool change_slider = true)
    {
        if (change_slider)
        {
            if (_sliderDriftFFS != null)
            {
                _sliderDriftFFS.value = value;
            }
        }

        if (_txtDriftFFS != null)
        {
            _txtDriftFFS.SetText(value.ToString("F1"));
        }
    }

    private void UpdateDriftMinSFS(float value, bool change_slider = true)
    {
        if (change_slider)
        {
            if (_sliderDriftSFS != null)
            {
                _sliderDriftSFS.value = value;
            }
        }

        if (_txtDriftSFS != null)
        {
            _txtDriftSFS.SetText(value.ToString("F1"));
        }
    }

    /// <summary>
    /// Drift sliders and labels come from the Drift subtree; as with the normal sliders, a found
    /// path replaces the inspector reference.
    /// </summary>
    private void InitializeDriftPanel()
    {
        {
            var tr = transform.Find("Drift/FFS/Slider");
            if (tr != null)
            {
                _sliderDriftFFS = tr.GetComponent<Slider>();
            }
        }
    
        {
            var tr = transform.Find("Drift/SFS/Slider");
            if (tr != null)
            {
                _sliderDriftSFS = tr.GetComponent<Slider>();
            }
        }

        {
            var tr = transform.Find("Drift/FFS/Value");
            if (tr != null)
            {
                _txtDriftFFS = tr.GetComponent<TextMeshProUGUI>();
            }
        }

        {
            var tr = transform.Find("Drift/SFS/Value");
            if (tr != null)
            {
                _txtDriftSFS = tr.GetComponent<TextMeshProUGUI>();
            }
        }
    }

    /// <summary>
    /// Each info label is looked up once; a missing path leaves its field null, and Update then
    /// skips that readout.
    /// </summary>
    private void InitializeInfoPanel()
    {
        {
            var tr = transform.Find("Information/Friction/Value");
            if(tr != null)
            {
                _txtFrictionInfo = tr.GetComponent<TextMeshProUGUI>();
            }
        }
     
        {
            var tr = transform.Find("Information/Speed");
            if(tr != null)
            {
                _txtSpeedInfo = tr.GetComponent<TextMeshProUGUI>();
            }
        }

        {
            var tr = transform.Find("Information/Steer");
            if(tr != null)
            {
                _txtSteerInfo = tr.GetComponent<TextMeshProUGUI>();
            }
        }

        {
            var tr = transform.Find("Information/Torque");
            if(tr != null)
            {
                _txtTorqueInfo = tr.GetComponent<TextMeshProUGUI>();
            }
        }

        {
            var tr = transform.Find("Information/Drift");
            if(tr != null)
            {
                // The drift indicator is stored as a GameObject so it can be shown and hidden as a
                // whole.
                _driftInfo = tr.gameObject;
            }
        }

        {
            // The "Brake L" label carries the front brake readout and "Brake R" the rear one.
            var tr = transform.Find("Information/Brake L");
            if(tr != null)
            {
                _txtBrakeFrontInfo = tr.GetComponent<TextMeshProUGUI>();
            }
        }

        {
            var tr = transform.Find("Information/Brake R");
            if (tr != null)
            {
                _txtBrakeRearInfo = tr.GetComponent<TextMeshProUGUI>();
            }
        }
    }

    private void OnEvent(EvntGameStartProcess e)
    {
        // Only the Done phase binds the controller; other phases are ignored. Because _pvc is
        // reassigned on each Done event, a repeated start rebinds to whatever controller the game
        // manager holds at that moment.
        if(e.Phase == EvntGameStartProcess.PhaseType.Done)
        {
            _pvc = GameManager.Instance.VehicleController;
            if(_pvc != null)
            {
                // Seeding with change_slider true moves all four sliders to the controller's
                // current values.
                UpdateNormalFFS(_pvc.NormalFFS);
                UpdateNormalSFS(_pvc.NormalSFS);
                UpdateDriftMinFFS(_pvc.DriftFFS);
                UpdateDriftMinSFS(_pvc.DriftSFS);
            }
        }
    }

    /// <summary>
    /// Inspector references that Awake replaces whenever the matching child path exists.
    /// </summary>
    [SerializeField]
    private GameObject _driftInfo;

    [SerializeField]
    private Slider _sliderNormalFFS;
    [SerializeField]
    private Slider _sliderNormalSFS;
    
    [SerializeField]
    private Slider _sliderDriftFFS;
    [SerializeField]
    private Slider _sliderDriftSFS;

    // 일반 주행
    private TextMeshProUGUI _txtNormalFFS;
    private TextMeshProUGUI _txtNormalSFS;
   
    // 비틀림 주행
    private TextMeshProUGUI _txtDriftFFS;
    private TextMeshProUGUI _txtDriftSFS;

    // 기타 정보
    private TextMeshProUGUI _txtFrictionInfo;
    private TextMeshProUGUI _txtSpeedInfo;
    private TextMeshProUGUI _txtSteerInfo;
    private TextMeshProUGUI _txtTorqueInfo;
    private TextMeshProUGUI _txtBrakeFrontInfo;
    private TextMeshProUGUI _txtBrakeRearInfo;
    
    /// <summary>
    /// Null until the Done event; every readout in Update and every slider handler checks it first.
    /// </summary>
    private PlayerVehicleController _pvc;
}
