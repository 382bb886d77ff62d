/*
 * Status message of six unsigned counters (fields 1 to 6) and a list of IdCount items (field 7).
 * The backing fields are declared in numeric order, but the properties are sorted by name, so only
 * the ProtoMember number links each property to its slot. The class only stores values: it does
 * not compare need with current or leftDays with totalDays, and it keeps no link between those
 * counters and items.
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGWareFareStatus")]
    public class NGWareFareStatus : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// All counters start at 0, so a message with none of them set decodes to this state.
        /// </summary>
        private uint _status = 0;
        private uint _need = 0;
        private uint _current = 0;
        private uint _rewardStatus = 0;
        private uint _leftDays = 0;
        private uint _totalDays = 0;
        /// <summary>
        /// Readonly list, never null; items arrive by being appended to this instance.
        /// </summary>
        private readonly List<IdCount> _items = new List<IdCount>();

        /// <summary>
        /// Field 3; the setter stores any uint, with no check against need.
        /// </summary>
        [DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="current", DataFormat=DataFormat.TwosComplement)]
        public uint current
        {
            get
            {
                return this._current;
            }
            set
            {
                this._current = value;
            }
        }

        /// <summary>
        /// Field 5; nothing here keeps it at or below totalDays.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="leftDays", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint leftDays
        {
            get
            {
                return this._leftDays;
            }
            set
            {
                this._leftDays = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="need", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint need
        {
            get
            {
                return this._need;
            }
            set
            {
                this._need = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="rewardStatus", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint rewardStatus
        {
            get
            {
                return this._rewardStatus;
            }
            set
            {
                this._rewardStatus = value;
            }
        }

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="status", DataFormat=DataFormat.TwosComplement)]
        public uint status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="totalDays", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint totalDays
        {
            get
            {
                return this._totalDays;
            }
            set
            {
                this._totalDays = value;
            }
        }

        /// <summary>
        /// Field 7 is the highest number in use; any new member needs a number not already taken
        /// here.
        /// </summary>
        [ProtoMember(7, Name="items", DataFormat=DataFormat.Default)]
        public List<IdCount> items
        {
            get
            {
                return this._items;
            }
        }

        /// <summary>
        /// Same lazy extension lookup as the other messages, reached only through IExtensible.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
