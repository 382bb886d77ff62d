/*
 * Defines fixed lengths for user name, nickname, password, invite code, email and guild name
 * fields, each one above its base value.
 */
using UnityEngine;

public class CLIENT_PROTOCOL_DEFINE
{
    //用户名字长度
    public const int MAX_USER_NAME = 64 + 1;

    //昵称长度
    public const int MAX_USER_NICK = 32 + 1;

    //最大密码长度
    public const int MAX_USER_PWD = 48 + 1;

    //最大邀请码长度
    public const int MAX_INVITE_NUM = 16 + 1;

    //最大邮箱长度
    public const int MAX_EMAIL_LENGTH = 64 + 1;

    //军团名字长度
    public const int MAX_GUILD_NAME = 31 + 1;
}
