/*
 * Value struct holding a hero's level, its grade and five base stats, each paired with an add
 * field, plus skills, a gift ID, a unique ID and a star count.
 */
using System;

public struct heroExceedData
{
    public int lv;
    public int grade;
    public int addGrade;
    public int hpBase;
    public int addHpBase;
    public int patkBase;
    public int addPatkBase;
    public int pdefBase;
    public int addPdefBase;
    public int matkBase;
    public int addMatkBase;
    public int mdefBase;
    public int addMdefBase;
    public string astrictLv;
    public int liftSkill;
    public int rawSkill;
    public int giftID;
    public UInt64 uid;    //英雄唯一ID
    public byte star;  //星数
}
