using System;
using MibeVel.Manager.Request.Enumeration;

namespace MibeVel.Manager.Request.Model
{
  /// <summary>
  /// Base type for queued requests; RequestType controls where SortQueue puts the request, and it
  /// stays None unless a subclass sets it.
  /// </summary>
  public abstract class AbstractRequest
  {
    #region Properties

    private bool _isRequestRedraw;

    private RequestEnum _requestType = RequestEnum.None;

    #endregion Properties

    #region Get/Set Value

    /// <summary>
    /// The arguments are ignored here; BuildRequest reads them.
    /// </summary>
    public AbstractRequest(params Object[] args)
    {
    }

    public AbstractRequest()
    {
    }

    public abstract void BuildRequest(params Object[] args);

    public abstract bool IsValidArgs(params Object[] args);

    public bool IsRequestRedraw
    {
      get
      {
        return _isRequestRedraw;
      }
      set
      {
        _isRequestRedraw = value;
      }
    }

    public RequestEnum RequestType
    {
      get
      {
        return _requestType;
      }
      set
      {
        _requestType = value;
      }
    }

    #endregion Get/Set Value
  }
}
