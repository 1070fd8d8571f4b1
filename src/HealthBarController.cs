/*
 * Shows the player's health as a fill bar and "current/max" text. Awake looks up the child objects
 * named "Bar" and "Text". Start registers the event listeners, and OnDestroy removes them. A
 * vehicle selection sets only the text, to full health. A health update sets both the bar and the
 * text against max plus bonus.
 */
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HealthBarController : MonoBehaviour
{
    private Image _bar;
    private TextMeshProUGUI _txtHP;

    private StringBuilder _sb;

    private void Awake()
    {
        var bar = transform.Find("Bar");
        if (bar != null)
        {
            _bar = bar.GetComponent<Image>();
        }

        var text = transform.Find("Text");
        if (text != null)
        {
            _txtHP = text.GetComponent<TextMeshProUGUI>();
        }

        _sb = new StringBuilder();
    }

    private void Start()
    {
        EventManager.Instance.AddListener<EvntGameSelectVehicle>(OnEvent);
        EventManager.Instance.AddListener<EvntPlayerUpdateHealth>(OnEvent);
    }

    private void OnDestroy()
    {
        EventManager.Instance.RemoveListener<EvntGameSelectVehicle>(OnEvent);
        EventManager.Instance.RemoveListener<EvntPlayerUpdateHealth>(OnEvent);
    }

    private void UpdateText(int current, int max)
    {
        if (_sb == null)
        {
            return;
        }

        if (_txtHP == null)
        {
            return;
        }

        // Clears and reuses the builder created in Awake on every update.
        _sb.Length = 0;
        _sb.AppendFormat("{0}/{1}", current, max);
        _txtHP.SetText(_sb.ToString());
    }

    private void UpdateBar(int current, int max)
    {
        if (_bar == null)
        {
            return;
        }

        // Example: 30 of 120 gives a fill of 0.25, and Clamp01 keeps the fill within 0 to 1.
        _bar.fillAmount = Mathf.Clamp01((float) current / max);
    }

    private void OnEvent(EvntGameSelectVehicle e)
    {
        var controller = e.Vehicle.GetComponent<VehicleController>();
        if (controller == null)
        {
            return;
        }

        UpdateText(controller.MaxHealth, controller.MaxHealth);
    }

    private void OnEvent(EvntPlayerUpdateHealth e)
    {
        // Bonus raises the cap, so health 130 with max 100 and bonus 20 shows "120/120".
        var current = Mathf.Clamp(e.Health, 0, e.Max + e.Bonus);

        UpdateBar(current, e.Max + e.Bonus);
        UpdateText(current, e.Max + e.Bonus);
    }
}
