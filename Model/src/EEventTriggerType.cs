using static Common.Utahsystem;

namespace Model
{
    /// <summary>
    /// What triggers a room's event; each trigger keeps the value of its event type.
    /// </summary>
    public enum EEventTriggerType
    {
        TIMER = EEventType.Timer,
    }
}
