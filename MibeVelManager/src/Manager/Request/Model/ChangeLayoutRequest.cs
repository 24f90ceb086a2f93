using System;
using System.Linq;
using MibeVel.Enumerations;
using MibeVel.Manager.Request.Enumeration;

namespace MibeVel.Manager.Request.Model
{
  public class ChangeLayoutRequest : AbstractRequest
  {
    #region Properties

    private static int NUMBER_OF_PARAMS = 1;

    private SortTypes _sortOption;

    private RequestEnum _subRequestType = RequestEnum.None;

    #endregion Properties

    public SortTypes SortOption
    {
      get
      {
        return _sortOption;
      }
      set
      {
        _sortOption = value;
      }
    }

    public RequestEnum SubRequestType
    {
      get
      {
        return _subRequestType;
      }
      set
      {
        _subRequestType = value;
      }
    }

    #region ChangeLayoutRequest Creation

    public ChangeLayoutRequest()
    {
      RequestType = RequestEnum.ChangeLayout;
      IsRequestRedraw = true;
    }

    #endregion ChangeLayoutRequest Creation

    #region Abstract Methods

    /// <summary>
    /// With no argument this is a re-layout sorted by SName; one SortTypes argument makes it a sort
    /// request. Invalid arguments leave both fields at their defaults.
    /// </summary>
    public override void BuildRequest(params object[] args)
    {
      if (IsValidArgs(args))
      {
        if (args.Count() == 0)
        {
          _sortOption = SortTypes.SName;
          _subRequestType = RequestEnum.SubRelayout;
        }
        else
        {
          _sortOption = (SortTypes)args[0];

          _subRequestType = RequestEnum.SubSort;
        }
      }
    }

    public override bool IsValidArgs(params object[] args)
    {
      if (args.Count() == 0) return true;

      // Exactly one argument, and it must be a SortTypes value; any other count or type is
      // rejected.
      if (args.Count() == NUMBER_OF_PARAMS && args[0] is SortTypes)
      {
        return true;
      }
      return false;
    }

    #endregion Abstract Methods
  }
}
