using System.Xml.Linq;
using System;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region Specific RmrProtocol CTimedEvent Converters

        /// <summary>
        /// Converts the RoomR v3 Protocol to v4.
        /// </summary>
        /// <param name="obj">v3 CTimedEvent.</param>
        /// <returns><see cref="RmrProtocol_V4.CTimedEvent"/></returns>
        public static RmrProtocol_V4.CTimedEvent ConvertUp(this IxteLix.CTimedEvent obj)
        {
            // This is a field-by-field copy. Only LocationID needs its own version conversion; all
            // other fields have the same types in v3 and v4.
            return new RmrProtocol_V4.CTimedEvent
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence                
            };
        }

        /// <summary>
        /// Converts the RoomR Protocol v4 to v3.
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V4.CTimedEvent"/></param>
        /// <returns>v3 CTimedEvent.</returns>
        public static IxteLix.CTimedEvent ConvertDown(this RmrProtocol_V4.CTimedEvent obj)
        {
            // This is the exact inverse of the v3-to-v4 copy, with LocationID converted down.
            return new IxteLix.CTimedEvent
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR v4 Protocol to v5.
        /// </summary>
        /// <param name="obj">v4 CTimedEvent.</param>
        /// <returns><see cref="SellaLin.CTimedEvent"/></returns>
        public static SellaLin.CTimedEvent ConvertUp(this RmrProtocol_V4.CTimedEvent obj)
        {
            // RoomLocationID must also go through its own converter, like LocationID.
            return new SellaLin.CTimedEvent
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR Protocol v5 to v4.
        /// </summary>
        /// <param name="obj"><see cref="SellaLin.CTimedEvent"/></param>
        /// <returns>v4 CTimedEvent.</returns>
        public static RmrProtocol_V4.CTimedEvent ConvertDown(this SellaLin.CTimedEvent obj)
        {
            // This is the inverse of the v4-to-v5 copy, with both location IDs converted down.
            return new RmrProtocol_V4.CTimedEvent
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR v5 Protocol to v6.
        /// </summary>
        /// <param name="obj">v5 CTimedEvent.</param>
        /// <returns><see cref="NorvaVex.CTimedEvent"/></returns>
        public static NorvaVex.CTimedEvent ConvertUp(this SellaLin.CTimedEvent obj)
        {
            // The v6 event has no RoomLocationID assignment, so the v5 room location is not
            // carried across.
            return new NorvaVex.CTimedEvent
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR Protocol v6 to v5.
        /// </summary>
        /// <param name="obj"><see cref="NorvaVex.CTimedEvent"/></param>
        /// <returns>v5 CTimedEvent.</returns>
        public static SellaLin.CTimedEvent ConvertDown(this NorvaVex.CTimedEvent obj)
        {
            // No RoomLocationID is set here, so the v5 field keeps whatever the constructor gives
            // it.
            return new SellaLin.CTimedEvent()
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR v6 Protocol to v7.
        /// </summary>
        /// <param name="obj">v6 CTimedEvent.</param>
        /// <returns><see cref="RmrProtocol_V7.CTimedEvent"/></returns>
        public static RmrProtocol_V7.CTimedEvent ConvertUp(this NorvaVex.CTimedEvent obj)
        {
            // This is a plain copy; only LocationID changes between v6 and v7 events.
            return new RmrProtocol_V7.CTimedEvent()
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR Protocol v7 to v6.
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V7.CTimedEvent"/></param>
        /// <returns>v6 CTimedEvent.</returns>
        public static NorvaVex.CTimedEvent ConvertDown(this RmrProtocol_V7.CTimedEvent obj)
        {
            // This is the inverse of the v6-to-v7 event copy.
            return new NorvaVex.CTimedEvent
            {
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR v7 Protocol to v8.
        /// </summary>
        /// <param name="obj">v7 CTimedEvent.</param>
        /// <returns><see cref="BradeTia.CTimedEvent"/></returns>
        public static BradeTia.CTimedEvent ConvertUp(this RmrProtocol_V7.CTimedEvent obj)
        {
            // This is a plain copy; only LocationID is converted.
            return new BradeTia.CTimedEvent()
            {
                //Completed saved properties or classes
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence
            };
        }

        /// <summary>
        /// Converts the RoomR Protocol v8 to v7.
        /// </summary>
        /// <param name="obj"><see cref="BradeTia.CTimedEvent"/></param>
        /// <returns>v7 CTimedEvent.</returns>
        public static RmrProtocol_V7.CTimedEvent ConvertDown(this BradeTia.CTimedEvent obj)
        {
            // This is the inverse of the v7-to-v8 event copy.
            return new RmrProtocol_V7.CTimedEvent()
            {
                Description = obj.Description,
                EndDate = obj.EndDate,
                EndTime = obj.EndTime,
                EventType = obj.EventType,
                HasExpirationTime = obj.HasExpirationTime,
                HasValidData = obj.HasValidData,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                MonthlyRecurrenceType = obj.MonthlyRecurrenceType,
                Name = obj.Name,
                NumberOccurrences = obj.NumberOccurrences,
                RepeatCount = obj.RepeatCount,
                StartDate = obj.StartDate,
                StartTime = obj.StartTime,
                WeekdayRecurrence = obj.WeekdayRecurrence,
                WeeklyRecurrence = obj.WeeklyRecurrence,
            };
        }

        /// <summary>
        /// Converts the RoomR v9 Protocol to v10.
        /// </summary>
        /// <param name="obj">v9 CTimedEvent</param>
        /// <returns><see cref="RmrProtocol_V10.CTimedEvent"/></returns>
        public static RmrProtocol_V10.CTimedEvent ConvertUp(this WelsaTro.CTimedEvent obj)
        {
            // From v9 on, conversion goes through XML instead of copying fields. The v9 object
            // serialises itself into a wrapper element, and the new version parses it back, so
            // fields with the same name carry over by element name.
            RmrProtocol_V10.CTimedEvent newObject = new RmrProtocol_V10.CTimedEvent();
            XElement xElement = new XElement("CTimedEvent");
            // ToXml adds the serialised event as a child of the wrapper. FirstNode is that child,
            // not the wrapper itself.
            obj.ToXml(ref xElement, "", 0);
            // If ToXml wrote nothing, FirstNode is null and the cast yields null, which is then
            // passed to FromXml.
            newObject.FromXml(xElement.FirstNode as XElement, "", false, true);

            return newObject;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Converts the RoomR v10 Protocol to v9.
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V10.CTimedEvent"/></param>
        /// <returns>v9 CTimedEvent</returns>
        public static WelsaTro.CTimedEvent ConvertDown(this RmrProtocol_V10.CTimedEvent obj)
        {
            // This is the same XML round trip in the opposite direction. The v9 parser reads the
            // v10 output, so any element it does not know depends on how FromXml treats it.
            WelsaTro.CTimedEvent newObject = new WelsaTro.CTimedEvent();
            XElement xElement = new XElement("CTimedEvent");
            obj.ToXml(ref xElement, "", 0);
            newObject.FromXml(xElement.FirstNode as XElement, "", false, true);

            return newObject;
        }
        #endif

        /// <summary>
        /// Converts the LocationID of a RoomR v9 CTimedEvent down, in place.
        /// </summary>
        /// <param name="newObj"><see langword="this"/> <see cref="WelsaTro.CTimedEvent"/> </param>
        /// <returns>The same v9 CTimedEvent</returns>
        public static WelsaTro.CTimedEvent ConvertDown(this WelsaTro.CTimedEvent newObj)
        {
            // Only LocationID is converted; every other field is left as it is.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        #endregion


        #region Specific RmrProtocol CTimedEvents Converters


        /// <summary>
        /// Convert a v3 CTimedEvents to v4
        /// </summary>
        /// <param name="obj"><see cref="IxteLix.CTimedEvents"/></param>
        /// <returns><see cref="RmrProtocol_V4.CTimedEvents"/></returns>
        public static RmrProtocol_V4.CTimedEvents ConvertUp(this IxteLix.CTimedEvents obj)
        {
            // The target array has the same length as the source, so the event order and count are
            // kept. A null TimedEvent array throws NullReferenceException.
            var newObj = new RmrProtocol_V4.CTimedEvents()
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                TimedEvent = new RmrProtocol_V4.CTimedEvent[obj.TimedEvent.Length]
            };

            // Each event is converted with the matching per-event ConvertUp. An empty list gives
            // an empty array.
            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v4 CTimedEvents to v3
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V4.CTimedEvents"/></param>
        /// <returns><see cref="IxteLix.CTimedEvents"/></returns>
        public static IxteLix.CTimedEvents ConvertDown(this RmrProtocol_V4.CTimedEvents obj)
        {
            // The array is sized from the v4 source, so each slot is filled by the loop below.
            var newObj = new IxteLix.CTimedEvents()
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                TimedEvent = new IxteLix.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v4 CTimedEvents to v5
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V4.CTimedEvents"/></param>
        /// <returns><see cref="SellaLin.CTimedEvents"/></returns>
        public static SellaLin.CTimedEvents ConvertUp(this RmrProtocol_V4.CTimedEvents obj)
        {
            // The list-level RoomLocationID is converted alongside LocationID, as in the per-event
            // v4-to-v5 conversion.
            var newObj = new SellaLin.CTimedEvents
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                TimedEvent = new SellaLin.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v5 CTimedEvents to v4.
        /// </summary>
        /// <param name="obj"><see cref="SellaLin.CTimedEvents"/></param>
        /// <returns>v4 CTimedEvents.</returns>
        public static RmrProtocol_V4.CTimedEvents ConvertDown(this SellaLin.CTimedEvents obj)
        {
            // Both location IDs are converted down to keep the v4 list consistent with its events.
            var newObj = new RmrProtocol_V4.CTimedEvents
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                TimedEvent = new RmrProtocol_V4.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v5 CTimedEvents to v6.
        /// </summary>
        /// <param name="obj"><see cref="SellaLin.CTimedEvents"/></param>
        /// <returns>v6 CTimedEvents.</returns>
        public static NorvaVex.CTimedEvents ConvertUp(this SellaLin.CTimedEvents obj)
        {
            // The v6 list has no RoomLocationID, so that v5 field is not carried up.
            var newObj = new NorvaVex.CTimedEvents
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                TimedEvent = new NorvaVex.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v6 CTimedEvents to v5
        /// </summary>
        /// <param name="obj"><see cref="NorvaVex.CTimedEvents"/></param>
        /// <returns>v5 CTimedEvents.</returns>
        public static SellaLin.CTimedEvents ConvertDown(this NorvaVex.CTimedEvents obj)
        {
            // The v5 list RoomLocationID is not set from v6 data.
            var newObj = new SellaLin.CTimedEvents
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                TimedEvent = new SellaLin.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v6 CTimedEvents to v7.
        /// </summary>
        /// <param name="obj"><see cref="NorvaVex.CTimedEvents"/></param>
        /// <returns>v7 CTimedEvents.</returns>
        public static RmrProtocol_V7.CTimedEvents ConvertUp(this NorvaVex.CTimedEvents obj)
        {
            // The array length matches the source; the events are converted one by one below.
            var newObj = new RmrProtocol_V7.CTimedEvents()
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                TimedEvent = new RmrProtocol_V7.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v7 CTimedEvents to v6
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V7.CTimedEvents"/></param>
        /// <returns>v6 CTimedEvents.</returns>
        public static NorvaVex.CTimedEvents ConvertDown(this RmrProtocol_V7.CTimedEvents obj)
        {
            // The array length matches the v7 source.
            var newObj = new NorvaVex.CTimedEvents
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                TimedEvent = new NorvaVex.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v7 CTimedEvents to v8.
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V7.CTimedEvents"/></param>
        /// <returns>v8 CTimedEvents.</returns>
        public static BradeTia.CTimedEvents ConvertUp(this RmrProtocol_V7.CTimedEvents obj)
        {
            // The array length matches the source, and order is preserved.
            var newObj = new BradeTia.CTimedEvents()
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                TimedEvent = new BradeTia.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v8 CTimedEvents to v7
        /// </summary>
        /// <param name="obj"><see cref="BradeTia.CTimedEvents"/></param>
        /// <returns>v7 CTimedEvents.</returns>
        public static RmrProtocol_V7.CTimedEvents ConvertDown(this BradeTia.CTimedEvents obj)
        {
            // The array length matches the v8 source, and order is preserved.
            var newObj = new RmrProtocol_V7.CTimedEvents
            {
                //Completed saved properties or classes
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                TimedEvent = new RmrProtocol_V7.CTimedEvent[obj.TimedEvent.Length]
            };

            for (int i = 0; i < obj.TimedEvent.Length; i++)
            {
                newObj.TimedEvent[i] = obj.TimedEvent[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// Converts a v9 CTimedEvents to v10.
        /// </summary>
        /// <param name="obj"><see cref="WelsaTro.CTimedEvents"/>(null not allowed)</param>
        /// <returns>v10 CTimedEvents.</returns>
        public static RmrProtocol_V10.CTimedEvents ConvertUp(this WelsaTro.CTimedEvents obj)
        {
            // The list is serialised as a whole, so every contained event is carried by the XML
            // round trip without a per-event loop.
            RmrProtocol_V10.CTimedEvents newObject = new RmrProtocol_V10.CTimedEvents();
            XElement xElement = new XElement("CTimedEvents");
            obj.ToXml(ref xElement, "", 0);
            // FirstNode is the serialised list element written inside the "CTimedEvents" wrapper.
            newObject.FromXml(xElement.FirstNode as XElement, "", false, true);
            return newObject;
        }

        /// <summary>
        /// Converts a v10 CTimedEvents to v9.
        /// </summary>
        /// <param name="obj"><see cref="RmrProtocol_V10.CTimedEvents"/>(null not allowed)</param>
        /// <returns>v9 CTimedEvents.</returns>
        public static WelsaTro.CTimedEvents ConvertDown(this RmrProtocol_V10.CTimedEvents obj)
        {
            // The whole list is converted through XML, the same way as ConvertUp.
            WelsaTro.CTimedEvents newObject = new WelsaTro.CTimedEvents();
            XElement xElement = new XElement("CTimedEvents");
            obj.ToXml(ref xElement, "", 0);
            // FirstNode is the serialised v10 list written inside the wrapper.
            newObject.FromXml(xElement.FirstNode as XElement, "", false, true);
            return newObject;
        }

        #endregion

        #region Specific CTimpDeviceProps Converters

        /// <summary>
        /// converts a v4 CTimpDeviceProps to v5.
        /// </summary>
        public static SellaLin.CTimpDeviceProps ConvertUp(this RmrProtocol_V4.CTimpDeviceProps obj)
        {
            // This is a field-by-field copy. Nested objects such as Dante, Ethernet, serial, telco
            // and VoIP settings each use their own version converter, while scalars are copied
            // directly.
            var v5TimpProps = new SellaLin.CTimpDeviceProps();

            v5TimpProps.AmpDSPVersion = obj.AmpDSPVersion;
            v5TimpProps.CountryCode = obj.CountryCode;
            v5TimpProps.DanteCardInfo = obj.DanteCardInfo.ConvertUp();
            v5TimpProps.DanteChannelCount = obj.DanteChannelCount;
            v5TimpProps.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            v5TimpProps.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            v5TimpProps.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            v5TimpProps.DeviceType = obj.DeviceType;
            v5TimpProps.DID = obj.DID;
            v5TimpProps.ErrorLogMask = obj.ErrorLogMask;
            v5TimpProps.EthernetValuesObject = obj.EthernetValuesObject.ConvertUp();
            v5TimpProps.ExpansionCardType = obj.ExpansionCardType;
            v5TimpProps.FpgaVersion = obj.FpgaVersion;
            // A fresh array is sized from the source, so the pin count is kept exactly. For
            // example, 8 pins in give 8 pins out, and an empty array gives an empty array. A null
            // GPIOPin throws NullReferenceException.
            v5TimpProps.GPIOPin = new SellaLin.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < v5TimpProps.GPIOPin.Length; i++)
            {
                v5TimpProps.GPIOPin[i] = obj.GPIOPin[i].ConvertUp();
            }
            v5TimpProps.HostDSPVersion = obj.HostDSPVersion;
            v5TimpProps.ID = obj.ID;
            v5TimpProps.Index = obj.Index;
            // The loop is bounded by the destination array, so the source IPMask must have at
            // least as many elements, or IndexOutOfRangeException is thrown. The destination array
            // is never reallocated here, so its length comes from the constructor.
            for (int i = 0; i < v5TimpProps.IPMask.Length; i++)
            {
                v5TimpProps.IPMask[i] = obj.IPMask[i];
            }
            v5TimpProps.LocationID = obj.LocationID.ConvertUp();
            v5TimpProps.MacAddress = obj.MacAddress;
            v5TimpProps.Name = obj.Name;
            v5TimpProps.ObjectID = obj.ObjectID;
            v5TimpProps.ProductID = obj.ProductID;
            v5TimpProps.RoomLocationID = obj.RoomLocationID.ConvertUp();
            v5TimpProps.SatDSPVersion = obj.SatDSPVersion;
            v5TimpProps.SerialNumber = obj.SerialNumber;
            v5TimpProps.SerialPort = obj.SerialPort.ConvertUp();
            v5TimpProps.TelcoConfig = obj.TelcoConfig.ConvertUp();
            v5TimpProps.TelcoDSPVersion = obj.TelcoDSPVersion;
            v5TimpProps.TelcoEnable = obj.TelcoEnable;
            v5TimpProps.TelcoPort = obj.TelcoPort;
            v5TimpProps.TelnetPort = obj.TelnetPort;
            v5TimpProps.VirtualDID = obj.VirtualDID;
            v5TimpProps.VoipBase = obj.VoipBase.ConvertUp();

            return v5TimpProps;
        }

        /// <summary>
        /// Converts a v5 CTimpDeviceProps to v4.
        /// </summary>
        public static RmrProtocol_V4.CTimpDeviceProps ConvertDown(this SellaLin.CTimpDeviceProps obj)
        {
            // This is the inverse of the v4-to-v5 device copy, including RoomLocationID.
            var v4TimpProps = new RmrProtocol_V4.CTimpDeviceProps();

            v4TimpProps.AmpDSPVersion = obj.AmpDSPVersion;
            v4TimpProps.CountryCode = obj.CountryCode;
            v4TimpProps.DanteCardInfo = obj.DanteCardInfo.ConvertDown();
            v4TimpProps.DanteChannelCount = obj.DanteChannelCount;
            v4TimpProps.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            v4TimpProps.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            v4TimpProps.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            v4TimpProps.DeviceType = obj.DeviceType;
            v4TimpProps.DID = obj.DID;
            v4TimpProps.ErrorLogMask = obj.ErrorLogMask;
            v4TimpProps.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            v4TimpProps.ExpansionCardType = obj.ExpansionCardType;
            v4TimpProps.FpgaVersion = obj.FpgaVersion;
            v4TimpProps.GPIOPin = new RmrProtocol_V4.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < v4TimpProps.GPIOPin.Length; i++)
            {
                v4TimpProps.GPIOPin[i] = obj.GPIOPin[i].ConvertDown();
            }
            v4TimpProps.HostDSPVersion = obj.HostDSPVersion;
            v4TimpProps.ID = obj.ID;
            v4TimpProps.Index = obj.Index;
            // The bound comes from the destination array, so the v5 source must hold at least as
            // many mask entries as the v4 target.
            for (int i = 0; i < v4TimpProps.IPMask.Length; i++)
            {
                v4TimpProps.IPMask[i] = obj.IPMask[i];
            }
            v4TimpProps.LocationID = obj.LocationID.ConvertDown();
            v4TimpProps.MacAddress = obj.MacAddress;
            v4TimpProps.Name = obj.Name;
            v4TimpProps.ObjectID = obj.ObjectID;
            v4TimpProps.ProductID = obj.ProductID;
            v4TimpProps.RoomLocationID = obj.RoomLocationID.ConvertDown();
            v4TimpProps.SatDSPVersion = obj.SatDSPVersion;
            v4TimpProps.SerialNumber = obj.SerialNumber;
            v4TimpProps.SerialPort = obj.SerialPort.ConvertDown();
            v4TimpProps.TelcoConfig = obj.TelcoConfig.ConvertDown();
            v4TimpProps.TelcoDSPVersion = obj.TelcoDSPVersion;
            v4TimpProps.TelcoEnable = obj.TelcoEnable;
            v4TimpProps.TelcoPort = obj.TelcoPort;
            v4TimpProps.TelnetPort = obj.TelnetPort;
            v4TimpProps.VirtualDID = obj.VirtualDID;
            v4TimpProps.VoipBase = obj.VoipBase.ConvertDown();

            return v4TimpProps;
        }

        /// <summary>
        /// Converts a v5 CTimpDeviceProps to v6.
        /// </summary>
        public static NorvaVex.CTimpDeviceProps ConvertUp(this SellaLin.CTimpDeviceProps obj)
        {
            // The v6 device props have no RoomLocationID, so the v5 room location is not carried
            // up.
            var v6TimpProps = new NorvaVex.CTimpDeviceProps();

            v6TimpProps.AmpDSPVersion = obj.AmpDSPVersion;
            v6TimpProps.CountryCode = obj.CountryCode;
            v6TimpProps.DanteCardInfo = obj.DanteCardInfo.ConvertUp();
            v6TimpProps.DanteChannelCount = obj.DanteChannelCount;
            v6TimpProps.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            v6TimpProps.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            v6TimpProps.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            v6TimpProps.DeviceType = obj.DeviceType;
            v6TimpProps.DID = obj.DID;
            v6TimpProps.ErrorLogMask = obj.ErrorLogMask;
            v6TimpProps.EthernetValuesObject = obj.EthernetValuesObject.ConvertUp();
            v6TimpProps.ExpansionCardType = obj.ExpansionCardType;
            v6TimpProps.FpgaVersion = obj.FpgaVersion;
            v6TimpProps.GPIOPin = new NorvaVex.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < v6TimpProps.GPIOPin.Length; i++)
            {
                v6TimpProps.GPIOPin[i] = obj.GPIOPin[i].ConvertUp();
            }
            v6TimpProps.HostDSPVersion = obj.HostDSPVersion;
            v6TimpProps.ID = obj.ID;
            v6TimpProps.Index = obj.Index;
            // This copies element by element into the target's preallocated array, bounded by the
            // target length.
            for (int i = 0; i < v6TimpProps.IPMask.Length; i++)
            {
                v6TimpProps.IPMask[i] = obj.IPMask[i];
            }
            v6TimpProps.LocationID = obj.LocationID.ConvertUp();
            v6TimpProps.MacAddress = obj.MacAddress;
            v6TimpProps.Name = obj.Name;
            v6TimpProps.ObjectID = obj.ObjectID;
            v6TimpProps.ProductID = obj.ProductID;
            v6TimpProps.SatDSPVersion = obj.SatDSPVersion;
            v6TimpProps.SerialNumber = obj.SerialNumber;
            v6TimpProps.SerialPort = obj.SerialPort.ConvertUp();
            v6TimpProps.TelcoConfig = obj.TelcoConfig.ConvertUp();
            v6TimpProps.TelcoDSPVersion = obj.TelcoDSPVersion;
            v6TimpProps.TelcoEnable = obj.TelcoEnable;
            v6TimpProps.TelcoPort = obj.TelcoPort;
            v6TimpProps.TelnetPort = obj.TelnetPort;
            v6TimpProps.VirtualDID = obj.VirtualDID;
            v6TimpProps.VoipBase = obj.VoipBase.ConvertUp();

            return v6TimpProps;
        }

        /// <summary>
        /// Converts a v6 CTimpDeviceProps to v5.
        /// </summary>
        public static SellaLin.CTimpDeviceProps ConvertDown(this NorvaVex.CTimpDeviceProps obj)
        {
            // The v5 RoomLocationID is left at its constructed value, since v6 has no source for
            // it.
            var v5TimpProps = new SellaLin.CTimpDeviceProps();

            v5TimpProps.AmpDSPVersion = obj.AmpDSPVersion;
            v5TimpProps.CountryCode = obj.CountryCode;
            v5TimpProps.DanteCardInfo = obj.DanteCardInfo.ConvertDown();
            v5TimpProps.DanteChannelCount = obj.DanteChannelCount;
            v5TimpProps.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            v5TimpProps.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            v5TimpProps.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            v5TimpProps.DeviceType = obj.DeviceType;
            v5TimpProps.DID = obj.DID;
            v5TimpProps.ErrorLogMask = obj.ErrorLogMask;
            v5TimpProps.EthernetValuesObject = obj.EthernetValuesObject.ConvertDown();
            v5TimpProps.ExpansionCardType = obj.ExpansionCardType;
            v5TimpProps.FpgaVersion = obj.FpgaVersion;
            v5TimpProps.GPIOPin = new SellaLin.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < v5TimpProps.GPIOPin.Length; i++)
            {
                v5TimpProps.GPIOPin[i] = obj.GPIOPin[i].ConvertDown();
            }
            v5TimpProps.HostDSPVersion = obj.HostDSPVersion;
            v5TimpProps.ID = obj.ID;
            v5TimpProps.Index = obj.Index;
            // The bound is the target length; a shorter source array throws.
            for (int i = 0; i < v5TimpProps.IPMask.Length; i++)
            {
                v5TimpProps.IPMask[i] = obj.IPMask[i];
            }
            v5TimpProps.LocationID = obj.LocationID.ConvertDown();
            v5TimpProps.MacAddress = obj.MacAddress;
            v5TimpProps.Name = obj.Name;
            v5TimpProps.ObjectID = obj.ObjectID;
            v5TimpProps.ProductID = obj.ProductID;
            v5TimpProps.SatDSPVersion = obj.SatDSPVersion;
            v5TimpProps.SerialNumber = obj.SerialNumber;
            v5TimpProps.SerialPort = obj.SerialPort.ConvertDown();
            v5TimpProps.TelcoConfig = obj.TelcoConfig.ConvertDown();
            v5TimpProps.TelcoDSPVersion = obj.TelcoDSPVersion;
            v5TimpProps.TelcoEnable = obj.TelcoEnable;
            v5TimpProps.TelcoPort = obj.TelcoPort;
            v5TimpProps.TelnetPort = obj.TelnetPort;
            v5TimpProps.VirtualDID = obj.VirtualDID;
            v5TimpProps.VoipBase = obj.VoipBase.ConvertDown();

            return v5TimpProps;
        }


        /// <summary>
        /// Converts a v6 CTimpDeviceProps to v7.
        /// </summary>
        public static RmrProtocol_V7.CTimpDeviceProps ConvertUp(this NorvaVex.CTimpDeviceProps obj)
        {
            // Version 7 changes the shape of the Ethernet, VoIP VLAN, device type, product ID and
            // telnet port data. Those fields are adapted below; everything else is copied.
            var v7TimpProps = new RmrProtocol_V7.CTimpDeviceProps();

            v7TimpProps.AmpDSPVersion = obj.AmpDSPVersion;
            v7TimpProps.CountryCode = obj.CountryCode;
            v7TimpProps.CurrentIPAddress = obj.CurrentIPAddress;
            v7TimpProps.DanteCardInfo = obj.DanteCardInfo.ConvertUp();
            v7TimpProps.DanteChannelCount = obj.DanteChannelCount;
            v7TimpProps.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            v7TimpProps.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            v7TimpProps.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            // Device types and product IDs are renumbered between v6 and v7, so they pass through
            // dedicated mappers instead of a plain copy.
            v7TimpProps.DeviceType = obj.DeviceType.ConvertV6ToV7DataType(0);
            v7TimpProps.DID = obj.DID;
            v7TimpProps.ErrorLogMask = obj.ErrorLogMask;
            // Version 7 holds a list of Ethernet settings where v6 had one object. The v6 object
            // goes into slot 0, which assumes the v7 constructor has already allocated
            // EthernetValues with at least one element.
            v7TimpProps.EthernetValues[0] = obj.EthernetValuesObject.ConvertUp();
            // The ID must be set after ConvertUp, because it overrides whatever ID the converted
            // object carried so that the single entry is tagged 0.
            v7TimpProps.EthernetValues[0].ID = 0;
            v7TimpProps.ExpansionCardType = obj.ExpansionCardType;
            v7TimpProps.FpgaVersion = obj.FpgaVersion;
            v7TimpProps.GPIOPin = new RmrProtocol_V7.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < v7TimpProps.GPIOPin.Length; i++)
            {
                v7TimpProps.GPIOPin[i] = obj.GPIOPin[i].ConvertUp();
            }
            v7TimpProps.HostDSPVersion = obj.HostDSPVersion;
            v7TimpProps.ID = obj.ID;
            v7TimpProps.Index = obj.Index;
            // The same target-bounded copy applies; the v7 IPMask array must already exist.
            for (int i = 0; i < v7TimpProps.IPMask.Length; i++)
            {
                v7TimpProps.IPMask[i] = obj.IPMask[i];
            }
            v7TimpProps.LocationID = obj.LocationID.ConvertUp();
            v7TimpProps.MacAddress = obj.MacAddress;
            v7TimpProps.Name = obj.Name;
            v7TimpProps.ObjectID = obj.ObjectID;
            v7TimpProps.ProductID = obj.ProductID.ConvertProductIDV6ToV7();
            v7TimpProps.SatDSPVersion = obj.SatDSPVersion;
            v7TimpProps.SerialNumber = obj.SerialNumber;
            v7TimpProps.SerialPort = obj.SerialPort.ConvertUp();
            v7TimpProps.TelcoConfig = obj.TelcoConfig.ConvertUp();
            v7TimpProps.TelcoDSPVersion = obj.TelcoDSPVersion;
            v7TimpProps.TelcoEnable = obj.TelcoEnable;
            v7TimpProps.TelcoPort = obj.TelcoPort;
            // Convert.ToUInt16 throws OverflowException when the v6 int is negative or above
            // 65535, so an out-of-range telnet port stops the whole conversion. A valid port such
            // as 23 passes through unchanged.
            v7TimpProps.TelnetPort = Convert.ToUInt16(obj.TelnetPort);
            v7TimpProps.VirtualDID = obj.VirtualDID;
            v7TimpProps.VoipBase = obj.VoipBase.ConvertUp();
            // In v6 the VoIP VLAN settings live inside VoipBase. Version 7 keeps them in a
            // separate VoipVlan object, so they are copied across field by field. This assumes
            // VoipVlan and its EthernetValues array already exist after construction.
            v7TimpProps.VoipVlan.LLDP_MED = obj.VoipBase.LLDP_MED;
            v7TimpProps.VoipVlan.SipVlanPriority = obj.VoipBase.SipVlanPriority;
            v7TimpProps.VoipVlan.UseVoIPVLAN = obj.VoipBase.UseVoIPVLAN;
            // The VLAN Ethernet settings go into slot 0 of the v7 array, in the same way as the
            // main Ethernet values.
            v7TimpProps.VoipVlan.EthernetValues[0] = obj.VoipBase.VoIPVLANEthernetValues.ConvertUp();
            v7TimpProps.VoipVlan.VoipVlanId = obj.VoipBase.VoipVlanId;

            //Try to update LocationNodes if null.
            v7TimpProps.SetLocationNodes(null, false);

            return v7TimpProps;
        }

        /// <summary>
        /// Converts a v7 CTimpDeviceProps to v6.
        /// </summary>
        public static NorvaVex.CTimpDeviceProps ConvertDown(this RmrProtocol_V7.CTimpDeviceProps obj)
        {
            // This reverses the v7 reshaping: one Ethernet entry is taken, device and product IDs
            // are mapped back, and the port is widened to int.
            var v6TimpProps = new NorvaVex.CTimpDeviceProps();

            v6TimpProps.AmpDSPVersion = obj.AmpDSPVersion;
            v6TimpProps.CountryCode = obj.CountryCode;
            v6TimpProps.CurrentIPAddress = obj.CurrentIPAddress;
            v6TimpProps.DanteCardInfo = obj.DanteCardInfo.ConvertDown();
            v6TimpProps.DanteChannelCount = obj.DanteChannelCount;
            v6TimpProps.DanteCustEvtDestinationPort = obj.DanteCustEvtDestinationPort;
            v6TimpProps.DanteCustEvtListenPort = obj.DanteCustEvtListenPort;
            v6TimpProps.DanteCustEvtMulticastIPAddress = obj.DanteCustEvtMulticastIPAddress;
            // This is the reverse of ConvertV6ToV7DataType. It takes no extra argument, unlike the
            // upward call.
            v6TimpProps.DeviceType = obj.DeviceType.ConvertV7ToV6DataType();
            v6TimpProps.DID = obj.DID;
            v6TimpProps.ErrorLogMask = obj.ErrorLogMask;
            // Only slot 0 is carried down into v6's single Ethernet object; any further entries in
            // the v7 list are dropped.
            v6TimpProps.EthernetValuesObject = obj.EthernetValues[0].ConvertDown();
            v6TimpProps.ExpansionCardType = obj.ExpansionCardType;
            v6TimpProps.FpgaVersion = obj.FpgaVersion;
            v6TimpProps.GPIOPin = new NorvaVex.CGPIOPin[obj.GPIOPin.Length];
            for (int i = 0; i < v6TimpProps.GPIOPin.Length; i++)
            {
                v6TimpProps.GPIOPin[i] = obj.GPIOPin[i].ConvertDown();
            }
            v6TimpProps.HostDSPVersion = obj.HostDSPVersion;
            v6TimpProps.ID = obj.ID;
            v6TimpProps.Index = obj.Index;
            // The target-bounded copy means the v7 source must be at least as long as the v6
            // array.
            for (int i = 0; i < v6TimpProps.IPMask.Length; i++)
            {
                v6TimpProps.IPMask[i] = obj.IPMask[i];
            }
            v6TimpProps.LocationID = obj.LocationID.ConvertDown();
            v6TimpProps.MacAddress = obj.MacAddress;
            v6TimpProps.Name = obj.Name;
            v6TimpProps.ObjectID = obj.ObjectID;
            // This is the reverse product ID mapping. It must mirror ConvertProductIDV6ToV7 for a
            // round trip to return the original ID.
            v6TimpProps.ProductID = obj.ProductID.ConvertProductIDV7ToV6();
            v6TimpProps.SatDSPVersion = obj.SatDSPVersion;
            v6TimpProps.SerialNumber = obj.SerialNumber;
            v6TimpProps.SerialPort = obj.SerialPort.ConvertDown();
            v6TimpProps.TelcoConfig = obj.TelcoConfig.ConvertDown();
            v6TimpProps.TelcoDSPVersion = obj.TelcoDSPVersion;
            v6TimpProps.TelcoEnable = obj.TelcoEnable;
            v6TimpProps.TelcoPort = obj.TelcoPort;
            // Widening a ushort to int always fits, so this direction cannot overflow: 65535 stays
            // 65535.
            v6TimpProps.TelnetPort = (int)obj.TelnetPort;
            v6TimpProps.VirtualDID = obj.VirtualDID;
            // The v7 VoipVlan fields are written back into the v6 VoipBase after VoipBase's own
            // conversion, with slot 0 of the VLAN Ethernet list as the v6 VLAN Ethernet values.
            v6TimpProps.VoipBase = obj.VoipBase.ConvertDown();
            v6TimpProps.VoipBase.LLDP_MED = obj.VoipVlan.LLDP_MED;
            v6TimpProps.VoipBase.SipVlanPriority = obj.VoipVlan.SipVlanPriority;
            v6TimpProps.VoipBase.UseVoIPVLAN = obj.VoipVlan.UseVoIPVLAN;
            v6TimpProps.VoipBase.VoIPVLANEthernetValues = obj.VoipVlan.EthernetValues[0].ConvertDown();
            v6TimpProps.VoipBase.VoipVlanId = obj.VoipVlan.VoipVlanId;

            return v6TimpProps;
        }

        #endregion
    }
}
