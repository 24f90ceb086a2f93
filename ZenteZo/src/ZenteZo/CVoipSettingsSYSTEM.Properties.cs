/*
 * Exposes the VoIP system settings as bindable properties over the shared backing object
 * _VoipSettingsSYSTEM. Each getter reads the matching field directly. Each numeric setter clamps
 * the incoming value into a fixed range, hands the clamped value to the matching IsValid check,
 * and only if that check passes writes the field and raises PropertyChanged with the property's
 * own name. String setters skip the clamp and go straight to their check. A rejected value leaves
 * the stored setting as it was and raises no notification, so callers and bound views get no sign
 * that the assignment was refused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Timers;
using ZenteZo;

namespace ZenteZo
{
    /// <summary>
    /// Class containing properties associated with Voip Sytstem Settings
    /// </summary>
    public partial class CVoipSettingsSYSTEM : INotifyPropertyChanged
    {
        #region Public Voip Settings properties

        /// <summary>Voip Log RADVISION Logger Messages Builder.</summary>
        public Byte SYSTEM_LOG_RVSIP_MSGBUILDER
        {
            // Reads straight through to the backing object, so it returns whatever was last stored
            // there, even if that was written without going through this setter.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MSGBUILDER;
            }
            // Accepts levels 0 to 8. Anything larger is lowered to 8 rather than refused, so
            // assigning 12 stores 8 if validation passes.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The validator sees the clamped value, not the raw input. If it returns false,
                // the field keeps its old value and no notification is raised.
                if (IsValidSYSTEM_LOG_RVSIP_MSGBUILDER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MSGBUILDER = l_val;

                    // Raised only after the store, so handlers that read the property get the new
                    // value. It fires even when the new value equals the old one. The string must
                    // match the property name exactly for bindings to react.
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_MSGBUILDER");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Authenticator.</summary>
        public Byte SYSTEM_LOG_RVSIP_AUTHENTICATOR
        {
            // Returns the stored level unchanged. No clamping is done on read, so a value written
            // to the backing field by other means comes back as is.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_AUTHENTICATOR;
            }
            // Same 0 to 8 clamp as the other logger levels: 9 and 255 both become 8, while 0
            // through 8 pass through unchanged.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // A false result here makes the whole assignment a silent no-op.
                if (IsValidSYSTEM_LOG_RVSIP_AUTHENTICATOR(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_AUTHENTICATOR = l_val;

                    // If this property is renamed, this literal must be renamed with it, or
                    // listeners will watch a name that never fires.
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_AUTHENTICATOR");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages RegClient.</summary>
        public Byte SYSTEM_LOG_RVSIP_REGCLIENT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_REGCLIENT;
            }
            // 0 to 8 clamp: for example 20 becomes 8 before the validity check.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Only a value accepted by the validator reaches the backing field.
                if (IsValidSYSTEM_LOG_RVSIP_REGCLIENT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_REGCLIENT = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_REGCLIENT");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Subscription.</summary>
        public Byte SYSTEM_LOG_RVSIP_SUBSCRIPTION
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_SUBSCRIPTION;
            }
            // Out-of-range input is lowered to 8 rather than rejected, so a caller cannot tell
            // that its value was changed.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // On success the level is stored and PropertyChanged carries this property's name.
                if (IsValidSYSTEM_LOG_RVSIP_SUBSCRIPTION(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_SUBSCRIPTION = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_SUBSCRIPTION");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages COMPARTMENT.</summary>
        public Byte SYSTEM_LOG_RVSIP_COMPARTMENT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_COMPARTMENT;
            }
            // Clamped to 0 to 8 in the same way as the other per-module log levels.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Validation happens after clamping, so it never sees values above 8.
                if (IsValidSYSTEM_LOG_RVSIP_COMPARTMENT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_COMPARTMENT = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_COMPARTMENT");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Transmitter.</summary>
        public Byte SYSTEM_LOG_RVSIP_TRANSMITTER
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSMITTER;
            }
            // An input of 200 is stored as 8 if the check accepts it.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The store and the notification both depend on this check; neither happens
                // without the other.
                if (IsValidSYSTEM_LOG_RVSIP_TRANSMITTER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSMITTER = l_val;

                    // Notification is raised on every accepted assignment, whether or not the
                    // value changed.
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_TRANSMITTER");
                }
            }
        }


        /// <summary>Voip Log RADVISION Logger Messages ADS RList.</summary>
        public Byte SYSTEM_LOG_RVSIP_ADS_RLIST
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RLIST;
            }
            // Same upper bound of 8 applies; there is no per-module difference in range.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // A rejected level leaves the earlier value in the backing field.
                if (IsValidSYSTEM_LOG_RVSIP_ADS_RLIST(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RLIST = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_RLIST");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages ADS RA.</summary>
        public Byte SYSTEM_LOG_RVSIP_ADS_RA
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RA;
            }
            // Values 0 through 8 are stored as given; 9 upward collapse to 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The clamped level is what gets validated and stored.
                if (IsValidSYSTEM_LOG_RVSIP_ADS_RA(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RA = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_RA");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages ADS RPool.</summary>
        public Byte SYSTEM_LOG_RVSIP_ADS_RPOOL
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RPOOL;
            }
            // Clamp to 8 before checking: 10 becomes 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Store and notify only when the validator accepts the level.
                if (IsValidSYSTEM_LOG_RVSIP_ADS_RPOOL(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RPOOL = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_RPOOL");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages ADS Hash.</summary>
        public Byte SYSTEM_LOG_RVSIP_ADS_HASH
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_HASH;
            }
            // Input above 8 is silently lowered, never refused for being too large.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The validator decides alone; a false result discards the value.
                if (IsValidSYSTEM_LOG_RVSIP_ADS_HASH(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_HASH = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_HASH");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages ADS Priority Queue.</summary>
        public Byte SYSTEM_LOG_RVSIP_ADS_PQUEUE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_PQUEUE;
            }
            // Levels are capped at 8 exactly as in the neighbouring logger settings.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // No notification is raised if this check fails.
                if (IsValidSYSTEM_LOG_RVSIP_ADS_PQUEUE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_PQUEUE = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_PQUEUE");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Semaphore.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_SEMAPHONE
        {
            // The property name is spelled SEMAPHONE, and the backing field and notification
            // string use the same spelling, so all three must be kept in step.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SEMAPHONE;
            }
            // A level of 15 becomes 8 before validation.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The clamped level goes to the matching validator before anything is stored.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_SEMAPHONE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SEMAPHONE = l_val;

                    // This literal carries the same spelling as the property, which is what lets
                    // bindings match it.
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_SEMAPHONE");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Mutex.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_MUTEX
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MUTEX;
            }
            // Capped at 8; nothing above that ever reaches the backing field.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // A false result leaves both the field and any bound view unchanged.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_MUTEX(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MUTEX = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_MUTEX");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Lock.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_LOCK
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_LOCK;
            }
            // Clamp then validate, in that order, so the validator only ever receives 0 to 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Accepted levels are written and then announced.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_LOCK(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_LOCK = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_LOCK");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Memory.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_MEMORY
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MEMORY;
            }
            // 0 to 8 range: assigning 9 stores 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Store only on a passing check.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_MEMORY(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MEMORY = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_MEMORY");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Thread.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_THREAD
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_THREAD;
            }
            // Same 0 to 8 cap as the other core logger levels.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The validator sees the clamped value and gates both the write and the event.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_THREAD(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_THREAD = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_THREAD");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Queue.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_QUEUE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_QUEUE;
            }
            // Any level above 8 is treated as 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Rejected input is dropped without notification.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_QUEUE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_QUEUE = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_QUEUE");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Timer.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_TIMER
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMER;
            }
            // Lowered to 8 if larger, for example 100 becomes 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Write and notify only when this check returns true.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TIMER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMER = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TIMER");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Timestamp.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_TIMESTAMP
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMESTAMP;
            }
            // Levels 0 to 8 pass; larger ones become 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // A failed check leaves the stored level untouched.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TIMESTAMP(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMESTAMP = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TIMESTAMP");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Clock.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_CLOCK
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_CLOCK;
            }
            // Clamp to 8 before validation, as with the other logger levels.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The event follows the store, so handlers read the new level.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_CLOCK(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_CLOCK = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_CLOCK");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Transport Manager.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_TM
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TM;
            }
            // Input of 50 is reduced to 8 before it reaches the validator.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Stored only if the validator accepts the clamped level.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TM(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TM = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TM");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Socket.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_SOCKET
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SOCKET;
            }
            // Capped at 8 like every other logger level in this class.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Rejection here is silent to the caller.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_SOCKET(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SOCKET = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_SOCKET");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Port Range.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_PORTRANGE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_PORTRANGE;
            }
            // 0 to 8: a value of 11 becomes 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Only validated levels are written back.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_PORTRANGE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_PORTRANGE = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_PORTRANGE");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Select.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_SELECT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SELECT;
            }
            // Values above 8 are lowered, never refused for size.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The clamped value is validated, stored and announced in that order.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_SELECT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SELECT = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_SELECT");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Host.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_HOST
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_HOST;
            }
            // Same 0 to 8 clamp applies.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // If this returns false, nothing changes and no event fires.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_HOST(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_HOST = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_HOST");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core TLS.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_TLS
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TLS;
            }
            // Clamp then validate: assigning 255 stores 8 if accepted.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Write and notification both depend on this check.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TLS(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TLS = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TLS");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages Core Ares.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE_ARES
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_ARES;
            }
            // 0 to 8 range, with larger input brought down to 8.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // A rejected value is discarded without any signal.
                if (IsValidSYSTEM_LOG_RVSIP_CORE_ARES(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_ARES = l_val;

                    // The literal must track the property name for data binding to see the change.
                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_ARES");
                }
            }
        }




        /// <summary>Voip Log RADVISION Logger Messages Core.</summary>
        public Byte SYSTEM_LOG_RVSIP_CORE
        {
            // Returns this module's stored level. It is a separate field from the per-submodule
            // core levels above.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE;
            }
            // This module-wide setting is capped at 8 like its submodules. Changing it does not
            // touch the other core fields here.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Validated after clamping; a false result leaves the old level in place.
                if (IsValidSYSTEM_LOG_RVSIP_CORE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE");
                }
            }
        }

        /// <summary>Voip Log RADVISION Logger Messages ADS.</summary>
        public Byte SYSTEM_LOG_RVSIP_ADS
        {
            // Returns the module-wide level, which is stored separately from the individual
            // per-component levels above.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS;
            }
            // Capped at 8; assigning this does not change the per-component levels.
            set
            {
                Byte l_val = value;
                if (l_val > 8)
                {
                    l_val = 8;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Store and notify only on a passing check.
                if (IsValidSYSTEM_LOG_RVSIP_ADS(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS = l_val;

                    OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS");
                }
            }
        }

        /// <summary>The secondary registrar when the primary cannot be reached .</summary>
        public String SYSTEM_SECONDARY_REGISTRAR_ADDRESS
        {
            // Returns the stored string as is; it may be null or empty if that is what the backing
            // object holds.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS;
            }
            // No range applies to strings. The value, including null or an empty string, reaches
            // the validator unchanged, and the validator alone decides whether it replaces the
            // stored address.
            set
            {
                String l_val = value;

                // Whatever format rules apply to the address are enforced only by this check;
                // nothing else in the setter inspects the text.
                if (IsValidSYSTEM_SECONDARY_REGISTRAR_ADDRESS(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = l_val;

                    // Raised only for an accepted address, so bound views never show a refused one
                    // as current.
                    OnPropertyChanged("SYSTEM_SECONDARY_REGISTRAR_ADDRESS");
                }
            }
        }

        /// <summary>The port of the secondary registrar.</summary>
        public UInt16 SYSTEM_SECONDARY_REGISTRAR_PORT
        {
            // Returns the stored secondary registrar port.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT;
            }
            // Ports below 1025 are raised to 1025, so 0 to 1024 can never be stored through this
            // setter. For example, 80 becomes 1025.
            set
            {
                UInt16 l_val = value;
                if (l_val > 65535)
                {
                    l_val = 65535;
                }
                if (l_val < 1025)
                {
                    l_val = 1025;
                }

                // The raised port, not the caller's original number, is what gets validated and
                // stored.
                if (IsValidSYSTEM_SECONDARY_REGISTRAR_PORT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT = l_val;

                    OnPropertyChanged("SYSTEM_SECONDARY_REGISTRAR_PORT");
                }
            }
        }

        /// <summary>The address of the secondary obp.</summary>
        public String SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS
        {
            // Returns the stored proxy address string unchanged.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS;
            }
            // Passed to the validator as given, with no trimming or clamping.
            set
            {
                String l_val = value;

                // A refused address leaves the earlier one in place with no event.
                if (IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = l_val;

                    OnPropertyChanged("SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS");
                }
            }
        }

        /// <summary>The port of the secondary obp.</summary>
        public UInt16 SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT;
            }
            // Same port rule as the registrar: a value under 1025, such as 443, is stored as 1025.
            set
            {
                UInt16 l_val = value;
                if (l_val > 65535)
                {
                    l_val = 65535;
                }
                if (l_val < 1025)
                {
                    l_val = 1025;
                }

                // Only a port accepted by the validator is written and announced.
                if (IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_PORT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT = l_val;

                    OnPropertyChanged("SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT");
                }
            }
        }

        /// <summary>
        /// From timp_conf. Not in the Timp 2.3.
        /// Digitmap shortTimer (in 10 msec units).
        /// </summary>
        /// <remarks>Relevant only for PSTN termination gateways and is used as Dial Tone off timer. 
        /// The range T-BASE is from 5 to 50. Default is 15 (150 msec).</remarks>
        public Byte SYSTEM_DIGIT_MAP_SHORT_TIMER
        {
            // Returns the stored short timer in the units given above.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER;
            }
            // Clamped to 5 to 50 before validation, so out-of-range input is adjusted rather than
            // refused.
            set
            {
                Byte l_val = value;
                if (l_val > 50)  // Range: 5 - 50
                {
                    l_val = 50;
                }
                // Values under 5 are raised: assigning 2 stores 5, which is 50 msec in 10 msec
                // units.
                if (l_val < 5)
                {
                    l_val = 5;
                }

                // The validator receives a value already inside 5 to 50.
                if (IsValidSYSTEM_DIGIT_MAP_SHORT_TIMER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER = l_val;

                    OnPropertyChanged("SYSTEM_DIGIT_MAP_SHORT_TIMER");
                }
            }
        }

        /// <summary>
        /// From timp_conf. Not in the Timp 2.3.
        /// Digitmap LongTimer (in 10 msec units).
        /// </summary>
        /// <remarks>Time after which dialling a digit must be completed. 
        /// The range T-BASE is from 10 to 100. Default is 35 (350 msec).</remarks>
        public Byte SYSTEM_DIGIT_MAP_LONGTIMER
        {
            // Returns the stored long timer.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER;
            }
            // Clamped to 10 to 100: assigning 150 stores 100, which is one second in 10 msec
            // units.
            set
            {
                Byte l_val = value;
                if (l_val > 100)  // Range: 10 - 100
                {
                    l_val = 100;
                }
                // Input below 10, such as 4, becomes 10, which is 100 msec.
                if (l_val < 10)
                {
                    l_val = 10;
                }

                // Store and notify only if the clamped value passes.
                if (IsValidSYSTEM_DIGIT_MAP_LONGTIMER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER = l_val;

                    OnPropertyChanged("SYSTEM_DIGIT_MAP_LONGTIMER");
                }
            }
        }

        /// <summary>
        /// From timp_conf. Not in the Timp 2.3.
        /// Digitmap Start Timeout (in 10 msec units).
        /// </summary>
        /// <remarks>Time after which the first digit must be dialled. 
        /// The range is from 100 to 5000. Default is 500 (5 sec).</remarks>
        public UInt16 SYSTEM_DIGIT_MAP_START_TIMEOUT
        {
            // Returns the stored start timeout.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT;
            }
            // The range is 100 to 5000, so this setting uses UInt16 because a byte cannot hold the
            // upper part of the range.
            set
            {
                UInt16 l_val = value;
                if (l_val > 5000)
                {
                    l_val = 5000;
                }
                // A small input such as 50 becomes 100, which is one second in 10 msec units.
                if (l_val < 100)
                {
                    l_val = 100;
                }

                // An input of 9000 arrives here as 5000, which is 50 seconds.
                if (IsValidSYSTEM_DIGIT_MAP_START_TIMEOUT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT = l_val;

                    OnPropertyChanged("SYSTEM_DIGIT_MAP_START_TIMEOUT");
                }
            }
        }

        /// <summary>0 (Disable) or 1 (Enable) the Obp.</summary>
        public Byte SYSTEM_SECONDARY_ENABLE
        {
            // Returns the stored flag; 0 means disabled and 1 means enabled.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE;
            }
            // Any value above 1 is treated as 1, so assigning 5 turns the flag on rather than
            // being refused.
            set
            {
                Byte l_val = value;
                if (l_val > 1)   // The range: 0, 1
                {
                    l_val = 1;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The flag is stored and announced only if the validator accepts it.
                if (IsValidSYSTEM_SECONDARY_ENABLE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE = l_val;

                    OnPropertyChanged("SYSTEM_SECONDARY_ENABLE");
                }
            }
        }

        /// <summary>DSCP tagging for the Sip Messages.</summary>
        public Byte SYSTEM_SIP_DSCP_PACKET_TAGGING
        {
            // Returns the stored DSCP value for signalling packets.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING;
            }
            // Clamped to 63, the largest value that fits the six-bit DSCP field, so 64 or 255
            // become 63.
            set
            {
                Byte l_val = value;
                if (l_val > 63)
                {
                    l_val = 63;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Validation sees the clamped code point; a rejection leaves the old tag in place.
                if (IsValidSYSTEM_SIP_DSCP_PACKET_TAGGING(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING = l_val;

                    OnPropertyChanged("SYSTEM_SIP_DSCP_PACKET_TAGGING");
                }
            }
        }

        /// <summary>DSCP tagging for the RTP packets.</summary>
        public Byte SYSTEM_RTP_DSCP_PACKET_TAGGING
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING;
            }
            // Same 0 to 63 clamp as the signalling DSCP setting; the two values are stored
            // independently.
            set
            {
                Byte l_val = value;
                if (l_val > 63)
                {
                    l_val = 63;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Store and notify only on a passing check.
                if (IsValidSYSTEM_RTP_DSCP_PACKET_TAGGING(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING = l_val;

                    OnPropertyChanged("SYSTEM_RTP_DSCP_PACKET_TAGGING");
                }
            }
        }

        /// <summary>The lowest port for the available channels.  The range is 1025-65535.  When a call is placed the first available port is assigned.</summary>
        public UInt16 SYSTEM_RTP_START_PORT
        {
            // Returns the stored first port of the media port range.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT;
            }
            // Ports under 1025 are raised to 1025, so 5000 is kept while 1000 becomes 1025.
            set
            {
                UInt16 l_val = value;
                if (l_val > 65535)
                {
                    l_val = 65535;
                }
                if (l_val < 1025)
                {
                    l_val = 1025;
                }

                // The adjusted port is what the validator sees and what gets stored.
                if (IsValidSYSTEM_RTP_START_PORT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT = l_val;

                    OnPropertyChanged("SYSTEM_RTP_START_PORT");
                }
            }
        }

        /// <summary>The number of RTP ports in the range.</summary>
        public UInt16 SYSTEM_RTP_RANGE
        {
            // Returns the stored number of ports in the media range.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_RTP_RANGE;
            }
            // Clamped to 10 to 5000 ports: 3 becomes 10, and 6000 becomes 5000.
            set
            {
                UInt16 l_val = value;
                if (l_val > 5000)
                {
                    l_val = 5000;
                }
                if (l_val < 10)
                {
                    l_val = 10;
                }

                // This setting and the start port are clamped and validated separately in their
                // own setters.
                if (IsValidSYSTEM_RTP_RANGE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_RTP_RANGE = l_val;

                    OnPropertyChanged("SYSTEM_RTP_RANGE");
                }
            }
        }

        /// <summary>OBP P-IE-A-Association-Info (OBP Gateway Support).</summary>
        public Byte SYSTEM_OBP_ENABLE
        {
            // Returns the stored 0 or 1 flag.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE;
            }
            // Values above 1 become 1, so any non-zero input enables the feature.
            set
            {
                Byte l_val = value;
                if (l_val > 1)   // The range: 0, 1
                {
                    l_val = 1;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Only an accepted flag is written and announced.
                if (IsValidSYSTEM_OBP_ENABLE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE = l_val;

                    OnPropertyChanged("SYSTEM_OBP_ENABLE");
                }
            }
        }

        /// <summary>Enable or Disable the svsproxy.  If 'yes' outbound proxy address must be a valid IP address.</summary>
        public Byte SYSTEM_SECONDARY_OBPENABLE
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE;
            }
            // Any non-zero input is stored as 1.
            set
            {
                Byte l_val = value;
                if (l_val > 1)   // The range: 0, 1
                {
                    l_val = 1;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The flag is stored only if this check passes. This setter does not itself check
                // the proxy address that the summary ties to it.
                if (IsValidSYSTEM_SECONDARY_OBPENABLE(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE = l_val;

                    OnPropertyChanged("SYSTEM_SECONDARY_OBPENABLE");
                }
            }
        }

        /// <summary>The Voip Private Key.</summary>
        public String SYSTEM_PRIVATE_KEY
        {
            // Returns the stored key text as held by the backing object.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_PRIVATE_KEY;
            }
            // The text is passed to the validator exactly as supplied, with no trimming or length
            // limit applied here.
            set
            {
                String l_val = value;

                // A refused key leaves the previous key in the backing field and raises no event.
                if (IsValidSYSTEM_PRIVATE_KEY(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_PRIVATE_KEY = l_val;

                    // Listeners are told of the change by name only; the key text is not passed
                    // along with the event.
                    OnPropertyChanged("SYSTEM_PRIVATE_KEY");
                }
            }
        }

        /// <summary>The Voip CAcert Certificate.</summary>
        public String SYSTEM_CACERT_LIST
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_CACERT_LIST;
            }
            // Strings are not clamped; the certificate text goes straight to its validator.
            set
            {
                String l_val = value;

                // Stored and announced only if accepted.
                if (IsValidSYSTEM_CACERT_LIST(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_CACERT_LIST = l_val;

                    OnPropertyChanged("SYSTEM_CACERT_LIST");
                }
            }
        }

        /// <summary>The X509 Certificate SHA-1 Fingerprint.</summary>
        public String SYSTEM_LOCAL_CERT
        {
            // Returns the stored certificate string unchanged.
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_LOCAL_CERT;
            }
            // Null or empty input reaches the validator as is, and the validator decides whether
            // it is accepted.
            set
            {
                String l_val = value;

                // A rejected value leaves the earlier certificate string in place.
                if (IsValidSYSTEM_LOCAL_CERT(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_LOCAL_CERT = l_val;

                    OnPropertyChanged("SYSTEM_LOCAL_CERT");
                }
            }
        }

        /// <summary>Enable or Disable SRTP handling (Enable, Disable).</summary>
        public Byte SYSTEM_ENABLE_SRTP
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP;
            }
            // Any value above 1 becomes 1, which enables the feature.
            set
            {
                Byte l_val = value;
                if (l_val > 1)   // The range: 0, 1
                {
                    l_val = 1;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Store and notify only on a passing check.
                if (IsValidSYSTEM_ENABLE_SRTP(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP = l_val;

                    OnPropertyChanged("SYSTEM_ENABLE_SRTP");
                }
            }
        }

        /// <summary>Enable or Disable or Not Use the SRTCP handling.</summary>
        public Byte SYSTEM_ENABLE_SRTCP
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTCP;
            }
            // Three states, 0 to 2; any larger input becomes 2, the last state, rather than being
            // refused.
            set
            {
                Byte l_val = value;
                if (l_val > 2)   // The range: 0, 1, 2
                {
                    l_val = 2;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The clamped state is validated before it is written.
                if (IsValidSYSTEM_ENABLE_SRTCP(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTCP = l_val;

                    OnPropertyChanged("SYSTEM_ENABLE_SRTCP");
                }
            }
        }

        /// <summary>Select the cipher used for SRTP 0=AF 1=SED 2=null.</summary>
        public Byte SYSTEM_SRTP_CIPHER
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SRTP_CIPHER;
            }
            // Values above 2 are mapped to option 2, so 7 selects the same option as 2.
            set
            {
                Byte l_val = value;
                if (l_val > 2)   // The range: 0, 1, 2
                {
                    l_val = 2;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // Store and notify only if the clamped option passes.
                if (IsValidSYSTEM_SRTP_CIPHER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SRTP_CIPHER = l_val;

                    OnPropertyChanged("SYSTEM_SRTP_CIPHER");
                }
            }
        }

        /// <summary>Select the mac used for SRTP 0=mac_sha_1 1= mac_null.</summary>
        public Byte SYSTEM_SRTP_MAC
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SRTP_MAC;
            }
            // Only two options exist, so anything above 1 is stored as option 1.
            set
            {
                Byte l_val = value;
                if (l_val > 1)   // The range: 0, 1
                {
                    l_val = 1;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // A refused choice leaves the earlier one in place.
                if (IsValidSYSTEM_SRTP_MAC(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SRTP_MAC = l_val;

                    OnPropertyChanged("SYSTEM_SRTP_MAC");
                }
            }
        }

        /// <summary>SRTP KDR.</summary>
        public Byte SYSTEM_SRTP_KDR_OFFER
        {
            get
            {
                return _VoipSettingsSYSTEM.SYSTEM_SRTP_KDR_OFFER;
            }
            // Clamped to 0 to 24: assigning 30 stores 24.
            set
            {
                Byte l_val = value;
                if (l_val > 24)   // The range: 0 - 24
                {
                    l_val = 24;
                }
                if (l_val < 0)
                {
                    l_val = 0;
                }

                // The clamped value is validated and, if accepted, stored.
                if (IsValidSYSTEM_SRTP_KDR_OFFER(l_val))
                {
                    _VoipSettingsSYSTEM.SYSTEM_SRTP_KDR_OFFER = l_val;

                    // Raised after the store, like every other setter in this class.
                    OnPropertyChanged("SYSTEM_SRTP_KDR_OFFER");
                }
            }
        }

        #endregion // Public Voip Settings properties
    }
}
