/*
 * Builds the display text of a task from its table row, its type's client rule and a localized
 * description template. AnalysicToDescribe resolves the task row and the TaskType row, then passes
 * the rule string, the template, the task and its parameter list to jointDescribe. jointDescribe
 * splits the rule into entries and replaces one placeholder per entry, in rule order. The static
 * haveColor flag is set at the start of each call from the task's subType, and is read later in
 * the same call to decide whether scene and chapter names get colour markup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CALNEREN.Interfaces;
using CALNEREN.Patterns;
using SanGuo.Protocol;
using SanGuo.DB;

public class AnalysisTaskType
{
    /// <summary>
    /// One entry of the client rule, split at '/': mask holds the letter-and-index part left of the
    /// slash, and value names what to substitute.
    /// </summary>
    private class SplitRules
    {
        public string mask;
        public string value;
    }
    /// <summary>
    /// Shared across calls; it is true only while describing a task whose subType is 2, and then
    /// scene and chapter names are wrapped in bold colour tags.
    /// </summary>
    private static bool haveColor = false;

    /// <summary>
    /// Returns null when the task ID has no table row or its type has no TaskType row, and
    /// otherwise returns the filled description. A missing task row leaves taskType at -1, so the
    /// type lookup is skipped.
    /// </summary>
    public static string AnalysicToDescribe(NGTTaskItem task)
    {
        int taskType = -1;
		if(task.subType == 2)
		{
			haveColor = true;
		}
		else 
		{
			haveColor = false;	
		}
		List<int> parameters = new List<int>();

		SanGuo.DB.Task taskInfo = DBStore.instance.getTask((int)task.taskID);

		if (taskInfo != null)
		{
            taskType = taskInfo.TypeID;
            // jointDescribe indexes these by placeholder number minus one, so placeholder 1 reads
            // Parameters[0].
            parameters = taskInfo.Parameters;
		}

        if (taskType != -1)
        {
            TaskType taskData = DBStore.instance.getTaskType(taskType);
            if (taskData != null)
            {
                string rule = taskData.ClientRule;
                string describe = Game.GetLanguageByKey(taskData.LanguageID);
                return jointDescribe(rule, describe, task, parameters);
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the template unchanged when the rule is empty. Any entry without a '/' makes
    /// splitRule[1] throw. A placeholder that no entry fills, or whose lookup finds nothing, stays
    /// in the text as written.
    /// </summary>
    private static string jointDescribe(string rule, string describe, NGTTaskItem task, List<int> parameters)
    {
        PlayerProxy proxy = Facade.Instance.RetrieveProxy(PlayerProxy.NAME) as PlayerProxy;
        PlayerBaseInfo playerInfo = proxy.playerBaseInfo;

        if (!string.IsNullOrEmpty(rule))
        {
            List<SplitRules> singleRules = new List<SplitRules>();
            // For example, the rule "S_1/Number,D_2/ReadTable_Scene" gives two entries: mask "S_1"
            // with value "Number", and mask "D_2" with value "ReadTable_Scene".
            string[] arrayRules = rule.Split(',');

            for (int i = 0; i < arrayRules.Length; i++)
            {
                SplitRules singleRule = new SplitRules();
                string[] splitRule = arrayRules[i].Split('/');
                singleRule.mask = splitRule[0];
                singleRule.value = splitRule[1];
                singleRules.Add(singleRule);
            }

            foreach (SplitRules singleRule in singleRules)
            {
                // The first character of the mask picks the source, and the number after '_' picks
                // the placeholder. A mask without '_', or with a non-numeric part, makes the parse
                // throw. For mask "D_2", iden is "D" and index is 2.
                string iden = singleRule.mask.Substring(0, 1);
                string[] sp = singleRule.mask.Split('_');
                int index = int.Parse(sp[1]);

                string mask = string.Empty;
                if (iden.Equals("S"))
                {
                    // 'S' entries fill "[S<n>]" from the task itself. Only the value "Number" is
                    // handled, and it substitutes the task's count.
                    mask = string.Format("[S{0}]", index);
                    switch (singleRule.value)
                    {
                        case "Number":
                            describe = describe.Replace(mask, task.count.ToString());
                            break;
                    }
                }
                else if (iden.Equals("D"))
                {
                    // 'D' entries fill "[X<n>]" from the task's table parameters; index 2 gives
                    // mask "[X2]" and reads parameters[1].
                    mask = string.Format("[X{0}]", index);
                    if (singleRule.value.Equals("Number"))
                    {
                        describe = describe.Replace(mask, parameters[index - 1].ToString());
                    }
                    else if (singleRule.value.Equals("Position_Name"))
                    {
                        // The parameter is appended to "EquipPosition" to form a language key, so
                        // parameter 3 looks up "EquipPosition3".
                        describe = describe.Replace(mask, Game.GetLanguageByKey(string.Format("EquipPosition{0}",parameters[index-1])));
                    }
                    else
                    {
                        // Any other value is classified by its first ten characters, so it must be
                        // at least ten long or Substring throws. "ReadTables" and "ReadTable_"
                        // differ only in that tenth character.
                        string info = singleRule.value.Substring(0, 10);
                        if (info.Equals("ReadTables"))
                        {
                            // The parameter is a skill ID. The name is substituted only if the
                            // player's skill tree proxy holds that skill; otherwise the
                            // placeholder remains.
                            int skillID = parameters[index - 1];
                            SkillTreeProxy skillProxy = Facade.Instance.RetrieveProxy(SkillTreeProxy.NAME) as SkillTreeProxy;
                            if (skillProxy.roleSkillDic.ContainsKey(skillID))
                            {
                                SkillTreeProxy.RoleSkill roleSkill = skillProxy.roleSkillDic[skillID];
                                CurrentSkillData currentSkillData = SkillItemComponent.HandleInfo(roleSkill);
                                string name = Game.GetLanguageByKey(currentSkillData.curskill.NameID);
                                describe = describe.Replace(mask, name);
                            }
                        }
                        else if (info.Equals("ReadTable_"))
                        {
                            // The word after the first '_' names the table, so "ReadTable_Scene"
                            // gives sp2[1] = "Scene". A lookup returning null leaves the
                            // placeholder in place.
                            string[] sp2 = singleRule.value.Split('_');

                            if (sp2[1].Equals("Scene"))
                            {
                                Scene sceneData = DBStore.instance.getScene(parameters[index - 1]);
                                if (sceneData != null)
                                {
                                    // Only scene and chapter names get the bold colour markup when
                                    // haveColor is set; "[-]" closes the colour.
                                    if (!haveColor)
                                    {
                                        describe = describe.Replace(mask, Game.GetLanguageByKey(sceneData.NameID));
                                    }
                                    else
                                    {
                                        describe = describe.Replace(mask, "[b][ff6642]" + Game.GetLanguageByKey(sceneData.NameID) + "[-]");
                                    }
                                }

                            }
                            else if (sp2[1].Equals("Chapter"))
                            {
                                Chapter chapterData = DBStore.instance.getChapter(parameters[index - 1]);
                                if (chapterData != null)
                                {
                                    if (!haveColor)
                                    {
                                        describe = describe.Replace(mask, Game.GetLanguageByKey(chapterData.ChapterName));
                                    }
                                    else
                                    {
                                        describe = describe.Replace(mask, "[b][ff6642]" + Game.GetLanguageByKey(chapterData.ChapterName) + "[-]");
                                    }
                                    
                                }
                            }
                            else if (sp2[1].Equals("Hero"))
                            {
                                Hero heroData = DBStore.instance.getHero(parameters[index - 1]);
                                if (heroData != null)
                                {
                                    describe = describe.Replace(mask, Game.GetLanguageByKey(heroData.NameID));
                                }
                            }
                            else if (sp2[1].Equals("Mounts"))
                            {
                                // Mounts substitutes the raw parameter number rather than a name.
                                describe = describe.Replace(mask, parameters[index - 1].ToString());
                            }
                            else if (sp2[1].Equals("Coin"))
                            {
                                Coin coinData = DBStore.instance.getCoin(parameters[index - 1]);
                                if (coinData != null)
                                {
                                    describe = describe.Replace(mask, Game.GetLanguageByKey(coinData.CoinName));
                                }
                            }
                            else if (sp2[1].Equals("Item"))
                            {
                                Item itemData = DBStore.instance.getItem(parameters[index - 1]);
                                if (itemData != null)
                                {
                                    describe = describe.Replace(mask, Game.GetLanguageByKey(itemData.ItemName));
                                }
                            }
                            else if (sp2[1].Equals("Activity"))
                            {
                                Activity currActivity = DBStore.instance.getActivity(parameters[index - 1]);
                                // Only parameter values 1 and 2 map to fixed language keys; any
                                // other value leaves the placeholder.
                                if (parameters[index - 1] == 1)
                                {
                                    describe = describe.Replace(mask, Game.GetLanguageByKey("IngameUI0040"));
                                }
                                else if (parameters[index - 1] == 2)
                                {
                                    describe = describe.Replace(mask, Game.GetLanguageByKey("IngameUI0041"));
                                }
                            }
                        }
                    }
                }
            }
        }

        return describe;
    }
}
