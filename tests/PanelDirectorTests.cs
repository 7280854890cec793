/*
 * Checks that PanelDirector.SwitchTo leaves exactly one panel on, whether it toggles GameObjects
 * directly or sends a bool to one UnityEvent per panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class PanelDirectorTests
{
    [Fact]
    public void SetActiveModeShowsOnlyTheChosenPanel()
    {
        var panels = new List<GameObject> { new GameObject(), new GameObject(), new GameObject() };
        var director = new PanelDirector { Panels = panels };

        director.SwitchTo(1);
        Assert.Equal(new[] { false, true, false }, panels.ConvertAll(panel => panel.activeSelf));

        // Index 3 is past the last of three panels, so none matches and all end hidden.
        director.SwitchTo(3);
        Assert.All(panels, panel => Assert.False(panel.activeSelf));
    }

    [Fact]
    public void FunctionModeSendsTrueOnlyToTheChosenIndex()
    {
        var received = new bool?[3];
        var director = new PanelDirector
        {
            DirectorType = PanelDirector.DirectorTypes.Function,
            ActivatePanel = new UnityEvent<bool>[3]
        };
        for (var i = 0; i < 3; i++)
        {
            // Copies the loop variable so each listener writes its own slot; received starts as
            // nulls, so a slot no listener wrote fails the comparison.
            var index = i;
            director.ActivatePanel[i] = new UnityEvent<bool>();
            director.ActivatePanel[i].AddListener(active => received[index] = active);
        }

        director.SwitchTo(2);
        Assert.Equal(new bool?[] { false, false, true }, received);
    }
}
