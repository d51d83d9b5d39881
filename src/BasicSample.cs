/*
 * Supplies a configurable help string to the sample base and writes a status string to UI after
 * base startup.
 */
using UnityEngine;
using UnityEngine.UI;


public class BasicSample : SampleBase
{
    public string helpText;
    public string statusText;

    protected override string GetHelpText()
    {
        return helpText;
    }

    override protected void Start()
    {
        base.Start();
        UI.StatusText = statusText;
    }
}
