/*
 * Holds one model change as an action plus up to three identifiers, all fixed once it is built.
 */
using System;

namespace BriteNia
{
  public class ModelChangedPayload
  {
    public ModelChangedPayload(EChangeAction action, uint roomID, uint subroomID, uint configID)
    {
      Action = action;
      RoomID = roomID;
      SubroomID = subroomID;
      ConfigID = configID;
    }

    /// <summary>
    /// Omitted identifiers are set to 0, so (Rename, 5, 2) gives ConfigID 0.
    /// </summary>
    public ModelChangedPayload(EChangeAction action, uint roomID, uint subroomID)
    {
      Action = action;
      RoomID = roomID;
      SubroomID = subroomID;
      ConfigID = 0;
    }

    /// <summary>
    /// For example, (Reset, 7) gives SubroomID 0 and ConfigID 0.
    /// </summary>
    public ModelChangedPayload(EChangeAction action, uint roomID)
    {
      Action = action;
      RoomID = roomID;
      SubroomID = 0;
      ConfigID = 0;
    }

    /// <summary>
    /// Private setters mean code outside the class cannot change these values.
    /// </summary>
    public EChangeAction Action { get; private set; }
    public uint RoomID { get; private set; }
    public uint SubroomID { get; private set; }
    public uint ConfigID { get; private set; }
  }
}
