/*
 * Window contract: load with a ref error, bind, close, and a pre-change canContinue hook.
 */
using System;

namespace Norlero
{
    public interface IWindow
    {
        bool MyLoad(ref string error);
        void MyBind();

        bool Closing();
        bool Binded { get; set; }
        void BeforeChange(bool gridChange, EventArgs w, ref bool canContinue);
    }
}
