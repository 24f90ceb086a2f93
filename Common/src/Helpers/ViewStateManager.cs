/*
 * Keeps view state under string keys in two separate stores. One holds text, including integers
 * packed as semicolon-separated text; the other holds object copies. Objects are copied on the way
 * in and on the way out by calling their type's constructor with an instance of the same type, so
 * a caller never shares the stored instance. Replacing, removing or clearing an object disposes
 * the stored copy when it is IDisposable. The stores do not share keys: ContainsState and
 * RemoveState only see the text store.
 */
using System;
using System.Collections.Generic;
using Slf;



namespace Common.Helpers
{
    public class ViewStateManager
    {
        /// <summary>
        /// Joins packed integers, e.g. SetStateTwoInts("k", 3, -7) stores "3;-7".
        /// </summary>
        const char DELIMITER = ';';

        Dictionary<string, string> _viewState;
        Dictionary<string, object> _viewStateObjects;

        public ViewStateManager()
        {
            _viewState = new Dictionary<string, string>();
            _viewStateObjects = new Dictionary<string, object>();
        }

        /// <summary>
        /// Adds or overwrites; a null identifier throws from the dictionary.
        /// </summary>
        public void SetState(string identifier, string value)
        {
            if (_viewState.ContainsKey(identifier))
            {
                _viewState[identifier] = value;
            }
            else
            {
                _viewState.Add(identifier, value);
            }
        }

        public void SetStateInt(string identifier, int value)
        {
            SetState(identifier, value.ToString());
        }

        // Sets a state that contains 2 integers 
        public void SetStateTwoInts(string identifier, int value1, int value2)
        {
            String value = value1.ToString() + ViewStateManager.DELIMITER + value2.ToString();
            SetState(identifier, value);
        }

        // Sets a state that contains 3 integers
        public void SetStateThreeInts(string identifier, int value1, int value2, int value3)
        {
            String value = value1.ToString() + ViewStateManager.DELIMITER +
                            value2.ToString() + ViewStateManager.DELIMITER +
                            value3.ToString();
            SetState(identifier, value);
        }

        // Sets a state that contains object
        public void SetStateObject(string identifier, object obj)
        {
            // The old copy is disposed before it is replaced; copies already handed out by
            // GetStateObject are separate instances and remain usable.
            if (_viewStateObjects.ContainsKey(identifier))
            {
                if (_viewStateObjects[identifier] is IDisposable)
                {
                    ((IDisposable)_viewStateObjects[identifier]).Dispose();
                }
                _viewStateObjects.Remove(identifier);
            }

            object[] args = new object[1];
            args[0] = obj;
            // A null obj throws NullReferenceException here, outside the try, after any previous
            // value for the key has already been removed.
            Type type = args[0].GetType();

            // Activator picks the constructor that matches the argument's type; if there is none,
            // the failure is wrapped in the exception below.
            try
            {
                // use copy constructor for creation of copy object
                _viewStateObjects.Add(identifier, Activator.CreateInstance(type, args));
            }

            catch (Exception ex)
            {
                throw new Exception(
                    "ViewStateManager: State object must support copy constructor ", ex);
            }
        }

        public string GetState(string identifier)
        {
            string value = "";

            // On a miss, TryGetValue sets value to null, so an unknown key returns null, not the
            // empty string.
            _viewState.TryGetValue(identifier, out value);

            return value;
        }

        public int GetStateInt(string identifier)
        {
            // A missing key gives null, which Convert.ToInt32 turns into 0; non-numeric text
            // throws FormatException.
            return Convert.ToInt32(GetState(identifier));
        }

        public int GetStateIntDef(string identifier, int defaultValue)
        { 
            string value = GetState(identifier);

            // Missing or whitespace text gives the default, but other non-numeric text still
            // throws.
            if (string.IsNullOrWhiteSpace(value))
            {
                return defaultValue;
            }
            
            return Convert.ToInt32(value);
        }

        // Gets a state that contains 2 integers, it returns a tuple <int1, int2>
        public Tuple<int, int> GetStateTwoIntsDef(string identifier, int defaultValue1, int defaultValue2)
        {
            string value = GetState(identifier);
            if (string.IsNullOrWhiteSpace(value))
            {
                return new Tuple<int, int>(defaultValue1, defaultValue2);
            }

            // "3;-7" splits into "3" and "-7" and gives (3, -7). "1;2;3" gives (1, 2), and "5"
            // gives the defaults. "5;" splits into two parts, and the empty one throws
            // FormatException.
            String[] stateValues = value.Split(ViewStateManager.DELIMITER);

            if (stateValues.Length >= 2)
            {
                return new Tuple<int, int>(Convert.ToInt32(stateValues[0]), Convert.ToInt32(stateValues[1]));
            }

            return new Tuple<int, int>(defaultValue1, defaultValue2);
        }

        // Gets a state that contains 3 integers, it returns a tuple <int1, int2, int3>
        public Tuple<int, int, int> GetStateThreeIntsDef(string identifier, int defaultValue1, int defaultValue2, int defaultValue3)
        {
            string value = GetState(identifier);
            if (string.IsNullOrWhiteSpace(value))
            {
                return new Tuple<int, int, int>(defaultValue1, defaultValue2, defaultValue3);
            }

            // Same as the two-integer case: extra parts are ignored, fewer than three parts give
            // the defaults, and empty parts throw.
            String[] stateValues = value.Split(ViewStateManager.DELIMITER);

            if (stateValues.Length >= 3)
            {
                return new Tuple<int, int, int>(Convert.ToInt32(stateValues[0]), Convert.ToInt32(stateValues[1]), Convert.ToInt32(stateValues[2]));
            }

            return new Tuple<int, int, int>(defaultValue1, defaultValue2, defaultValue3);
        }

        // Gets a state that contains object. Note: if state is not set then NULL will be returned.
        public object GetStateObject(string identifier)
        {
            // Each call builds a fresh copy that the caller owns; the stored copy stays untouched.
            if (_viewStateObjects.ContainsKey(identifier))
            {
                // Use copy constructor for creating the copy object
                object[] args = new object[1];
                args[0] = _viewStateObjects[identifier];
                Type type = args[0].GetType();

                try
                {
                    return Activator.CreateInstance(type, args);
                }

                catch (Exception ex)
                {
                    throw new Exception(
                        "ViewStateManager: State object must support copy constructor ", ex);
                }
            }

            return null;
        }

        // Gets a state that contains object or returns default object if state is not set.
        public object GetStateObjectDef(string identifier, object defaultObject)
        {
            // Unlike a stored object, defaultObject is returned as is, not copied.
            if (_viewStateObjects.ContainsKey(identifier))
            {
                // use copy constructor for creation of copy object
                object[] args = new object[1];
                args[0] = _viewStateObjects[identifier];
                Type type = args[0].GetType();

                try
                {
                    return Activator.CreateInstance(type, args);
                }

                catch (Exception ex)
                {
                    throw new Exception(
                        "ViewStateManager: State object must support copy constructor ", ex);
                }
            }

            return defaultObject;
        }

        /// <summary>
        /// Only the text store is checked; keys set with SetStateObject are not seen here.
        /// </summary>
        public bool ContainsState(string identifier)
        {
            return _viewState.ContainsKey(identifier);
        }

        public void RemoveState(string identifier)
        {
            if (_viewState.ContainsKey(identifier))
            {
                _viewState.Remove(identifier);
            }
        }
        /// <summary>
        /// Disposes the stored copy before dropping it; an unknown key does nothing.
        /// </summary>
        public void RemoveStateObject(string identifier)
        {
            if (_viewStateObjects.ContainsKey(identifier))
            {
                if (_viewStateObjects[identifier] is IDisposable)
                {
                    ((IDisposable)_viewStateObjects[identifier]).Dispose();
                }
                _viewStateObjects.Remove(identifier);
            }
        }

        /// <summary>
        /// Each IDisposable stored object is disposed before the object store is emptied.
        /// </summary>
        public void Clear()
        {
            _viewState.Clear();

            foreach (KeyValuePair<string, object> keyval in _viewStateObjects)
            {
                if (keyval.Value is IDisposable)
                {
                    ((IDisposable)keyval.Value).Dispose();
                }
            }

            _viewStateObjects.Clear();
        }

    }
}
