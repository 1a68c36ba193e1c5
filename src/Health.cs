/*
 * Holds a health value that starts at the configured maximum and is moved down or up by a fixed
 * step or by a given amount. HealthChangeEvent is raised after every change, including a reset, so
 * listeners can redraw bars or check for death. Values are not clamped: one default decrease from
 * 1 with step 5 gives -4.
 */
using UnityEngine;

public class Health : MonoBehaviour
{
    [SerializeField]
    private float _currentPoint;
    [SerializeField]
    private float _healthPoint = 1;
    [SerializeField]
    private float _DecreaseHelathPoints = 5f;
    public event System.Action HealthChangeEvent;

    // Start is called before the first frame update
    void Start()
    {
        _currentPoint = _healthPoint;
    }

    public void DecreaseHealth()
    {
        _currentPoint = _currentPoint - _DecreaseHelathPoints;
        if (HealthChangeEvent!=null)
        {
            HealthChangeEvent();
        }

    }
    public void DecreaseHealth(float m_healthToDecrease)
    {
        _currentPoint = _currentPoint - m_healthToDecrease;
        if (HealthChangeEvent!=null)
        {
            HealthChangeEvent();
        }
    }
    public void increaseDefaulatHealth()
    {
        _currentPoint = _currentPoint + _DecreaseHelathPoints;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }
    public void increaseHealth(float m_healthToIncrease)
   {
       _currentPoint = _currentPoint + m_healthToIncrease;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }

    public float getHealth()
    {
        return _currentPoint;
    }
    public float getTotalHealth()
    {
        return _healthPoint;
    }
    public void ResetHealth()
    {
        _currentPoint = _healthPoint;
        if (HealthChangeEvent != null)
        {
            HealthChangeEvent();
        }
    }
}
