/*
 * Chat message kinds by declaration order: image 0, audio 1, text 2.
 */
using System.Net.Sockets;
using ProtoBuf;
using CALNEREN.Net;

public enum e_chat_msgtype
{
    chat_msgtype_image,		/// 图像
    chat_msgtype_audio,		/// 音频
    chat_msgtype_text,		/// 文本
}
