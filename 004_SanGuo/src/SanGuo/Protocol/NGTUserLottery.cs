/*
 * Entry in NGAckLotteryInfo's list, pairing an unsigned diamond count (field 1) with a name string
 * (field 2).
 */
namespace SanGuo.Protocol
{
    using OneBuf;
    using System;
    using System.ComponentModel;

    [Serializable, ProtoContract(Name="NGTUserLottery")]
    public class NGTUserLottery : IExtensible
    {
        private IExtension extensionObject;
        private uint _unDiamondCount = 0;
        /// <summary>
        /// Starts as an empty string, not null, matching its DefaultValue; the setter stores null
        /// or any other value without checks.
        /// </summary>
        private string _name = "";

        /// <summary>
        /// Field 2, declared before field 1; only the numbers bind members to the payload.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="unDiamondCount", DataFormat=DataFormat.TwosComplement)]
        public uint unDiamondCount
        {
            get
            {
                return this._unDiamondCount;
            }
            set
            {
                this._unDiamondCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
