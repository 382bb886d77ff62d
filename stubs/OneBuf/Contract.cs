// Stand-in for the serializer runtime the protocol code (003/004) was built on, written from its callers:
// the contract attributes, DataFormat, and the extension-object interfaces the message classes implement.
using System;

namespace OneBuf
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public class ProtoContractAttribute : Attribute
    {
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ProtoMemberAttribute : Attribute
    {
        public ProtoMemberAttribute(int tag)
        {
            Tag = tag;
        }

        public int Tag { get; private set; }
        public string Name { get; set; }
        public bool IsRequired { get; set; }
        public DataFormat DataFormat { get; set; }
    }

    public enum DataFormat
    {
        Default,
        TwosComplement,
        FixedSize,
        TWOS = TwosComplement
    }

    public interface IExtension
    {
    }

    public interface IExtensible
    {
        IExtension GetExtensionObject(bool createIfMissing);
    }

    public static class Extensible
    {
        private sealed class EmptyExtension : IExtension
        {
        }

        /// <summary>Gives the message's extension object, creating an empty one when asked and none exists.</summary>
        public static IExtension GetExtensionObject(ref IExtension extensionObject, bool createIfMissing)
        {
            if (createIfMissing && extensionObject == null) extensionObject = new EmptyExtension();
            return extensionObject;
        }
    }
}
