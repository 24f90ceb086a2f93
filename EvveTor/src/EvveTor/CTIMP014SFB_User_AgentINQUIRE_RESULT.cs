/*
 * Holds one inquire result as 36 string values plus a numeric ID and a label, all kept in a single
 * private struct and exposed through properties that raise PropertyChanged. Every setter runs a
 * matching validator and, only when it passes, stores the value and raises the event; a rejected
 * value is dropped with no exception and the old value stays. Static getters give each value a
 * parameter number, a maximum size and a property ID. GetEPAPayloadLength adds up those sizes, and
 * the other EPA methods build a config prefix from the ID and a payload from the string values.
 * Construction first fills the struct with empty strings and then runs SetDefaultValues through
 * the setters; the copy constructor afterwards overwrites everything with SetValues. Equals
 * compares every stored field, while GetHashCode uses only the ID.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Collections.Generic;

namespace EvveTor
{
/// <summary>
/// Only the PropertyChanged event and OnPropertyChanged belong to the INotifyPropertyChanged
/// contract; the validation, copying, equality and EPA members work the same whether or not
/// anything is bound to an instance.
/// </summary>
public class CTIMP014SFB_User_AgentINQUIRE_RESULT : INotifyPropertyChanged
{
/// <summary>
/// Sequential layout with Pack=1 fixes the field order and removes padding for any marshaling of
/// this struct, and CharSet.Auto leaves the string encoding for that marshaling to the platform.
/// Inside this class the struct serves as the value container behind the properties.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
private struct STIMP014SFB_User_AgentINQUIRE_RESULT
{
/// <summary>
/// Field order runs in the same sequence as the ParameterNumber values 1 to 36, which is also the
/// order GetEPACommandPayload appends the strings in.
/// </summary>
public string INQUIRE_RESULT_CONTACT_SEARCH;
public string INQUIRE_RESULT_GROUPS;
public string INQUIRE_RESULT_GROUP_MEMBERS;
public string INQUIRE_RESULT_PRESENCE_STATUS;
public string INQUIRE_RESULT_IM_LOG;
public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
public string INQUIRE_RESULT_CALL_LOG;
public string INQUIRE_RESULT_CALL_LOG_RECORD;
public string INQUIRE_RESULT_ACTIVE_RINGTONE;
public string INQUIRE_RESULT_AUTO_ANSWER_MODE;
public string INQUIRE_RESULT_CONTACT_PHOTO;
public string INQUIRE_RESULT_CURRENT_SESSIONS;
public string INQUIRE_RESULT_SESSION_CALL_STATE;
public string INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
public string INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
public string INQUIRE_RESULT_CONTACT_EMAIL;
public string INQUIRE_RESULT_CONTACT_LOCATION;
public string INQUIRE_RESULT_CONTACT_DEPARTMENT;
public string INQUIRE_RESULT_CONTACT_TITLE;
public string INQUIRE_RESULT_ACTIVE_SESSION_ID;
public string INQUIRE_RESULT_MEET_URL;
public string INQUIRE_RESULT_SESSION_PARTICIPANTS;
public string INQUIRE_RESULT_SESSION_INFO;
public string INQUIRE_RESULT_SESSION_IM_STATE;
public string INQUIRE_RESULT_CALENDAR_SCHEDULE;
public string INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE;
public string INQUIRE_RESULT_MEETING_ATTENDEES;
public string INQUIRE_RESULT_MEETING_DESCRIPTION;
public string INQUIRE_RESULT_MEETING_LAUNCH_LINK;
public string INQUIRE_RESULT_MEETING_LOCATION;
public string INQUIRE_RESULT_MEETING_START_TIME;
public string INQUIRE_RESULT_MEETING_END_TIME;
public string INQUIRE_RESULT_MEETING_SUBJECT;
public string INQUIRE_RESULT_MEETING_ORGANIZER;
/// <summary>
/// ID is the only numeric field, and its setter clamps the value before validating it instead of
/// rejecting outright.
/// </summary>
public UInt32 ID;
/// <summary>
/// RmrLabel reports parameter number 0 and is left out of the payload and of the payload length,
/// but Equals and IsValid still include it.
/// </summary>
public string RmrLabel;
}

/// <summary>
/// The struct is held directly in a field, so the setters' member assignments change this
/// instance's stored copy in place. Its string members start null until the constructor writes
/// string.Empty into them.
/// </summary>
private STIMP014SFB_User_AgentINQUIRE_RESULT _TIMP014SFB_User_AgentINQUIRE_RESULT;
protected List<XElement> _UnknownNodes = new List<XElement>();
protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
/// <summary>
/// OnPropertyChanged raises events only while this is true; it starts true for every instance.
/// </summary>
private bool _SendNotification = true;


/// <summary>
/// Writes string.Empty straight into each struct member, which bypasses validation and
/// notification, so no string is null by the time SetDefaultValues starts calling setters. ID is
/// not listed here because the struct's default already leaves it at 0.
/// </summary>
public CTIMP014SFB_User_AgentINQUIRE_RESULT()
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_SCHEDULE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ATTENDEES = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_DESCRIPTION = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LAUNCH_LINK = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LOCATION = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_START_TIME = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_END_TIME = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_SUBJECT = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ORGANIZER = string.Empty;
_TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel = string.Empty;
// SetDefaultValues is virtual, so an override in a derived class runs here before that class's own
// constructor body. The setter calls inside it raise no events yet, because no handler can have
// subscribed to a half-built object.
this.SetDefaultValues();
}


/// <summary>
/// Runs the parameterless constructor first and then copies through the setters, so every copied
/// value is validated again on the way in. A null argument throws NullReferenceException on the
/// first property read inside SetValues.
/// </summary>
public CTIMP014SFB_User_AgentINQUIRE_RESULT(CTIMP014SFB_User_AgentINQUIRE_RESULT timp014sfb_user_agentinquire_result) : this()
{
this.SetValues(timp014sfb_user_agentinquire_result);
}


~CTIMP014SFB_User_AgentINQUIRE_RESULT()
{}
/// <summary>
/// Parameter 1, PropertyID 1950, first in the payload. The setter keeps only the empty string,
/// since its validator rejects null and any text of length 1 or more.
/// </summary>
public string INQUIRE_RESULT_CONTACT_SEARCH
{
// Reads the struct member directly; no validation runs on a read, so the getter returns whatever
// the constructor or the last accepted set stored.
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH;
}

set
{
string inquire_result_contact_search = value;
// A value that fails validation is dropped silently: the old value stays and no event fires. An
// accepted value raises PropertyChanged even when it equals the stored one, because there is no
// comparison before the store.
if (IsValidINQUIRE_RESULT_CONTACT_SEARCH(inquire_result_contact_search))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH = inquire_result_contact_search;
// The name string passed here must match the property name exactly, or binding code listening for
// that property will not see the change.
OnPropertyChanged("INQUIRE_RESULT_CONTACT_SEARCH");
}
}
}

/// <summary>
/// Parameter 2, PropertyID 1951, second in the payload; like every string property here, only "" is
/// stored and any other input leaves the value untouched.
/// </summary>
public string INQUIRE_RESULT_GROUPS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS;
}

set
{
string inquire_result_groups = value;
if (IsValidINQUIRE_RESULT_GROUPS(inquire_result_groups))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS = inquire_result_groups;
OnPropertyChanged("INQUIRE_RESULT_GROUPS");
}
}
}

/// <summary>
/// Parameter 3, PropertyID 1952, third in the payload; setting "abc" fails validation, so the
/// getter keeps returning the earlier empty value and no event fires.
/// </summary>
public string INQUIRE_RESULT_GROUP_MEMBERS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS;
}

set
{
string inquire_result_group_members = value;
if (IsValidINQUIRE_RESULT_GROUP_MEMBERS(inquire_result_group_members))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS = inquire_result_group_members;
OnPropertyChanged("INQUIRE_RESULT_GROUP_MEMBERS");
}
}
}

/// <summary>
/// Parameter 4, PropertyID 1953, fourth in the payload; assigning null is ignored rather than
/// stored, so the getter never returns null.
/// </summary>
public string INQUIRE_RESULT_PRESENCE_STATUS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS;
}

set
{
string inquire_result_presence_status = value;
if (IsValidINQUIRE_RESULT_PRESENCE_STATUS(inquire_result_presence_status))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS = inquire_result_presence_status;
OnPropertyChanged("INQUIRE_RESULT_PRESENCE_STATUS");
}
}
}

/// <summary>
/// Parameter 5, PropertyID 1954, fifth in the payload; only the empty string passes its validator.
/// </summary>
public string INQUIRE_RESULT_IM_LOG
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG;
}

set
{
string inquire_result_im_log = value;
if (IsValidINQUIRE_RESULT_IM_LOG(inquire_result_im_log))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG = inquire_result_im_log;
OnPropertyChanged("INQUIRE_RESULT_IM_LOG");
}
}
}

/// <summary>
/// Parameter 6, PropertyID 1955, sixth in the payload; the property name, the struct member and the
/// PropertyChanged name all use this same long identifier.
/// </summary>
public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
}

set
{
string timp014sfb_user_agentinquire_result_inquire_result_reg_status = value;
if (IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS(timp014sfb_user_agentinquire_result_inquire_result_reg_status))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = timp014sfb_user_agentinquire_result_inquire_result_reg_status;
OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS");
}
}
}

/// <summary>
/// Parameter 7, PropertyID 1956, seventh in the payload; only the empty string is accepted and
/// stored.
/// </summary>
public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
}

set
{
string timp014sfb_user_agentinquire_result_inquire_result_dnd_status = value;
if (IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS(timp014sfb_user_agentinquire_result_inquire_result_dnd_status))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = timp014sfb_user_agentinquire_result_inquire_result_dnd_status;
OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS");
}
}
}

/// <summary>
/// Parameter 8, PropertyID 1957, eighth in the payload; only the empty string is accepted and
/// stored.
/// </summary>
public string TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
}

set
{
string timp014sfb_user_agentinquire_result_inquire_result_cfw_status = value;
if (IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS(timp014sfb_user_agentinquire_result_inquire_result_cfw_status))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = timp014sfb_user_agentinquire_result_inquire_result_cfw_status;
OnPropertyChanged("TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS");
}
}
}

/// <summary>
/// Parameter 9, PropertyID 1958, ninth in the payload; only the empty string is accepted, so the
/// stored value stays "" after construction.
/// </summary>
public string INQUIRE_RESULT_CALL_LOG
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG;
}

set
{
string inquire_result_call_log = value;
if (IsValidINQUIRE_RESULT_CALL_LOG(inquire_result_call_log))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG = inquire_result_call_log;
OnPropertyChanged("INQUIRE_RESULT_CALL_LOG");
}
}
}

/// <summary>
/// Parameter 10, PropertyID 1959, tenth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CALL_LOG_RECORD
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD;
}

set
{
string inquire_result_call_log_record = value;
if (IsValidINQUIRE_RESULT_CALL_LOG_RECORD(inquire_result_call_log_record))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD = inquire_result_call_log_record;
OnPropertyChanged("INQUIRE_RESULT_CALL_LOG_RECORD");
}
}
}

/// <summary>
/// Parameter 11, PropertyID 1960, eleventh in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_ACTIVE_RINGTONE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE;
}

set
{
string inquire_result_active_ringtone = value;
if (IsValidINQUIRE_RESULT_ACTIVE_RINGTONE(inquire_result_active_ringtone))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE = inquire_result_active_ringtone;
OnPropertyChanged("INQUIRE_RESULT_ACTIVE_RINGTONE");
}
}
}

/// <summary>
/// Parameter 12, PropertyID 1961, twelfth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_AUTO_ANSWER_MODE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE;
}

set
{
string inquire_result_auto_answer_mode = value;
if (IsValidINQUIRE_RESULT_AUTO_ANSWER_MODE(inquire_result_auto_answer_mode))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE = inquire_result_auto_answer_mode;
OnPropertyChanged("INQUIRE_RESULT_AUTO_ANSWER_MODE");
}
}
}

/// <summary>
/// Parameter 13, PropertyID 1962, thirteenth in the payload; any non-empty text is rejected by its
/// validator and leaves the stored value as it was.
/// </summary>
public string INQUIRE_RESULT_CONTACT_PHOTO
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO;
}

set
{
string inquire_result_contact_photo = value;
if (IsValidINQUIRE_RESULT_CONTACT_PHOTO(inquire_result_contact_photo))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO = inquire_result_contact_photo;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_PHOTO");
}
}
}

/// <summary>
/// Parameter 14, PropertyID 1963, fourteenth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CURRENT_SESSIONS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS;
}

set
{
string inquire_result_current_sessions = value;
if (IsValidINQUIRE_RESULT_CURRENT_SESSIONS(inquire_result_current_sessions))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS = inquire_result_current_sessions;
OnPropertyChanged("INQUIRE_RESULT_CURRENT_SESSIONS");
}
}
}

/// <summary>
/// Parameter 15, PropertyID 1964, fifteenth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_SESSION_CALL_STATE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE;
}

set
{
string inquire_result_session_call_state = value;
if (IsValidINQUIRE_RESULT_SESSION_CALL_STATE(inquire_result_session_call_state))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE = inquire_result_session_call_state;
OnPropertyChanged("INQUIRE_RESULT_SESSION_CALL_STATE");
}
}
}

/// <summary>
/// Parameter 16, PropertyID 1965, sixteenth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CONTACT_DISPLAY_NAME
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
}

set
{
string inquire_result_contact_display_name = value;
if (IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME(inquire_result_contact_display_name))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME = inquire_result_contact_display_name;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_DISPLAY_NAME");
}
}
}

/// <summary>
/// Parameter 17, PropertyID 1966, seventeenth in the payload; the value is a single string, and the
/// class neither splits nor parses it.
/// </summary>
public string INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
}

set
{
string inquire_result_contact_phone_number_list = value;
if (IsValidINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST(inquire_result_contact_phone_number_list))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = inquire_result_contact_phone_number_list;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST");
}
}
}

/// <summary>
/// Parameter 18, PropertyID 1967, eighteenth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CONTACT_EMAIL
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL;
}

set
{
string inquire_result_contact_email = value;
if (IsValidINQUIRE_RESULT_CONTACT_EMAIL(inquire_result_contact_email))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL = inquire_result_contact_email;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_EMAIL");
}
}
}

/// <summary>
/// Parameter 19, PropertyID 1968, nineteenth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CONTACT_LOCATION
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION;
}

set
{
string inquire_result_contact_location = value;
if (IsValidINQUIRE_RESULT_CONTACT_LOCATION(inquire_result_contact_location))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION = inquire_result_contact_location;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_LOCATION");
}
}
}

/// <summary>
/// Parameter 20, PropertyID 1969, twentieth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CONTACT_DEPARTMENT
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT;
}

set
{
string inquire_result_contact_department = value;
if (IsValidINQUIRE_RESULT_CONTACT_DEPARTMENT(inquire_result_contact_department))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT = inquire_result_contact_department;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_DEPARTMENT");
}
}
}

/// <summary>
/// Parameter 21, PropertyID 1970, twenty-first in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CONTACT_TITLE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE;
}

set
{
string inquire_result_contact_title = value;
if (IsValidINQUIRE_RESULT_CONTACT_TITLE(inquire_result_contact_title))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE = inquire_result_contact_title;
OnPropertyChanged("INQUIRE_RESULT_CONTACT_TITLE");
}
}
}

/// <summary>
/// Parameter 22, PropertyID 1971, twenty-second in the payload; held as a string, unrelated to the
/// numeric ID property, and like the others it accepts only "".
/// </summary>
public string INQUIRE_RESULT_ACTIVE_SESSION_ID
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID;
}

set
{
string inquire_result_active_session_id = value;
if (IsValidINQUIRE_RESULT_ACTIVE_SESSION_ID(inquire_result_active_session_id))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID = inquire_result_active_session_id;
OnPropertyChanged("INQUIRE_RESULT_ACTIVE_SESSION_ID");
}
}
}

/// <summary>
/// Parameter 23, PropertyID 1972, twenty-third in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEET_URL
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL;
}

set
{
string inquire_result_meet_url = value;
if (IsValidINQUIRE_RESULT_MEET_URL(inquire_result_meet_url))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL = inquire_result_meet_url;
OnPropertyChanged("INQUIRE_RESULT_MEET_URL");
}
}
}

/// <summary>
/// Parameter 24, PropertyID 1973, twenty-fourth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_SESSION_PARTICIPANTS
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS;
}

set
{
string inquire_result_session_participants = value;
if (IsValidINQUIRE_RESULT_SESSION_PARTICIPANTS(inquire_result_session_participants))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS = inquire_result_session_participants;
OnPropertyChanged("INQUIRE_RESULT_SESSION_PARTICIPANTS");
}
}
}

/// <summary>
/// Parameter 25, PropertyID 1974, twenty-fifth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_SESSION_INFO
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO;
}

set
{
string inquire_result_session_info = value;
if (IsValidINQUIRE_RESULT_SESSION_INFO(inquire_result_session_info))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO = inquire_result_session_info;
OnPropertyChanged("INQUIRE_RESULT_SESSION_INFO");
}
}
}

/// <summary>
/// Parameter 26, PropertyID 1975, twenty-sixth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_SESSION_IM_STATE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE;
}

set
{
string inquire_result_session_im_state = value;
if (IsValidINQUIRE_RESULT_SESSION_IM_STATE(inquire_result_session_im_state))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE = inquire_result_session_im_state;
OnPropertyChanged("INQUIRE_RESULT_SESSION_IM_STATE");
}
}
}

/// <summary>
/// Parameter 27, PropertyID 1976, twenty-seventh in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CALENDAR_SCHEDULE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_SCHEDULE;
}

set
{
string inquire_result_calendar_schedule = value;
if (IsValidINQUIRE_RESULT_CALENDAR_SCHEDULE(inquire_result_calendar_schedule))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_SCHEDULE = inquire_result_calendar_schedule;
OnPropertyChanged("INQUIRE_RESULT_CALENDAR_SCHEDULE");
}
}
}

/// <summary>
/// Parameter 28, PropertyID 1977, twenty-eighth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE;
}

set
{
string inquire_result_calendar_notification_range = value;
if (IsValidINQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE(inquire_result_calendar_notification_range))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE = inquire_result_calendar_notification_range;
OnPropertyChanged("INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE");
}
}
}

/// <summary>
/// Parameter 29, PropertyID 1978, twenty-ninth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEETING_ATTENDEES
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ATTENDEES;
}

set
{
string inquire_result_meeting_attendees = value;
if (IsValidINQUIRE_RESULT_MEETING_ATTENDEES(inquire_result_meeting_attendees))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ATTENDEES = inquire_result_meeting_attendees;
OnPropertyChanged("INQUIRE_RESULT_MEETING_ATTENDEES");
}
}
}

/// <summary>
/// Parameter 30, PropertyID 1979, thirtieth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEETING_DESCRIPTION
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_DESCRIPTION;
}

set
{
string inquire_result_meeting_description = value;
if (IsValidINQUIRE_RESULT_MEETING_DESCRIPTION(inquire_result_meeting_description))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_DESCRIPTION = inquire_result_meeting_description;
OnPropertyChanged("INQUIRE_RESULT_MEETING_DESCRIPTION");
}
}
}

/// <summary>
/// Parameter 31, PropertyID 1980, thirty-first in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEETING_LAUNCH_LINK
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LAUNCH_LINK;
}

set
{
string inquire_result_meeting_launch_link = value;
if (IsValidINQUIRE_RESULT_MEETING_LAUNCH_LINK(inquire_result_meeting_launch_link))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LAUNCH_LINK = inquire_result_meeting_launch_link;
OnPropertyChanged("INQUIRE_RESULT_MEETING_LAUNCH_LINK");
}
}
}

/// <summary>
/// Parameter 32, PropertyID 1981, thirty-second in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEETING_LOCATION
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LOCATION;
}

set
{
string inquire_result_meeting_location = value;
if (IsValidINQUIRE_RESULT_MEETING_LOCATION(inquire_result_meeting_location))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LOCATION = inquire_result_meeting_location;
OnPropertyChanged("INQUIRE_RESULT_MEETING_LOCATION");
}
}
}

/// <summary>
/// Parameter 33, PropertyID 1982, thirty-third in the payload; held as text with no date or time
/// parsing, and only "" passes validation.
/// </summary>
public string INQUIRE_RESULT_MEETING_START_TIME
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_START_TIME;
}

set
{
string inquire_result_meeting_start_time = value;
if (IsValidINQUIRE_RESULT_MEETING_START_TIME(inquire_result_meeting_start_time))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_START_TIME = inquire_result_meeting_start_time;
OnPropertyChanged("INQUIRE_RESULT_MEETING_START_TIME");
}
}
}

/// <summary>
/// Parameter 34, PropertyID 1983, thirty-fourth in the payload; held as text with no parsing, and
/// only "" passes validation.
/// </summary>
public string INQUIRE_RESULT_MEETING_END_TIME
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_END_TIME;
}

set
{
string inquire_result_meeting_end_time = value;
if (IsValidINQUIRE_RESULT_MEETING_END_TIME(inquire_result_meeting_end_time))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_END_TIME = inquire_result_meeting_end_time;
OnPropertyChanged("INQUIRE_RESULT_MEETING_END_TIME");
}
}
}

/// <summary>
/// Parameter 35, PropertyID 1984, thirty-fifth in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEETING_SUBJECT
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_SUBJECT;
}

set
{
string inquire_result_meeting_subject = value;
if (IsValidINQUIRE_RESULT_MEETING_SUBJECT(inquire_result_meeting_subject))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_SUBJECT = inquire_result_meeting_subject;
OnPropertyChanged("INQUIRE_RESULT_MEETING_SUBJECT");
}
}
}

/// <summary>
/// Parameter 36, PropertyID 1985, last in the payload; only the empty string is accepted.
/// </summary>
public string INQUIRE_RESULT_MEETING_ORGANIZER
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ORGANIZER;
}

set
{
string inquire_result_meeting_organizer = value;
if (IsValidINQUIRE_RESULT_MEETING_ORGANIZER(inquire_result_meeting_organizer))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ORGANIZER = inquire_result_meeting_organizer;
OnPropertyChanged("INQUIRE_RESULT_MEETING_ORGANIZER");
}
}
}

/// <summary>
/// Parameter 0, PropertyID 4969. The value appears in the config strings built by
/// GetEPAConfigString and GetEPAGroupConfigString, and it is the only input to GetHashCode.
/// </summary>
public UInt32 ID
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.ID;
}

set
{
UInt32 id = value;
// Values above 4294967040 are clamped rather than rejected: setting 4294967295 stores 4294967040
// and still raises the event.
if (id > 4294967040)
{
  id = 4294967040;
}
if (id < 0)
{
  id = 0;
}
// After clamping, every UInt32 is at most 4294967040, so IsValidID passes and this setter stores
// any input it is given.
if (IsValidID(id))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.ID = id;
OnPropertyChanged("ID");
}
}
}

/// <summary>
/// Parameter 0, PropertyID 65538. It is compared in Equals and checked in IsValid, but it does not
/// appear in the payload or in the config strings.
/// </summary>
public string RmrLabel
{
get
{
return _TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel;
}

set
{
string rmrlabel = value;
// Text up to 255 characters is stored; null and longer text are ignored, with no event.
if (IsValidRmrLabel(rmrlabel))
{
_TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel = rmrlabel;
OnPropertyChanged("RmrLabel");
}
}
}



// Properties for internal use
public static UInt32 INQUIRE_RESULT_CONTACT_SEARCH_ParameterNumber
{
 // The 36 string values each have three static getters: a ParameterNumber running 1 to 36 in
 // struct order, a MaxParameterSize of 0, and a PropertyID equal to 1949 plus the parameter
 // number, e.g. parameter 1 gives 1950 and parameter 36 gives 1985.
 get { return 1; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_SEARCH_MaxParameterSize
{
 // The 0 here is one of the terms GetEPAPayloadLength adds up. It matches the length limit of 0
 // that each string validator hard-codes, but the validators do not read this getter.
 get { return 0; }
}
/// <summary>
/// PropertyIDs are plain constants; no method in this class reads them.
/// </summary>
public static UInt32 INQUIRE_RESULT_CONTACT_SEARCH_PropertyID
{
 get { return 1950; }
}

public static UInt32 INQUIRE_RESULT_GROUPS_ParameterNumber
{
 get { return 2; }
}
public static UInt32 INQUIRE_RESULT_GROUPS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_GROUPS_PropertyID
{
 get { return 1951; }
}

public static UInt32 INQUIRE_RESULT_GROUP_MEMBERS_ParameterNumber
{
 get { return 3; }
}
public static UInt32 INQUIRE_RESULT_GROUP_MEMBERS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_GROUP_MEMBERS_PropertyID
{
 get { return 1952; }
}

public static UInt32 INQUIRE_RESULT_PRESENCE_STATUS_ParameterNumber
{
 get { return 4; }
}
public static UInt32 INQUIRE_RESULT_PRESENCE_STATUS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_PRESENCE_STATUS_PropertyID
{
 get { return 1953; }
}

public static UInt32 INQUIRE_RESULT_IM_LOG_ParameterNumber
{
 get { return 5; }
}
public static UInt32 INQUIRE_RESULT_IM_LOG_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_IM_LOG_PropertyID
{
 get { return 1954; }
}

/// <summary>
/// Parameter 6 continues the same numbering despite the longer name, so its PropertyID is 1949 + 6
/// = 1955.
/// </summary>
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_ParameterNumber
{
 get { return 6; }
}
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_PropertyID
{
 get { return 1955; }
}

public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_ParameterNumber
{
 get { return 7; }
}
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_PropertyID
{
 get { return 1956; }
}

public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_ParameterNumber
{
 get { return 8; }
}
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_PropertyID
{
 get { return 1957; }
}

public static UInt32 INQUIRE_RESULT_CALL_LOG_ParameterNumber
{
 get { return 9; }
}
public static UInt32 INQUIRE_RESULT_CALL_LOG_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CALL_LOG_PropertyID
{
 get { return 1958; }
}

public static UInt32 INQUIRE_RESULT_CALL_LOG_RECORD_ParameterNumber
{
 get { return 10; }
}
public static UInt32 INQUIRE_RESULT_CALL_LOG_RECORD_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CALL_LOG_RECORD_PropertyID
{
 get { return 1959; }
}

public static UInt32 INQUIRE_RESULT_ACTIVE_RINGTONE_ParameterNumber
{
 get { return 11; }
}
public static UInt32 INQUIRE_RESULT_ACTIVE_RINGTONE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_ACTIVE_RINGTONE_PropertyID
{
 get { return 1960; }
}

public static UInt32 INQUIRE_RESULT_AUTO_ANSWER_MODE_ParameterNumber
{
 get { return 12; }
}
public static UInt32 INQUIRE_RESULT_AUTO_ANSWER_MODE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_AUTO_ANSWER_MODE_PropertyID
{
 get { return 1961; }
}

public static UInt32 INQUIRE_RESULT_CONTACT_PHOTO_ParameterNumber
{
 get { return 13; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_PHOTO_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_PHOTO_PropertyID
{
 get { return 1962; }
}

public static UInt32 INQUIRE_RESULT_CURRENT_SESSIONS_ParameterNumber
{
 get { return 14; }
}
public static UInt32 INQUIRE_RESULT_CURRENT_SESSIONS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CURRENT_SESSIONS_PropertyID
{
 get { return 1963; }
}

public static UInt32 INQUIRE_RESULT_SESSION_CALL_STATE_ParameterNumber
{
 get { return 15; }
}
public static UInt32 INQUIRE_RESULT_SESSION_CALL_STATE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_SESSION_CALL_STATE_PropertyID
{
 get { return 1964; }
}

/// <summary>
/// Parameter 16 follows the same rule, so its PropertyID is 1949 + 16 = 1965.
/// </summary>
public static UInt32 INQUIRE_RESULT_CONTACT_DISPLAY_NAME_ParameterNumber
{
 get { return 16; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_DISPLAY_NAME_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_DISPLAY_NAME_PropertyID
{
 get { return 1965; }
}

public static UInt32 INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_ParameterNumber
{
 get { return 17; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_PropertyID
{
 get { return 1966; }
}

public static UInt32 INQUIRE_RESULT_CONTACT_EMAIL_ParameterNumber
{
 get { return 18; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_EMAIL_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_EMAIL_PropertyID
{
 get { return 1967; }
}

public static UInt32 INQUIRE_RESULT_CONTACT_LOCATION_ParameterNumber
{
 get { return 19; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_LOCATION_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_LOCATION_PropertyID
{
 get { return 1968; }
}

public static UInt32 INQUIRE_RESULT_CONTACT_DEPARTMENT_ParameterNumber
{
 get { return 20; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_DEPARTMENT_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_DEPARTMENT_PropertyID
{
 get { return 1969; }
}

public static UInt32 INQUIRE_RESULT_CONTACT_TITLE_ParameterNumber
{
 get { return 21; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_TITLE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CONTACT_TITLE_PropertyID
{
 get { return 1970; }
}

public static UInt32 INQUIRE_RESULT_ACTIVE_SESSION_ID_ParameterNumber
{
 get { return 22; }
}
public static UInt32 INQUIRE_RESULT_ACTIVE_SESSION_ID_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_ACTIVE_SESSION_ID_PropertyID
{
 get { return 1971; }
}

public static UInt32 INQUIRE_RESULT_MEET_URL_ParameterNumber
{
 get { return 23; }
}
public static UInt32 INQUIRE_RESULT_MEET_URL_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEET_URL_PropertyID
{
 get { return 1972; }
}

public static UInt32 INQUIRE_RESULT_SESSION_PARTICIPANTS_ParameterNumber
{
 get { return 24; }
}
public static UInt32 INQUIRE_RESULT_SESSION_PARTICIPANTS_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_SESSION_PARTICIPANTS_PropertyID
{
 get { return 1973; }
}

public static UInt32 INQUIRE_RESULT_SESSION_INFO_ParameterNumber
{
 get { return 25; }
}
public static UInt32 INQUIRE_RESULT_SESSION_INFO_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_SESSION_INFO_PropertyID
{
 get { return 1974; }
}

public static UInt32 INQUIRE_RESULT_SESSION_IM_STATE_ParameterNumber
{
 get { return 26; }
}
public static UInt32 INQUIRE_RESULT_SESSION_IM_STATE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_SESSION_IM_STATE_PropertyID
{
 get { return 1975; }
}

/// <summary>
/// Parameter 27 gives PropertyID 1949 + 27 = 1976, still in the same unbroken run.
/// </summary>
public static UInt32 INQUIRE_RESULT_CALENDAR_SCHEDULE_ParameterNumber
{
 get { return 27; }
}
public static UInt32 INQUIRE_RESULT_CALENDAR_SCHEDULE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CALENDAR_SCHEDULE_PropertyID
{
 get { return 1976; }
}

public static UInt32 INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE_ParameterNumber
{
 get { return 28; }
}
public static UInt32 INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE_PropertyID
{
 get { return 1977; }
}

public static UInt32 INQUIRE_RESULT_MEETING_ATTENDEES_ParameterNumber
{
 get { return 29; }
}
public static UInt32 INQUIRE_RESULT_MEETING_ATTENDEES_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_ATTENDEES_PropertyID
{
 get { return 1978; }
}

public static UInt32 INQUIRE_RESULT_MEETING_DESCRIPTION_ParameterNumber
{
 get { return 30; }
}
public static UInt32 INQUIRE_RESULT_MEETING_DESCRIPTION_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_DESCRIPTION_PropertyID
{
 get { return 1979; }
}

public static UInt32 INQUIRE_RESULT_MEETING_LAUNCH_LINK_ParameterNumber
{
 get { return 31; }
}
public static UInt32 INQUIRE_RESULT_MEETING_LAUNCH_LINK_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_LAUNCH_LINK_PropertyID
{
 get { return 1980; }
}

public static UInt32 INQUIRE_RESULT_MEETING_LOCATION_ParameterNumber
{
 get { return 32; }
}
public static UInt32 INQUIRE_RESULT_MEETING_LOCATION_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_LOCATION_PropertyID
{
 get { return 1981; }
}

public static UInt32 INQUIRE_RESULT_MEETING_START_TIME_ParameterNumber
{
 get { return 33; }
}
public static UInt32 INQUIRE_RESULT_MEETING_START_TIME_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_START_TIME_PropertyID
{
 get { return 1982; }
}

public static UInt32 INQUIRE_RESULT_MEETING_END_TIME_ParameterNumber
{
 get { return 34; }
}
public static UInt32 INQUIRE_RESULT_MEETING_END_TIME_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_END_TIME_PropertyID
{
 get { return 1983; }
}

public static UInt32 INQUIRE_RESULT_MEETING_SUBJECT_ParameterNumber
{
 get { return 35; }
}
public static UInt32 INQUIRE_RESULT_MEETING_SUBJECT_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_SUBJECT_PropertyID
{
 get { return 1984; }
}

/// <summary>
/// Parameter 36 ends the run at PropertyID 1985; a new string value added after it would need
/// parameter 37 here, a new case in GetEPAMacroString and a new term in GetEPAPayloadLength and
/// GetEPACommandPayload.
/// </summary>
public static UInt32 INQUIRE_RESULT_MEETING_ORGANIZER_ParameterNumber
{
 get { return 36; }
}
public static UInt32 INQUIRE_RESULT_MEETING_ORGANIZER_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 INQUIRE_RESULT_MEETING_ORGANIZER_PropertyID
{
 get { return 1985; }
}

public static UInt32 ID_ParameterNumber
{
 // ID and RmrLabel both report parameter number 0, which is outside the 1 to 36 range that
 // GetEPAMacroString switches on.
 get { return 0; }
}
public static UInt32 ID_MaxParameterSize
{
 get { return 0; }
}
public static UInt32 ID_PropertyID
{
 // 4969 stands apart from the 1950 to 1985 run of the string values.
 get { return 4969; }
}

public static UInt32 RmrLabel_ParameterNumber
{
 get { return 0; }
}
public static UInt32 RmrLabel_MaxParameterSize
{
 // GetEPAPayloadLength has no term for this size, so changing it alone would not change the
 // reported length.
 get { return 0; }
}
public static UInt32 RmrLabel_PropertyID
{
 // 65538 is larger than a ushort can hold, so any code that narrows property IDs to 16 bits could
 // not keep this one.
 get { return 65538; }
}


/// <summary>
/// Goes through every setter rather than writing to the struct, so each default must pass its
/// validator; "" and 0 all do. Each assignment raises PropertyChanged when a handler is subscribed,
/// so calling this on a live, bound instance resets all 38 properties and notifies bindings for
/// each of them.
/// </summary>
public virtual void SetDefaultValues()
{
INQUIRE_RESULT_CONTACT_SEARCH = "";
INQUIRE_RESULT_GROUPS = "";
INQUIRE_RESULT_GROUP_MEMBERS = "";
INQUIRE_RESULT_PRESENCE_STATUS = "";
INQUIRE_RESULT_IM_LOG = "";
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = "";
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = "";
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = "";
INQUIRE_RESULT_CALL_LOG = "";
INQUIRE_RESULT_CALL_LOG_RECORD = "";
INQUIRE_RESULT_ACTIVE_RINGTONE = "";
INQUIRE_RESULT_AUTO_ANSWER_MODE = "";
INQUIRE_RESULT_CONTACT_PHOTO = "";
INQUIRE_RESULT_CURRENT_SESSIONS = "";
INQUIRE_RESULT_SESSION_CALL_STATE = "";
INQUIRE_RESULT_CONTACT_DISPLAY_NAME = "";
INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = "";
INQUIRE_RESULT_CONTACT_EMAIL = "";
INQUIRE_RESULT_CONTACT_LOCATION = "";
INQUIRE_RESULT_CONTACT_DEPARTMENT = "";
INQUIRE_RESULT_CONTACT_TITLE = "";
INQUIRE_RESULT_ACTIVE_SESSION_ID = "";
INQUIRE_RESULT_MEET_URL = "";
INQUIRE_RESULT_SESSION_PARTICIPANTS = "";
INQUIRE_RESULT_SESSION_INFO = "";
INQUIRE_RESULT_SESSION_IM_STATE = "";
INQUIRE_RESULT_CALENDAR_SCHEDULE = "";
INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE = "";
INQUIRE_RESULT_MEETING_ATTENDEES = "";
INQUIRE_RESULT_MEETING_DESCRIPTION = "";
INQUIRE_RESULT_MEETING_LAUNCH_LINK = "";
INQUIRE_RESULT_MEETING_LOCATION = "";
INQUIRE_RESULT_MEETING_START_TIME = "";
INQUIRE_RESULT_MEETING_END_TIME = "";
INQUIRE_RESULT_MEETING_SUBJECT = "";
INQUIRE_RESULT_MEETING_ORGANIZER = "";
// Assigned through the clamping ID setter, so the default goes through the same range check as any
// other ID.
ID = 0;
RmrLabel = "";
}



/// <summary>
/// Copies the 38 values one by one through this instance's setters, in declaration order. Each
/// source value got in through the same validators, so every one passes again and raises its own
/// PropertyChanged. Passing this instance itself stores the same values again and re-raises every
/// event.
/// </summary>
public void SetValues(CTIMP014SFB_User_AgentINQUIRE_RESULT timp014sfb_user_agentinquire_result)
{
INQUIRE_RESULT_CONTACT_SEARCH = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_SEARCH;
INQUIRE_RESULT_GROUPS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_GROUPS;
INQUIRE_RESULT_GROUP_MEMBERS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_GROUP_MEMBERS;
INQUIRE_RESULT_PRESENCE_STATUS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_PRESENCE_STATUS;
INQUIRE_RESULT_IM_LOG = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_IM_LOG;
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS = timp014sfb_user_agentinquire_result.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS = timp014sfb_user_agentinquire_result.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS = timp014sfb_user_agentinquire_result.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
INQUIRE_RESULT_CALL_LOG = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CALL_LOG;
INQUIRE_RESULT_CALL_LOG_RECORD = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CALL_LOG_RECORD;
INQUIRE_RESULT_ACTIVE_RINGTONE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_ACTIVE_RINGTONE;
INQUIRE_RESULT_AUTO_ANSWER_MODE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_AUTO_ANSWER_MODE;
INQUIRE_RESULT_CONTACT_PHOTO = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_PHOTO;
INQUIRE_RESULT_CURRENT_SESSIONS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CURRENT_SESSIONS;
INQUIRE_RESULT_SESSION_CALL_STATE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_CALL_STATE;
INQUIRE_RESULT_CONTACT_DISPLAY_NAME = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
INQUIRE_RESULT_CONTACT_EMAIL = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_EMAIL;
INQUIRE_RESULT_CONTACT_LOCATION = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_LOCATION;
INQUIRE_RESULT_CONTACT_DEPARTMENT = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_DEPARTMENT;
INQUIRE_RESULT_CONTACT_TITLE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CONTACT_TITLE;
INQUIRE_RESULT_ACTIVE_SESSION_ID = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_ACTIVE_SESSION_ID;
INQUIRE_RESULT_MEET_URL = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEET_URL;
INQUIRE_RESULT_SESSION_PARTICIPANTS = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_PARTICIPANTS;
INQUIRE_RESULT_SESSION_INFO = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_INFO;
INQUIRE_RESULT_SESSION_IM_STATE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_SESSION_IM_STATE;
INQUIRE_RESULT_CALENDAR_SCHEDULE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CALENDAR_SCHEDULE;
INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE;
INQUIRE_RESULT_MEETING_ATTENDEES = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_ATTENDEES;
INQUIRE_RESULT_MEETING_DESCRIPTION = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_DESCRIPTION;
INQUIRE_RESULT_MEETING_LAUNCH_LINK = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_LAUNCH_LINK;
INQUIRE_RESULT_MEETING_LOCATION = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_LOCATION;
INQUIRE_RESULT_MEETING_START_TIME = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_START_TIME;
INQUIRE_RESULT_MEETING_END_TIME = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_END_TIME;
INQUIRE_RESULT_MEETING_SUBJECT = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_SUBJECT;
INQUIRE_RESULT_MEETING_ORGANIZER = timp014sfb_user_agentinquire_result.INQUIRE_RESULT_MEETING_ORGANIZER;
// The source ID was already clamped when it was set, so copying it stores the same number
// unchanged.
ID = timp014sfb_user_agentinquire_result.ID;
RmrLabel = timp014sfb_user_agentinquire_result.RmrLabel;
}



/// <summary>
/// The is test returns false for null and for unrelated types, and accepts subclasses. It then
/// compares all 38 stored fields, strings by content with ==. For example, two newly built
/// instances, all empty with ID 0, are equal.
/// </summary>
public override bool Equals(Object other)
{
return (other is CTIMP014SFB_User_AgentINQUIRE_RESULT &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_SCHEDULE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_SCHEDULE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ATTENDEES == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ATTENDEES &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_DESCRIPTION == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_DESCRIPTION &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LAUNCH_LINK == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LAUNCH_LINK &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LOCATION == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LOCATION &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_START_TIME == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_START_TIME &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_END_TIME == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_END_TIME &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_SUBJECT == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_SUBJECT &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ORGANIZER == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ORGANIZER &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.ID == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.ID &&
_TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel == ((CTIMP014SFB_User_AgentINQUIRE_RESULT)other)._TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel);
}


/// <summary>
/// The hash of the ID, which Equals compares, so equal objects hash alike.
/// </summary>
public override int GetHashCode()
{
// Objects that share an ID but differ in any string still hash alike, and Equals tells them apart.
return ID.GetHashCode();
}


/// <summary>
/// Runs each validator against the raw struct fields, stopping at the first failure. The struct is
/// private and written only by the constructor, with empty strings, and by the validating setters,
/// so this returns true for every instance built and changed through this class.
/// </summary>
public virtual bool IsValid()
{
return (IsValidINQUIRE_RESULT_CONTACT_SEARCH(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_SEARCH) &&
IsValidINQUIRE_RESULT_GROUPS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUPS) &&
IsValidINQUIRE_RESULT_GROUP_MEMBERS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_GROUP_MEMBERS) &&
IsValidINQUIRE_RESULT_PRESENCE_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_PRESENCE_STATUS) &&
IsValidINQUIRE_RESULT_IM_LOG(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_IM_LOG) &&
IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS) &&
IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS) &&
IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS(_TIMP014SFB_User_AgentINQUIRE_RESULT.TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS) &&
IsValidINQUIRE_RESULT_CALL_LOG(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG) &&
IsValidINQUIRE_RESULT_CALL_LOG_RECORD(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALL_LOG_RECORD) &&
IsValidINQUIRE_RESULT_ACTIVE_RINGTONE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_RINGTONE) &&
IsValidINQUIRE_RESULT_AUTO_ANSWER_MODE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_AUTO_ANSWER_MODE) &&
IsValidINQUIRE_RESULT_CONTACT_PHOTO(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHOTO) &&
IsValidINQUIRE_RESULT_CURRENT_SESSIONS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CURRENT_SESSIONS) &&
IsValidINQUIRE_RESULT_SESSION_CALL_STATE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_CALL_STATE) &&
IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DISPLAY_NAME) &&
IsValidINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST) &&
IsValidINQUIRE_RESULT_CONTACT_EMAIL(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_EMAIL) &&
IsValidINQUIRE_RESULT_CONTACT_LOCATION(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_LOCATION) &&
IsValidINQUIRE_RESULT_CONTACT_DEPARTMENT(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_DEPARTMENT) &&
IsValidINQUIRE_RESULT_CONTACT_TITLE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CONTACT_TITLE) &&
IsValidINQUIRE_RESULT_ACTIVE_SESSION_ID(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_ACTIVE_SESSION_ID) &&
IsValidINQUIRE_RESULT_MEET_URL(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEET_URL) &&
IsValidINQUIRE_RESULT_SESSION_PARTICIPANTS(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_PARTICIPANTS) &&
IsValidINQUIRE_RESULT_SESSION_INFO(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_INFO) &&
IsValidINQUIRE_RESULT_SESSION_IM_STATE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_SESSION_IM_STATE) &&
IsValidINQUIRE_RESULT_CALENDAR_SCHEDULE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_SCHEDULE) &&
IsValidINQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE) &&
IsValidINQUIRE_RESULT_MEETING_ATTENDEES(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ATTENDEES) &&
IsValidINQUIRE_RESULT_MEETING_DESCRIPTION(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_DESCRIPTION) &&
IsValidINQUIRE_RESULT_MEETING_LAUNCH_LINK(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LAUNCH_LINK) &&
IsValidINQUIRE_RESULT_MEETING_LOCATION(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_LOCATION) &&
IsValidINQUIRE_RESULT_MEETING_START_TIME(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_START_TIME) &&
IsValidINQUIRE_RESULT_MEETING_END_TIME(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_END_TIME) &&
IsValidINQUIRE_RESULT_MEETING_SUBJECT(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_SUBJECT) &&
IsValidINQUIRE_RESULT_MEETING_ORGANIZER(_TIMP014SFB_User_AgentINQUIRE_RESULT.INQUIRE_RESULT_MEETING_ORGANIZER) &&
IsValidID(_TIMP014SFB_User_AgentINQUIRE_RESULT.ID) &&
IsValidRmrLabel(_TIMP014SFB_User_AgentINQUIRE_RESULT.RmrLabel));
}


/// <summary>
/// Builds the prefix "3,&lt;ID&gt;," with a trailing comma, e.g. ID 42 gives "3,42,", and hands it
/// to the two-argument overload, which is virtual so a derived class can decide what goes into
/// configString.
/// </summary>
public virtual void GetEPAConfigString(ref string configString)
{
// The 3 is cast to ushort and formatted as plain "3"; it is the same sub-block number that
// GetEPAMacroString has cases for.
string configBeginning = string.Format("{0},{1},", (ushort) 3, ID);
GetEPAConfigString(configBeginning, ref configString);
}


public virtual void GetEPAConfigString(string configBeginning, ref string configString)
{}


/// <summary>
/// Overwrites configString instead of appending, and leaves out the trailing comma, e.g. ID 7 gives
/// "3,7".
/// </summary>
public virtual void GetEPAGroupConfigString(ref string configString)
{
configString = string.Format("{0},{1}", (ushort) 3, ID);
}


public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
{
// Cleared first so the caller never keeps a string from an earlier call, whatever block or
// parameter number is passed.
macrostring = string.Empty;
string baseString = string.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
// Only sub-block 3 has a case; any other block number falls straight through the switch.
switch (subBlockNumber)
{
  case 3:
    // Case labels follow the ParameterNumber values 1 to 36; ID and RmrLabel, with parameter
    // number 0, have no case.
    switch (parameterNumber)
    {
      case 1:  // INQUIRE_RESULT_CONTACT_SEARCH
      break;
      case 2:  // INQUIRE_RESULT_GROUPS
      break;
      case 3:  // INQUIRE_RESULT_GROUP_MEMBERS
      break;
      case 4:  // INQUIRE_RESULT_PRESENCE_STATUS
      break;
      case 5:  // INQUIRE_RESULT_IM_LOG
      break;
      case 6:  // TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS
      break;
      case 7:  // TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS
      break;
      case 8:  // TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS
      break;
      case 9:  // INQUIRE_RESULT_CALL_LOG
      break;
      case 10:  // INQUIRE_RESULT_CALL_LOG_RECORD
      break;
      case 11:  // INQUIRE_RESULT_ACTIVE_RINGTONE
      break;
      case 12:  // INQUIRE_RESULT_AUTO_ANSWER_MODE
      break;
      case 13:  // INQUIRE_RESULT_CONTACT_PHOTO
      break;
      case 14:  // INQUIRE_RESULT_CURRENT_SESSIONS
      break;
      case 15:  // INQUIRE_RESULT_SESSION_CALL_STATE
      break;
      case 16:  // INQUIRE_RESULT_CONTACT_DISPLAY_NAME
      break;
      case 17:  // INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST
      break;
      case 18:  // INQUIRE_RESULT_CONTACT_EMAIL
      break;
      case 19:  // INQUIRE_RESULT_CONTACT_LOCATION
      break;
      case 20:  // INQUIRE_RESULT_CONTACT_DEPARTMENT
      break;
      case 21:  // INQUIRE_RESULT_CONTACT_TITLE
      break;
      case 22:  // INQUIRE_RESULT_ACTIVE_SESSION_ID
      break;
      case 23:  // INQUIRE_RESULT_MEET_URL
      break;
      case 24:  // INQUIRE_RESULT_SESSION_PARTICIPANTS
      break;
      case 25:  // INQUIRE_RESULT_SESSION_INFO
      break;
      case 26:  // INQUIRE_RESULT_SESSION_IM_STATE
      break;
      case 27:  // INQUIRE_RESULT_CALENDAR_SCHEDULE
      break;
      case 28:  // INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE
      break;
      case 29:  // INQUIRE_RESULT_MEETING_ATTENDEES
      break;
      case 30:  // INQUIRE_RESULT_MEETING_DESCRIPTION
      break;
      case 31:  // INQUIRE_RESULT_MEETING_LAUNCH_LINK
      break;
      case 32:  // INQUIRE_RESULT_MEETING_LOCATION
      break;
      case 33:  // INQUIRE_RESULT_MEETING_START_TIME
      break;
      case 34:  // INQUIRE_RESULT_MEETING_END_TIME
      break;
      case 35:  // INQUIRE_RESULT_MEETING_SUBJECT
      break;
      case 36:  // INQUIRE_RESULT_MEETING_ORGANIZER
      break;
    } // switch param   
  break;
} // switch block
}



public virtual void GetEPAPayloadLength(ref string payloadLength)
{
// Adds the maximum sizes of the 36 string values and of ID as UInt32; RmrLabel's size is not
// included. Every term is 0, so the total is 0.
UInt32 payloadlength = INQUIRE_RESULT_CONTACT_SEARCH_MaxParameterSize +
INQUIRE_RESULT_GROUPS_MaxParameterSize +
INQUIRE_RESULT_GROUP_MEMBERS_MaxParameterSize +
INQUIRE_RESULT_PRESENCE_STATUS_MaxParameterSize +
INQUIRE_RESULT_IM_LOG_MaxParameterSize +
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS_MaxParameterSize +
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS_MaxParameterSize +
TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS_MaxParameterSize +
INQUIRE_RESULT_CALL_LOG_MaxParameterSize +
INQUIRE_RESULT_CALL_LOG_RECORD_MaxParameterSize +
INQUIRE_RESULT_ACTIVE_RINGTONE_MaxParameterSize +
INQUIRE_RESULT_AUTO_ANSWER_MODE_MaxParameterSize +
INQUIRE_RESULT_CONTACT_PHOTO_MaxParameterSize +
INQUIRE_RESULT_CURRENT_SESSIONS_MaxParameterSize +
INQUIRE_RESULT_SESSION_CALL_STATE_MaxParameterSize +
INQUIRE_RESULT_CONTACT_DISPLAY_NAME_MaxParameterSize +
INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST_MaxParameterSize +
INQUIRE_RESULT_CONTACT_EMAIL_MaxParameterSize +
INQUIRE_RESULT_CONTACT_LOCATION_MaxParameterSize +
INQUIRE_RESULT_CONTACT_DEPARTMENT_MaxParameterSize +
INQUIRE_RESULT_CONTACT_TITLE_MaxParameterSize +
INQUIRE_RESULT_ACTIVE_SESSION_ID_MaxParameterSize +
INQUIRE_RESULT_MEET_URL_MaxParameterSize +
INQUIRE_RESULT_SESSION_PARTICIPANTS_MaxParameterSize +
INQUIRE_RESULT_SESSION_INFO_MaxParameterSize +
INQUIRE_RESULT_SESSION_IM_STATE_MaxParameterSize +
INQUIRE_RESULT_CALENDAR_SCHEDULE_MaxParameterSize +
INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE_MaxParameterSize +
INQUIRE_RESULT_MEETING_ATTENDEES_MaxParameterSize +
INQUIRE_RESULT_MEETING_DESCRIPTION_MaxParameterSize +
INQUIRE_RESULT_MEETING_LAUNCH_LINK_MaxParameterSize +
INQUIRE_RESULT_MEETING_LOCATION_MaxParameterSize +
INQUIRE_RESULT_MEETING_START_TIME_MaxParameterSize +
INQUIRE_RESULT_MEETING_END_TIME_MaxParameterSize +
INQUIRE_RESULT_MEETING_SUBJECT_MaxParameterSize +
INQUIRE_RESULT_MEETING_ORGANIZER_MaxParameterSize +
ID_MaxParameterSize;
// Written as plain decimal text with no padding, so the total of 0 above becomes "0"; the ref
// argument is replaced, not appended to.
payloadLength = string.Format("{0}", payloadlength);
}


/// <summary>
/// Appends to whatever payload already holds instead of replacing it, with no separators, in
/// ParameterNumber order 1 to 36; ID and RmrLabel are not appended. With every string empty, the
/// text comes back unchanged, and a null payload comes back as "" after the first append.
/// </summary>
public virtual void GetEPACommandPayload(ref string payload)
{
payload += INQUIRE_RESULT_CONTACT_SEARCH;
payload += INQUIRE_RESULT_GROUPS;
payload += INQUIRE_RESULT_GROUP_MEMBERS;
payload += INQUIRE_RESULT_PRESENCE_STATUS;
payload += INQUIRE_RESULT_IM_LOG;
payload += TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS;
payload += TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS;
payload += TIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS;
payload += INQUIRE_RESULT_CALL_LOG;
payload += INQUIRE_RESULT_CALL_LOG_RECORD;
payload += INQUIRE_RESULT_ACTIVE_RINGTONE;
payload += INQUIRE_RESULT_AUTO_ANSWER_MODE;
payload += INQUIRE_RESULT_CONTACT_PHOTO;
payload += INQUIRE_RESULT_CURRENT_SESSIONS;
payload += INQUIRE_RESULT_SESSION_CALL_STATE;
payload += INQUIRE_RESULT_CONTACT_DISPLAY_NAME;
payload += INQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST;
payload += INQUIRE_RESULT_CONTACT_EMAIL;
payload += INQUIRE_RESULT_CONTACT_LOCATION;
payload += INQUIRE_RESULT_CONTACT_DEPARTMENT;
payload += INQUIRE_RESULT_CONTACT_TITLE;
payload += INQUIRE_RESULT_ACTIVE_SESSION_ID;
payload += INQUIRE_RESULT_MEET_URL;
payload += INQUIRE_RESULT_SESSION_PARTICIPANTS;
payload += INQUIRE_RESULT_SESSION_INFO;
payload += INQUIRE_RESULT_SESSION_IM_STATE;
payload += INQUIRE_RESULT_CALENDAR_SCHEDULE;
payload += INQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE;
payload += INQUIRE_RESULT_MEETING_ATTENDEES;
payload += INQUIRE_RESULT_MEETING_DESCRIPTION;
payload += INQUIRE_RESULT_MEETING_LAUNCH_LINK;
payload += INQUIRE_RESULT_MEETING_LOCATION;
payload += INQUIRE_RESULT_MEETING_START_TIME;
payload += INQUIRE_RESULT_MEETING_END_TIME;
payload += INQUIRE_RESULT_MEETING_SUBJECT;
payload += INQUIRE_RESULT_MEETING_ORGANIZER;
}


/// <summary>
/// Virtual with an empty body, so reading a payload back into an instance depends on a derived
/// override.
/// </summary>
public virtual void SetEPACommandPayload(string payload)
{}



/// <summary>
/// Accepts exactly the empty string: null fails, and so does any length above 0. For example ""
/// passes and "x" fails, so the setter ignores "x". The setter, IsValid and SetValues all go
/// through this check.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_SEARCH(string inquire_result_contact_search)
{
bool isValid = true;
if ((inquire_result_contact_search == null) || (inquire_result_contact_search.Length < 0) || (inquire_result_contact_search.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 2: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_GROUPS(string inquire_result_groups)
{
bool isValid = true;
if ((inquire_result_groups == null) || (inquire_result_groups.Length < 0) || (inquire_result_groups.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 3: only "" passes, and null is rejected before Length is read, so it
/// cannot throw.
/// </summary>
protected bool IsValidINQUIRE_RESULT_GROUP_MEMBERS(string inquire_result_group_members)
{
bool isValid = true;
if ((inquire_result_group_members == null) || (inquire_result_group_members.Length < 0) || (inquire_result_group_members.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 4: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_PRESENCE_STATUS(string inquire_result_presence_status)
{
bool isValid = true;
if ((inquire_result_presence_status == null) || (inquire_result_presence_status.Length < 0) || (inquire_result_presence_status.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 5: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_IM_LOG(string inquire_result_im_log)
{
bool isValid = true;
if ((inquire_result_im_log == null) || (inquire_result_im_log.Length < 0) || (inquire_result_im_log.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 6: only "" passes.
/// </summary>
protected bool IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_REG_STATUS(string timp014sfb_user_agentinquire_result_inquire_result_reg_status)
{
bool isValid = true;
if ((timp014sfb_user_agentinquire_result_inquire_result_reg_status == null) || (timp014sfb_user_agentinquire_result_inquire_result_reg_status.Length < 0) || (timp014sfb_user_agentinquire_result_inquire_result_reg_status.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 7: only "" passes.
/// </summary>
protected bool IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_DND_STATUS(string timp014sfb_user_agentinquire_result_inquire_result_dnd_status)
{
bool isValid = true;
if ((timp014sfb_user_agentinquire_result_inquire_result_dnd_status == null) || (timp014sfb_user_agentinquire_result_inquire_result_dnd_status.Length < 0) || (timp014sfb_user_agentinquire_result_inquire_result_dnd_status.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 8: only "" passes.
/// </summary>
protected bool IsValidTIMP014SFB_User_AgentINQUIRE_RESULT_INQUIRE_RESULT_CFW_STATUS(string timp014sfb_user_agentinquire_result_inquire_result_cfw_status)
{
bool isValid = true;
if ((timp014sfb_user_agentinquire_result_inquire_result_cfw_status == null) || (timp014sfb_user_agentinquire_result_inquire_result_cfw_status.Length < 0) || (timp014sfb_user_agentinquire_result_inquire_result_cfw_status.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 9: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CALL_LOG(string inquire_result_call_log)
{
bool isValid = true;
if ((inquire_result_call_log == null) || (inquire_result_call_log.Length < 0) || (inquire_result_call_log.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 10: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CALL_LOG_RECORD(string inquire_result_call_log_record)
{
bool isValid = true;
if ((inquire_result_call_log_record == null) || (inquire_result_call_log_record.Length < 0) || (inquire_result_call_log_record.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 11: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_ACTIVE_RINGTONE(string inquire_result_active_ringtone)
{
bool isValid = true;
if ((inquire_result_active_ringtone == null) || (inquire_result_active_ringtone.Length < 0) || (inquire_result_active_ringtone.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 12: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_AUTO_ANSWER_MODE(string inquire_result_auto_answer_mode)
{
bool isValid = true;
if ((inquire_result_auto_answer_mode == null) || (inquire_result_auto_answer_mode.Length < 0) || (inquire_result_auto_answer_mode.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 13: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_PHOTO(string inquire_result_contact_photo)
{
bool isValid = true;
if ((inquire_result_contact_photo == null) || (inquire_result_contact_photo.Length < 0) || (inquire_result_contact_photo.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 14: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CURRENT_SESSIONS(string inquire_result_current_sessions)
{
bool isValid = true;
if ((inquire_result_current_sessions == null) || (inquire_result_current_sessions.Length < 0) || (inquire_result_current_sessions.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 15: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_SESSION_CALL_STATE(string inquire_result_session_call_state)
{
bool isValid = true;
if ((inquire_result_session_call_state == null) || (inquire_result_session_call_state.Length < 0) || (inquire_result_session_call_state.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 16: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_DISPLAY_NAME(string inquire_result_contact_display_name)
{
bool isValid = true;
if ((inquire_result_contact_display_name == null) || (inquire_result_contact_display_name.Length < 0) || (inquire_result_contact_display_name.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 17: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_PHONE_NUMBER_LIST(string inquire_result_contact_phone_number_list)
{
bool isValid = true;
if ((inquire_result_contact_phone_number_list == null) || (inquire_result_contact_phone_number_list.Length < 0) || (inquire_result_contact_phone_number_list.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 18: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_EMAIL(string inquire_result_contact_email)
{
bool isValid = true;
if ((inquire_result_contact_email == null) || (inquire_result_contact_email.Length < 0) || (inquire_result_contact_email.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 19: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_LOCATION(string inquire_result_contact_location)
{
bool isValid = true;
if ((inquire_result_contact_location == null) || (inquire_result_contact_location.Length < 0) || (inquire_result_contact_location.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 20: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_DEPARTMENT(string inquire_result_contact_department)
{
bool isValid = true;
if ((inquire_result_contact_department == null) || (inquire_result_contact_department.Length < 0) || (inquire_result_contact_department.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 21: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CONTACT_TITLE(string inquire_result_contact_title)
{
bool isValid = true;
if ((inquire_result_contact_title == null) || (inquire_result_contact_title.Length < 0) || (inquire_result_contact_title.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 22: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_ACTIVE_SESSION_ID(string inquire_result_active_session_id)
{
bool isValid = true;
if ((inquire_result_active_session_id == null) || (inquire_result_active_session_id.Length < 0) || (inquire_result_active_session_id.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 23: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEET_URL(string inquire_result_meet_url)
{
bool isValid = true;
if ((inquire_result_meet_url == null) || (inquire_result_meet_url.Length < 0) || (inquire_result_meet_url.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 24: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_SESSION_PARTICIPANTS(string inquire_result_session_participants)
{
bool isValid = true;
if ((inquire_result_session_participants == null) || (inquire_result_session_participants.Length < 0) || (inquire_result_session_participants.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 25: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_SESSION_INFO(string inquire_result_session_info)
{
bool isValid = true;
if ((inquire_result_session_info == null) || (inquire_result_session_info.Length < 0) || (inquire_result_session_info.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 26: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_SESSION_IM_STATE(string inquire_result_session_im_state)
{
bool isValid = true;
if ((inquire_result_session_im_state == null) || (inquire_result_session_im_state.Length < 0) || (inquire_result_session_im_state.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 27: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CALENDAR_SCHEDULE(string inquire_result_calendar_schedule)
{
bool isValid = true;
if ((inquire_result_calendar_schedule == null) || (inquire_result_calendar_schedule.Length < 0) || (inquire_result_calendar_schedule.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 28: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_CALENDAR_NOTIFICATION_RANGE(string inquire_result_calendar_notification_range)
{
bool isValid = true;
if ((inquire_result_calendar_notification_range == null) || (inquire_result_calendar_notification_range.Length < 0) || (inquire_result_calendar_notification_range.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 29: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_ATTENDEES(string inquire_result_meeting_attendees)
{
bool isValid = true;
if ((inquire_result_meeting_attendees == null) || (inquire_result_meeting_attendees.Length < 0) || (inquire_result_meeting_attendees.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 30: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_DESCRIPTION(string inquire_result_meeting_description)
{
bool isValid = true;
if ((inquire_result_meeting_description == null) || (inquire_result_meeting_description.Length < 0) || (inquire_result_meeting_description.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 31: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_LAUNCH_LINK(string inquire_result_meeting_launch_link)
{
bool isValid = true;
if ((inquire_result_meeting_launch_link == null) || (inquire_result_meeting_launch_link.Length < 0) || (inquire_result_meeting_launch_link.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 32: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_LOCATION(string inquire_result_meeting_location)
{
bool isValid = true;
if ((inquire_result_meeting_location == null) || (inquire_result_meeting_location.Length < 0) || (inquire_result_meeting_location.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 33: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_START_TIME(string inquire_result_meeting_start_time)
{
bool isValid = true;
if ((inquire_result_meeting_start_time == null) || (inquire_result_meeting_start_time.Length < 0) || (inquire_result_meeting_start_time.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 34: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_END_TIME(string inquire_result_meeting_end_time)
{
bool isValid = true;
if ((inquire_result_meeting_end_time == null) || (inquire_result_meeting_end_time.Length < 0) || (inquire_result_meeting_end_time.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 35: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_SUBJECT(string inquire_result_meeting_subject)
{
bool isValid = true;
if ((inquire_result_meeting_subject == null) || (inquire_result_meeting_subject.Length < 0) || (inquire_result_meeting_subject.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Same rule for parameter 36: only "" passes.
/// </summary>
protected bool IsValidINQUIRE_RESULT_MEETING_ORGANIZER(string inquire_result_meeting_organizer)
{
bool isValid = true;
if ((inquire_result_meeting_organizer == null) || (inquire_result_meeting_organizer.Length < 0) || (inquire_result_meeting_organizer.Length > 0)) isValid = false;
return isValid;
}


/// <summary>
/// Accepts any value from 0 to 4294967040 inclusive, e.g. 4294967040 passes and 4294967041 fails.
/// The ID setter clamps to that upper bound before calling this check.
/// </summary>
protected bool IsValidID(UInt32 id)
{
bool isValid = true;
if ((id < 0) || (id > 4294967040))
{
isValid = false;
}
else
{
if (((id - 0) % 1 != 0) && (id != 4294967040)) 
{ 
 isValid = false; 
} 
} 
return isValid;
}


/// <summary>
/// Accepts 0 to 255 characters, e.g. a 255-character label passes and a 256-character one fails;
/// null fails before Length is read.
/// </summary>
protected bool IsValidRmrLabel(string rmrlabel)
{
bool isValid = true;
if ((rmrlabel == null) || (rmrlabel.Length < 0) || (rmrlabel.Length > 255)) isValid = false;
return isValid;
}


// Events for internal use
public virtual event PropertyChangedEventHandler PropertyChanged;
/// <summary>
/// Raises PropertyChanged with the given name only when at least one handler is subscribed and
/// _SendNotification is true; otherwise the call has no effect. The sender passed is this instance.
/// </summary>
protected virtual void OnPropertyChanged(string name)
{
if ((PropertyChanged != null) && (_SendNotification))
 PropertyChanged(this, new PropertyChangedEventArgs(name));
}

}
}
