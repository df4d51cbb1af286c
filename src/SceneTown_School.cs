/*
 * Town screen whose Init, button and text hooks all do nothing.
 */
using UnityEngine;

public class SceneTown_School : BaseUI
{
    public override void Init()
    {
    }

    public override void SetButton()
    {
    }

    public override void SetText()
    {
    }
}
