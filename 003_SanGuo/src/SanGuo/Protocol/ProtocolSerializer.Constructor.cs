/*
 * Supplies the partial serializer's parameterless constructor, which only runs the base TypeModel
 * constructor.
 */
using OneBuf;
using OneBuf.Serializers;
using OneBuf.Meta;

namespace SanGuo.Protocol{
	public sealed partial class ProtocolSerializer : OneBuf.Meta.TypeModel
	{
		public ProtocolSerializer() : base() {
		}
	}
}
