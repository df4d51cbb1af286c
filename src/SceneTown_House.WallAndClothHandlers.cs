/*
 * Each handler pairs an index with its owning scene and, when invoked, forwards that index to the
 * owner's wall or cloth selection.
 */
using UnityEngine;
using UI;

public partial class SceneTown_House : BaseUI {

    private sealed class WallButtonHandler {
        internal int WallIndex;

        internal SceneTown_House Owner;

        /// <summary>
        /// Owner must be assigned before this runs, since the call dereferences it.
        /// </summary>
        internal void SelectWallFinal() {
            this.Owner.SelectWall(WallIndex);
        }
    }

    private sealed class ClothButtonHandler {
        internal int ClothIndex;

        internal SceneTown_House Owner;

        internal void SelectClothFinal() {
            this.Owner.SelectCloth(ClothIndex);
        }
    }
}
