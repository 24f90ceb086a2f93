/*
 * Holds one shared pair of states, the user's current action and the flow view's current action,
 * and reports through IsFree whether both are idle. The setters only store the value. The two
 * Reset methods set one state back to None and raise FlowRequestStateChange only when that makes
 * the whole state free and the caller has not passed invoke false.
 */
using System;
using BelveZa.Enumerations;

namespace BelveZa.Manager.Request
{
  public class FlowRequestStateHandling
  {
    public delegate void FlowRequestStateChangeDelegate();

    public event FlowRequestStateChangeDelegate FlowRequestStateChange;

    #region Properties

    private static FlowRequestStateHandling _instance = new FlowRequestStateHandling();

    public static FlowRequestStateHandling Instance
    {
      get { return _instance; }
    }


    private FVUserState _userAction;

    public FVUserState UserAction
    {
      get { return _userAction; }
      set {
        _userAction = value;
      }
    }

    private FVActionState _fvAction = FVActionState.None;

    public FVActionState FvAction
    {
      get { return _fvAction; }
      set {
        _fvAction = value;
      }
    }

    public bool IsFree
    {
      get
      {
        // ShowMiniMatrix counts as idle, so the user state None with the flow state ShowMiniMatrix
        // gives true, while any other non-None flow action gives false.
        return _userAction == FVUserState.None && (_fvAction == FVActionState.None || _fvAction == FVActionState.ShowMiniMatrix);
      }
    }

    #endregion Properties

    #region Reset Action

    public void ResetUserAction(bool invoke = true)
    {
      _userAction = FVUserState.None;
      // Resetting the user action while a flow action is still running raises nothing; the event
      // fires only on the reset that leaves both states idle.
      if (IsFree && invoke == true)
      {
        if (FlowRequestStateChange != null)
        {
          FlowRequestStateChange();
        }
      }
    }

    public void ResetFvAction(bool invoke = true)
    {
      _fvAction = FVActionState.None;
      if (IsFree && invoke == true)
      {
        if (FlowRequestStateChange != null)
        {
          FlowRequestStateChange();
        }
      }
    }

    #endregion Reset Action
  }
}
