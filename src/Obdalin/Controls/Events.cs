/*
 * Argument and delegate types that the controls use to call form code. LoadBlock passes the move
 * method, BeforeDataDelete lets a handler veto by setting CancelDelete, CheckOut reports validity
 * back through ValidDataOK, and FunMenus passes the chosen menu key. The remaining argument types
 * carry nothing and only mark the moment.
 */
using System;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public class LoadBlockEventArgs : EventArgs
    {
        public TagDBMoveMethod LoadMethod;
    }

    public class BeforeDataDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// DataDelete reads this after its handlers; true skips the removal and AfterDataDelete.
        /// </summary>
        public bool CancelDelete;
    }

    public class CheckOutEventArgs : EventArgs
    {
        /// <summary>
        /// Starts true, so a value is accepted unless some handler sets it false.
        /// </summary>
        public bool ValidDataOK = true;
    }

    public class FunMenusEventArgs : EventArgs
    {
        public string MenuKey;
    }

    public class BeforeActionEventArgs : EventArgs { }

    public class AfterDataDeleteEventArgs : EventArgs { }

    public class CancelEditEventArgs : EventArgs { }

    public class SaveRowEventArgs : EventArgs { }

    public class WinBeforeSelectEventArgs : EventArgs { }

    public delegate void LoadBlockEventHandler(object sender, LoadBlockEventArgs e);
    public delegate void BeforeDataDeleteEventHandler(object sender, BeforeDataDeleteEventArgs e);
    public delegate void AfterDataDeleteEventHandler(object sender, AfterDataDeleteEventArgs e);
    public delegate void BeforeActionEventHandler(object sender, BeforeActionEventArgs e);
    public delegate void CancelEditEventHandler(object sender, CancelEditEventArgs e);
    public delegate void SaveRowEventHandler(object sender, SaveRowEventArgs e);
    public delegate void CheckOutEventHandler(object sender, CheckOutEventArgs e);
    public delegate void WinBeforeSelectEventHandler(object sender, WinBeforeSelectEventArgs e);
    public delegate void dgWinBeforeSelectEventHandler(object sender, WinBeforeSelectEventArgs e);
    public delegate void FunMenusEventHandler(object sender, FunMenusEventArgs e);
}
