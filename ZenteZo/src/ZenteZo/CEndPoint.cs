using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ZenteZo
{
    /// <summary>
    /// What this version's endpoints and groups do (CStackDev shows it: an ID and label, its
    /// blocks, and the configuration, group and macro lines that the blocks give under the
    /// endpoint's prefix), held once for the endpoints that the converter names but whose own files
    /// the tree lacks. Such an endpoint creates its blocks in its constructor, in block order; a
    /// block may be one of the version's own classes or a CParameterBlock.
    /// </summary>
    public abstract class CEndPoint : INotifyPropertyChanged
    {
        private readonly List<object> _Blocks = new List<object>();
        private UInt32 _ID;
        private String _RmrLabel = String.Empty;

        /// <summary>
        /// The endpoint type gives the first number of the endpoint's lines.
        /// </summary>
        protected CEndPoint(UInt16 endPointType)
        {
            EndPointType = endPointType;
        }

        public UInt16 EndPointType { get; private set; }

        /// <summary>
        /// Keeps a block of this endpoint; its lines follow those of the blocks kept before it.
        /// </summary>
        protected T Block<T>(T block)
        {
            _Blocks.Add(block);
            return block;
        }

        public UInt32 ID
        {
            get { return _ID; }
            set
            {
                _ID = value;
                OnPropertyChanged("ID");
            }
        }

        public String RmrLabel
        {
            get { return _RmrLabel; }
            set
            {
                _RmrLabel = value;
                OnPropertyChanged("RmrLabel");
            }
        }

        public virtual void SetDefaultValues()
        {
            foreach (dynamic block in _Blocks)
            {
                block.SetDefaultValues();
            }
            ID = 0;
            RmrLabel = String.Empty;
        }

        /// <summary>
        /// Takes the values of another endpoint of the same kind, block by block.
        /// </summary>
        public void SetValues(CEndPoint other)
        {
            for (int i = 0; i < _Blocks.Count; i++)
            {
                ((dynamic)_Blocks[i]).SetValues((dynamic)other._Blocks[i]);
            }
            ID = other.ID;
            RmrLabel = other.RmrLabel;
        }

        public override bool Equals(object other)
        {
            CEndPoint endPoint = other as CEndPoint;
            return endPoint != null && endPoint.GetType() == GetType() && endPoint.ID == ID && endPoint.RmrLabel == RmrLabel
                && _Blocks.Zip(endPoint._Blocks, (a, b) => a.Equals(b)).All(e => e);
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return _Blocks.All(b => (bool)((dynamic)b).IsValid());
        }

        /// <summary>
        /// The lines of every block, each after "endpoint type,ID,".
        /// </summary>
        public virtual void GetEPAConfigString(ref string configString)
        {
            GetEPAConfigString(String.Format("{0},{1},", EndPointType, ID), ref configString);
        }

        public virtual void GetEPAConfigString(string configBeginning, ref string configString)
        {
            foreach (dynamic block in _Blocks)
            {
                block.GetEPAConfigString(configBeginning, ref configString);
            }
        }

        /// <summary>
        /// Overwrites configString with "endpoint type,ID".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = String.Format("{0},{1}", EndPointType, ID);
        }

        /// <summary>
        /// The macro line of the block with that number, or an empty string when no block has it.
        /// </summary>
        public virtual void GetEPAMacroString(string prefix, UInt32 subBlockNumber, UInt32 parameterNumber, ref string macrostring)
        {
            macrostring = String.Empty;
            string macroprefix = String.Format("{0},{1},{2},", prefix, subBlockNumber, parameterNumber);
            foreach (dynamic block in _Blocks)
            {
                string blockString = String.Empty;
                block.GetEPAMacroString(macroprefix, subBlockNumber, parameterNumber, ref blockString);
                if (!String.IsNullOrEmpty(blockString))
                {
                    macrostring = blockString;
                }
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
