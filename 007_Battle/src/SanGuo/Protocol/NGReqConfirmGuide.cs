namespace SanGuo.Protocol
{
    /// <summary>
    /// 初次登陆引导结束确认: the empty request sent with GameProtocol.CMD_NET_GUIDE_PASS once the
    /// first-login guide is finished.
    /// </summary>
    [global::System.Serializable, global::OneBuf.ProtoContractAttribute(Name = @"NGReqConfirmGuide")]
    public class NGReqConfirmGuide : global::OneBuf.IExtensible
    {
        private global::OneBuf.IExtension extensionObject;
        global::OneBuf.IExtension global::OneBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::OneBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
