/*
 * Contract that TabWindow implements and forwards to its children: loading, binding, close checks
 * and grid positioning.
 */
using System;

namespace ControlLibrary
{
    public interface IWindow
    {
        bool MyLoad(ref string error);
        void MyBind();
        bool Closing();
        bool Binded { get; set; }
        void BeforeChange(bool gridChange, EventArgs w, ref bool  canContinue);
        void PositionGrid(GridModeEnum gridMode);
    }
}
