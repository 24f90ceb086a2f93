/*
 * Exposes system-level VoIP settings as properties that read from and write to one shared backing
 * object, _VoipSettingsSYSTEM. Each getter returns the backing member directly, so this class
 * keeps no copy of its own. Each numeric setter first pulls the incoming value into a fixed range
 * and then passes the result to its matching IsValid method. Only when that method returns true
 * does the setter store the value and raise OnPropertyChanged with the property's own name. String
 * setters skip the range step and go straight to their IsValid check, and a refused value leaves
 * both the stored setting and any listeners untouched.
 */
using System;
using System.ComponentModel;

namespace EvveTor
{
    public partial class CVoipSettingsSYSTEM : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Clamped to 0 through 8 before validation. For example, assigning 12 stores 8 if
        /// IsValidSYSTEM_LOG_RVSIP_STACK accepts 8, and assigning 5 stores 5. Every
        /// SYSTEM_LOG_RVSIP property from here down to SYSTEM_LOG_RVSIP_ADS uses this same range
        /// and the same clamp, validate, store, notify order.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_STACK
        {
            get
            {
                // Reads straight through to the backing object. A change made on
                // _VoipSettingsSYSTEM by other code shows up here at once, but this class raises
                // no PropertyChanged event for it.
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_STACK;
            }
            set
            {
                // Works on a local copy so that the clamped value, not the raw input, is what the
                // validator sees and what gets stored.
                byte storedValue = value;
                // The upper bound is inclusive, because the test is strictly greater than 8: 8
                // stays 8, and 9 becomes 8.
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                // The validator receives the value after clamping. If it returns false, the
                // backing member keeps its old value and no event fires, so the assignment is
                // dropped without an exception.
                if (IsValidSYSTEM_LOG_RVSIP_STACK(storedValue) == true)
                {
                    // The value is stored before the notification, so a PropertyChanged handler
                    // that reads this property sees the new value. The setter does not compare
                    // against the old value, so assigning the current value again still raises the
                    // event once the validator accepts it.
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_STACK = storedValue;
                    // The name is a string literal. It must match the property name exactly for
                    // INotifyPropertyChanged listeners, such as data bindings, to refresh.
                    // Renaming the property without updating this literal silently stops those
                    // updates.
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_STACK");
                }
            }
        }
        /// <summary>
        /// Uses the same 0 to 8 clamp as the stack setting. For instance, 9 is lowered to 8 before
        /// IsValidSYSTEM_LOG_RVSIP_MSGBUILDER is called.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_MSGBUILDER
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MSGBUILDER;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_MSGBUILDER(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_MSGBUILDER = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_MSGBUILDER");
                }
            }
        }
        /// <summary>
        /// Worked trace: assigning 200 gives storedValue 8 after the upper clamp, and the lower
        /// clamp leaves it as 8. IsValidSYSTEM_LOG_RVSIP_AUTHENTICATOR then decides whether 8 is
        /// written and announced.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_AUTHENTICATOR
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_AUTHENTICATOR;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_AUTHENTICATOR(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_AUTHENTICATOR = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_AUTHENTICATOR");
                }
            }
        }
        /// <summary>
        /// Values from 0 to 8 reach the validator unchanged. Each setter here calls its own IsValid
        /// method, so the acceptance rules can differ per setting even though the clamp range is
        /// shared.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_REGCLIENT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_REGCLIENT;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_REGCLIENT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_REGCLIENT = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_REGCLIENT");
                }
            }
        }
        /// <summary>
        /// Capped at 8. The notification below names only this property, so only listeners of
        /// SYSTEM_LOG_RVSIP_SUBSCRIPTION hear of the change.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_SUBSCRIPTION
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_SUBSCRIPTION;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_SUBSCRIPTION(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_SUBSCRIPTION = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_SUBSCRIPTION");
                }
            }
        }
        /// <summary>
        /// Assigning exactly 8 passes both clamps untouched and goes to
        /// IsValidSYSTEM_LOG_RVSIP_COMPARTMENT as 8.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_COMPARTMENT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_COMPARTMENT;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_COMPARTMENT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_COMPARTMENT = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_COMPARTMENT");
                }
            }
        }
        /// <summary>
        /// The clamp itself never refuses a value; it pulls it to the nearest bound. So 15 becomes
        /// 8, and only the validator can turn an assignment away.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_TRANSMITTER
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSMITTER;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_TRANSMITTER(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_TRANSMITTER = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_TRANSMITTER");
                }
            }
        }
        /// <summary>
        /// Same 0 to 8 bound. Each setting has its own member on _VoipSettingsSYSTEM, so setting
        /// this one leaves the other ADS values as they were.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_ADS_RLIST
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RLIST;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_ADS_RLIST(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RLIST = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_RLIST");
                }
            }
        }
        /// <summary>
        /// Example: 3 stays 3, and it is stored with a notification if
        /// IsValidSYSTEM_LOG_RVSIP_ADS_RA returns true for 3.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_ADS_RA
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RA;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_ADS_RA(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RA = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_RA");
                }
            }
        }
        /// <summary>
        /// The getter applies no clamp. It returns whatever the backing member holds, including a
        /// value written directly on _VoipSettingsSYSTEM without passing through this setter.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_ADS_RPOOL
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RPOOL;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_ADS_RPOOL(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_RPOOL = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_RPOOL");
                }
            }
        }
        /// <summary>
        /// Clamp, then validate. When the result is false this setter does nothing, and the earlier
        /// value stays visible through the getter.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_ADS_HASH
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_HASH;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_ADS_HASH(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_HASH = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_HASH");
                }
            }
        }
        /// <summary>
        /// Assigning 10 stores 8, and assigning 0 stores 0, the lowest value this byte setting can
        /// take.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_ADS_PQUEUE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_PQUEUE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_ADS_PQUEUE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS_PQUEUE = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS_PQUEUE");
                }
            }
        }
        /// <summary>
        /// The property, its validator, its backing member and the notification literal all use
        /// this exact name. Changing one of them means changing the others to match.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_SEMAPHONE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SEMAPHONE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_SEMAPHONE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SEMAPHONE = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_SEMAPHONE");
                }
            }
        }
        /// <summary>
        /// Same clamp: 9 through 255 all become 8 before IsValidSYSTEM_LOG_RVSIP_CORE_MUTEX runs.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_MUTEX
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MUTEX;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_MUTEX(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MUTEX = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_MUTEX");
                }
            }
        }
        /// <summary>
        /// The event is raised inside the if block, so a value the validator refuses produces no
        /// notification at all.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_LOCK
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_LOCK;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_LOCK(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_LOCK = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_LOCK");
                }
            }
        }
        /// <summary>
        /// Example: 7 passes both clamps unchanged and reaches IsValidSYSTEM_LOG_RVSIP_CORE_MEMORY
        /// as 7.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_MEMORY
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MEMORY;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_MEMORY(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_MEMORY = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_MEMORY");
                }
            }
        }
        /// <summary>
        /// Capped at 8 before validation. Repeating the same accepted value raises PropertyChanged
        /// again each time.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_THREAD
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_THREAD;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_THREAD(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_THREAD = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_THREAD");
                }
            }
        }
        /// <summary>
        /// Assigning byte.MaxValue (255) stores 8, provided the validator accepts 8.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_QUEUE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_QUEUE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_QUEUE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_QUEUE = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_QUEUE");
                }
            }
        }
        /// <summary>
        /// Another 0 to 8 byte with the same clamp. It differs from the digit map timers further
        /// down, which clamp to their own, different ranges.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_TIMER
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMER;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TIMER(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMER = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TIMER");
                }
            }
        }
        /// <summary>
        /// Same clamp, validate, store, notify order: an input of 6 is stored as 6 when accepted.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_TIMESTAMP
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMESTAMP;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TIMESTAMP(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TIMESTAMP = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TIMESTAMP");
                }
            }
        }
        /// <summary>
        /// Values above 8 are lowered to 8. Values from 0 to 8 are passed to
        /// IsValidSYSTEM_LOG_RVSIP_CORE_CLOCK as given.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_CLOCK
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_CLOCK;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_CLOCK(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_CLOCK = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_CLOCK");
                }
            }
        }
        /// <summary>
        /// Same 0 to 8 handling. Example: 100 is lowered to 8, and then it is stored and announced
        /// only if IsValidSYSTEM_LOG_RVSIP_CORE_TM returns true.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_TM
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TM;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TM(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TM = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TM");
                }
            }
        }
        /// <summary>
        /// Writes only SYSTEM_LOG_RVSIP_CORE_SOCKET on the backing object; no other setting changes
        /// as a side effect.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_SOCKET
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SOCKET;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_SOCKET(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SOCKET = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_SOCKET");
                }
            }
        }
        /// <summary>
        /// Clamped to 0 through 8 like the other log values, unlike the UInt16 port settings below,
        /// which clamp to 1025 through 65535.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_PORTRANGE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_PORTRANGE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_PORTRANGE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_PORTRANGE = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_PORTRANGE");
                }
            }
        }
        /// <summary>
        /// Example: 4 passes through unchanged, and 40 becomes 8 before validation.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_SELECT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SELECT;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_SELECT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_SELECT = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_SELECT");
                }
            }
        }
        /// <summary>
        /// Same bound and order. A refused value leaves the previous host setting in place and
        /// raises no event.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_HOST
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_HOST;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_HOST(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_HOST = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_HOST");
                }
            }
        }
        /// <summary>
        /// Takes 0 to 8 only. Assigning 11 yields 8, which is then handed to
        /// IsValidSYSTEM_LOG_RVSIP_CORE_TLS.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_TLS
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TLS;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_TLS(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_TLS = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_TLS");
                }
            }
        }
        /// <summary>
        /// Same clamp as the other CORE entries: 8 is the highest value that can reach the backing
        /// member through this setter.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE_ARES
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_ARES;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE_ARES(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE_ARES = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE_ARES");
                }
            }
        }
        /// <summary>
        /// Separate from the CORE_ settings above. Writing it changes only SYSTEM_LOG_RVSIP_CORE on
        /// the backing object and notifies only that name, while the CORE_ values keep their own
        /// settings.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_CORE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_CORE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_CORE = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_CORE");
                }
            }
        }
        /// <summary>
        /// Likewise separate from the ADS_ settings. Setting it to 2 stores 2 here and leaves
        /// ADS_RLIST, ADS_RA and the others unchanged.
        /// </summary>
        public byte SYSTEM_LOG_RVSIP_ADS
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 8)
                {
                    storedValue = 8;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_LOG_RVSIP_ADS(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_LOG_RVSIP_ADS = storedValue;
                    this.OnPropertyChanged("SYSTEM_LOG_RVSIP_ADS");
                }
            }
        }
        /// <summary>
        /// String settings have no clamp. The value goes as given to
        /// IsValidSYSTEM_SECONDARY_REGISTRAR_ADDRESS, which alone decides whether it is stored and
        /// announced.
        /// </summary>
        public String SYSTEM_SECONDARY_REGISTRAR_ADDRESS
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS;
            }
            set
            {
                String storedValue = value;
                if (IsValidSYSTEM_SECONDARY_REGISTRAR_ADDRESS(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_ADDRESS = storedValue;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_REGISTRAR_ADDRESS");
                }
            }
        }
        /// <summary>
        /// Clamped to 1025 through 65535. For example, 80 is raised to 1025 and 5060 passes
        /// unchanged to the validator.
        /// </summary>
        public UInt16 SYSTEM_SECONDARY_REGISTRAR_PORT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT;
            }
            set
            {
                UInt16 storedValue = value;
                if (storedValue > 65535)
                {
                    storedValue = 65535;
                }
                // This lower bound is what actually changes values here: any port from 0 to 1024
                // is stored as 1025, not refused.
                if (storedValue < 1025)
                {
                    storedValue = 1025;
                }
                if (IsValidSYSTEM_SECONDARY_REGISTRAR_PORT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_REGISTRAR_PORT = storedValue;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_REGISTRAR_PORT");
                }
            }
        }
        /// <summary>
        /// Follows the same unclamped string path as the registrar address: the validator decides
        /// first, and then the value is stored and announced.
        /// </summary>
        public String SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS;
            }
            set
            {
                String storedVal = value;
                if (IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS(storedVal) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS = storedVal;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_OUTBOUND_PROXY_ADDRESS");
                }
            }
        }
        /// <summary>
        /// Same 1025 to 65535 clamp as the registrar port; 0 becomes 1025. The two secondary ports
        /// are set independently, so the same number can be given to both if their validators allow
        /// it.
        /// </summary>
        public UInt16 SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT;
            }
            set
            {
                UInt16 storedValue = value;
                if (storedValue > 65535)
                {
                    storedValue = 65535;
                }
                if (storedValue < 1025)
                {
                    storedValue = 1025;
                }
                if (IsValidSYSTEM_SECONDARY_OUTBOUND_PROXY_PORT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT = storedValue;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_OUTBOUND_PROXY_PORT");
                }
            }
        }
        /// <summary>
        /// Clamped to 5 through 50: 2 becomes 5, 80 becomes 50, and 30 stays 30. This setter does
        /// not compare the value with SYSTEM_DIGIT_MAP_LONGTIMER, so any ordering between the two
        /// rests only on the validators.
        /// </summary>
        public byte SYSTEM_DIGIT_MAP_SHORT_TIMER
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 50)
                {
                    storedValue = 50;
                }
                if (storedValue < 5)
                {
                    storedValue = 5;
                }
                if (IsValidSYSTEM_DIGIT_MAP_SHORT_TIMER(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_SHORT_TIMER = storedValue;
                    this.OnPropertyChanged("SYSTEM_DIGIT_MAP_SHORT_TIMER");
                }
            }
        }
        /// <summary>
        /// Clamped to 10 through 100: 4 becomes 10, 150 becomes 100, and 60 is unchanged.
        /// </summary>
        public byte SYSTEM_DIGIT_MAP_LONGTIMER
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 100)
                {
                    storedValue = 100;
                }
                if (storedValue < 10)
                {
                    storedValue = 10;
                }
                if (IsValidSYSTEM_DIGIT_MAP_LONGTIMER(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_LONGTIMER = storedValue;
                    this.OnPropertyChanged("SYSTEM_DIGIT_MAP_LONGTIMER");
                }
            }
        }
        /// <summary>
        /// A UInt16 clamped to 100 through 5000: 50 becomes 100, 10000 becomes 5000, and 2500 stays
        /// 2500.
        /// </summary>
        public UInt16 SYSTEM_DIGIT_MAP_START_TIMEOUT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT;
            }
            set
            {
                UInt16 storedValue = value;
                if (storedValue > 5000)
                {
                    storedValue = 5000;
                }
                if (storedValue < 100)
                {
                    storedValue = 100;
                }
                if (IsValidSYSTEM_DIGIT_MAP_START_TIMEOUT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DIGIT_MAP_START_TIMEOUT = storedValue;
                    this.OnPropertyChanged("SYSTEM_DIGIT_MAP_START_TIMEOUT");
                }
            }
        }
        /// <summary>
        /// A 0 or 1 flag. Any value from 2 to 255 is reduced to 1, so any nonzero input turns the
        /// setting on if the validator accepts 1.
        /// </summary>
        public byte SYSTEM_SECONDARY_ENABLE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 1)
                {
                    storedValue = 1;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_SECONDARY_ENABLE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_ENABLE = storedValue;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_ENABLE");
                }
            }
        }
        /// <summary>
        /// Clamped to 24 through 63: 0 becomes 24, 100 becomes 63, and 40 stays 40.
        /// </summary>
        public byte SYSTEM_SIP_DSCP_PACKET_TAGGING
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 63)
                {
                    storedValue = 63;
                }
                if (storedValue < 24)
                {
                    storedValue = 24;
                }
                if (IsValidSYSTEM_SIP_DSCP_PACKET_TAGGING(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SIP_DSCP_PACKET_TAGGING = storedValue;
                    this.OnPropertyChanged("SYSTEM_SIP_DSCP_PACKET_TAGGING");
                }
            }
        }
        /// <summary>
        /// Has a higher lower bound than the SIP tagging setting: 24 is raised to 46 here, while
        /// the SIP setter would keep 24.
        /// </summary>
        public byte SYSTEM_RTP_DSCP_PACKET_TAGGING
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 63)
                {
                    storedValue = 63;
                }
                if (storedValue < 46)
                {
                    storedValue = 46;
                }
                if (IsValidSYSTEM_RTP_DSCP_PACKET_TAGGING(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_RTP_DSCP_PACKET_TAGGING = storedValue;
                    this.OnPropertyChanged("SYSTEM_RTP_DSCP_PACKET_TAGGING");
                }
            }
        }
        /// <summary>
        /// Same 1025 to 65535 clamp as the secondary ports; 1000 becomes 1025. This setter looks
        /// only at its own value, not at SYSTEM_RTP_RANGE.
        /// </summary>
        public UInt16 SYSTEM_RTP_START_PORT
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT;
            }
            set
            {
                UInt16 storedValue = value;
                if (storedValue > 65535)
                {
                    storedValue = 65535;
                }
                if (storedValue < 1025)
                {
                    storedValue = 1025;
                }
                if (IsValidSYSTEM_RTP_START_PORT(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_RTP_START_PORT = storedValue;
                    this.OnPropertyChanged("SYSTEM_RTP_START_PORT");
                }
            }
        }
        /// <summary>
        /// Clamped to 10 through 5000: 5 becomes 10, 6000 becomes 5000, and 200 stays 200.
        /// </summary>
        public UInt16 SYSTEM_RTP_RANGE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_RTP_RANGE;
            }
            set
            {
                UInt16 storedValue = value;
                if (storedValue > 5000)
                {
                    storedValue = 5000;
                }
                if (storedValue < 10)
                {
                    storedValue = 10;
                }
                if (IsValidSYSTEM_RTP_RANGE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_RTP_RANGE = storedValue;
                    this.OnPropertyChanged("SYSTEM_RTP_RANGE");
                }
            }
        }
        /// <summary>
        /// A flag clamped to 0 or 1; for example, 3 becomes 1. It and SYSTEM_SECONDARY_OBPENABLE
        /// are stored in separate members and notified separately.
        /// </summary>
        public byte SYSTEM_OBP_ENABLE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 1)
                {
                    storedValue = 1;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_OBP_ENABLE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_OBP_ENABLE = storedValue;
                    this.OnPropertyChanged("SYSTEM_OBP_ENABLE");
                }
            }
        }
        /// <summary>
        /// Also limited to 0 or 1. Switching it does not change SYSTEM_OBP_ENABLE or
        /// SYSTEM_SECONDARY_ENABLE, which each keep their own stored value.
        /// </summary>
        public byte SYSTEM_SECONDARY_OBPENABLE
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 1)
                {
                    storedValue = 1;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_SECONDARY_OBPENABLE(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_SECONDARY_OBPENABLE = storedValue;
                    this.OnPropertyChanged("SYSTEM_SECONDARY_OBPENABLE");
                }
            }
        }
        /// <summary>
        /// A 0 or 1 flag: 0 stays 0, and any larger byte becomes 1 before IsValidSYSTEM_ENABLE_SRTP
        /// is asked.
        /// </summary>
        public byte SYSTEM_ENABLE_SRTP
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 1)
                {
                    storedValue = 1;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_ENABLE_SRTP(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_ENABLE_SRTP = storedValue;
                    this.OnPropertyChanged("SYSTEM_ENABLE_SRTP");
                }
            }
        }
        /// <summary>
        /// A 0 or 1 flag with the same clamp: assigning 255 stores 1 when accepted, and the event
        /// then names SYSTEM_PRINT_SIP_MESSAGES.
        /// </summary>
        public byte SYSTEM_PRINT_SIP_MESSAGES
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 1)
                {
                    storedValue = 1;
                }
                if (storedValue < 0)
                {
                    storedValue = 0;
                }
                if (IsValidSYSTEM_PRINT_SIP_MESSAGES(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_PRINT_SIP_MESSAGES = storedValue;
                    this.OnPropertyChanged("SYSTEM_PRINT_SIP_MESSAGES");
                }
            }
        }

        /// <summary>
        /// An unclamped string passed as given to IsValidSYSTEM_DNSSERVER1. Each of the five DNS
        /// server properties has its own validator, backing member and notification name.
        /// </summary>
        public String SYSTEM_DNSSERVER1
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER1;
            }
            set
            {
                String storedValue = value;
                if (IsValidSYSTEM_DNSSERVER1(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER1 = storedValue;
                    this.OnPropertyChanged("SYSTEM_DNSSERVER1");
                }
            }
        }
        /// <summary>
        /// Same path as the first server: validate, then store, then notify, with no trimming or
        /// other changes to the string here.
        /// </summary>
        public String SYSTEM_DNSSERVER2
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER2;
            }
            set
            {

                String storedValue = value;
                if (IsValidSYSTEM_DNSSERVER2(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER2 = storedValue;
                    this.OnPropertyChanged("SYSTEM_DNSSERVER2");
                }
            }
        }
        /// <summary>
        /// Accepting a value here changes only SYSTEM_DNSSERVER3; the other server entries are not
        /// shifted or cleared.
        /// </summary>
        public String SYSTEM_DNSSERVER3
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER3;
            }
            set
            {

                String storedValue = value;
                if (IsValidSYSTEM_DNSSERVER3(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER3 = storedValue;
                    this.OnPropertyChanged("SYSTEM_DNSSERVER3");
                }
            }
        }
        /// <summary>
        /// A refused string leaves the previous fourth server value in place and raises no event.
        /// </summary>
        public String SYSTEM_DNSSERVER4
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER4;
            }
            set
            {

                String storedValue = value;
                if (IsValidSYSTEM_DNSSERVER4(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER4 = storedValue;
                    this.OnPropertyChanged("SYSTEM_DNSSERVER4");
                }
            }
        }
        /// <summary>
        /// The fifth and last server property. Its number matches the upper clamp of
        /// SYSTEM_MAXDNSSERVERS below.
        /// </summary>
        public String SYSTEM_DNSSERVER5
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER5;
            }
            set
            {

                String storedValue = value;
                if (IsValidSYSTEM_DNSSERVER5(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_DNSSERVER5 = storedValue;
                    this.OnPropertyChanged("SYSTEM_DNSSERVER5");
                }
            }
        }
        /// <summary>
        /// Clamped to 1 through 5, matching the five SYSTEM_DNSSERVER properties above: 0 becomes
        /// 1, 9 becomes 5, and 3 stays 3. This setter stores only the count and does not read or
        /// change any server string.
        /// </summary>
        public byte SYSTEM_MAXDNSSERVERS
        {
            get
            {
                return this._VoipSettingsSYSTEM.SYSTEM_MAXDNSSERVERS;
            }
            set
            {
                byte storedValue = value;
                if (storedValue > 5)
                {
                    storedValue = 5;
                }
                // Unlike the log settings, the lower bound here is 1, so 0 cannot reach the
                // validator and is raised to 1.
                if (storedValue < 1)
                {
                    storedValue = 1;
                }
                if (IsValidSYSTEM_MAXDNSSERVERS(storedValue) == true)
                {
                    this._VoipSettingsSYSTEM.SYSTEM_MAXDNSSERVERS = storedValue;
                    this.OnPropertyChanged("SYSTEM_MAXDNSSERVERS");
                }
            }
        }
    }
}
