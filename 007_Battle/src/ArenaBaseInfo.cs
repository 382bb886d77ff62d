/*
 * Plain holder of four unsigned arena values whose empty constructor leaves all fields at zero.
 */
using UnityEngine;
using CALNEREN.Patterns;
using CALNEREN.Interfaces;
using OneBuf;
using SanGuo.Protocol;
using SanGuo.DB;

// 竞技场基础信息
public class ArenaBaseInfo
{
	public uint zone;
	public uint rank;
	public uint remainderCount;
	public uint byRankDown;
	
	public ArenaBaseInfo()
	{
	}
}
