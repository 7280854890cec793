/*
 * Shows one panel of a set by index, either by toggling each GameObject in Panels or by calling
 * each ActivatePanel callback with true for the chosen position and false for the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class PanelDirector : MonoBehaviour
{
    public enum DirectorTypes
    {
        SetActive,
        Function
    }

    public DirectorTypes DirectorType = DirectorTypes.SetActive;
    public List<GameObject> Panels;
    public UnityEvent<bool>[] ActivatePanel;

    /// <summary>
    /// An index outside the range, such as -1, turns every panel off or passes false to every
    /// callback.
    /// </summary>
    public void SwitchTo(int panelIndex)
    {
        var i = 0;

        switch(DirectorType)
        {
            case DirectorTypes.SetActive:
                foreach(var panel in Panels)
                {
                    panel.SetActive(i == panelIndex);
                    i++;
                }
                break;
            case DirectorTypes.Function:
                foreach(var panelCallback in ActivatePanel)
                {
                    panelCallback.Invoke(i == panelIndex);
                    i++;
                }
                break;
        }

    }
}
