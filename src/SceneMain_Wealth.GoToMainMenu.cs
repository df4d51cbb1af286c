/*
 * Menu navigation helpers: GoToMainMenu and MenuButtonHandler change this scene's menu by business
 * category, while GoMainScene changes the menu of UIManager.Instance.sceneMain by unlock category.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public partial class SceneMain_Wealth : BaseUI {

    private void GoToMainMenu() {

        ChangeMenu(BusinessCategory.main);
    }

    /// <summary>
    /// Made by the first SetButton and reused by later ones.
    /// </summary>
    private static UnityAction goMainAction;

    private static void GoMainScene() {

        UIManager.Instance.sceneMain.ChangeMenu(UnlockCategory.main);
    }

    private sealed partial class MenuButtonHandler
    {
        internal int MenuId;
        internal SceneMain_Wealth Owner;

        internal void InvokeNavigateMenu()
        {
            // MenuId is cast to BusinessCategory with no range check.
            Owner.ChangeMenu((BusinessCategory)MenuId);
        }
    }
}
