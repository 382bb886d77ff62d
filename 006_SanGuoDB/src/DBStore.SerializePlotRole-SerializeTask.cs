/*
 * Writes tables held in instance.dbStoreList to disk, one file per table, under the directory that
 * CheckDBTempDir returns. Every method follows the same path. It gets that directory and opens
 * "<Name>.pro" there with FileMode.Create, so any earlier file of that name is replaced. It then
 * hands the stream and the matching list to a new DBSerializer and closes the stream. The methods
 * share only that list holder and the directory, and each one opens only its own file, so they can
 * run in any order.
 */
using UnityEngine;
using System.IO;
using SanGuo.DB;
using ProtoBuf;
using ProtoBuf.Meta;


namespace SanGuo.DB 
{
		public partial class DBStore 
		{

/// <summary>
/// Saves listPlotRole to PlotRole.pro. The remaining methods repeat these steps with another list
/// and file name, so the notes here apply to all of them.
/// </summary>
public void SerializePlotRole()
        {

            // The directory is asked for on every call rather than cached, so each method can be
            // called alone without any setup call first.
            string strRunTimeDir = CheckDBTempDir() ;

			// The path is built by plain concatenation with "/": a directory string "D" gives
			// "D/PlotRole.pro". FileMode.Create makes a new file or truncates an existing one, so
			// a shorter list never leaves old bytes behind.
			FileStream file = File.Open(strRunTimeDir + @"/PlotRole.pro",FileMode.Create);
			// The stream starts at offset zero, so the serialized list begins at the first byte of
			// the file.
			file.Position = 0;

			// A new serializer is made per call, so no serializer object is kept between the
			// methods.
			DBSerializer dbSerializer = new DBSerializer();
			// The list is read through instance.dbStoreList rather than a parameter, so the file
			// holds whatever that list contains at the moment of the call.
			dbSerializer.Serialize(file,instance.dbStoreList.listPlotRole);
            
			// Closing flushes buffered bytes and releases the handle, so the file can be opened
			// again by the next write or a reader.
			file.Close();
        }
/// <summary>
/// Saves listPowerSet to PowerSet.pro, replacing any earlier copy.
/// </summary>
public void SerializePowerSet()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/PowerSet.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listPowerSet);
            
			file.Close();
        }
/// <summary>
/// Saves listPromotionsBase to PromotionsBase.pro with the same open, serialize and close steps.
/// </summary>
public void SerializePromotionsBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/PromotionsBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listPromotionsBase);
            
			file.Close();
        }
/// <summary>
/// Saves listPromotionsTurn to PromotionsTurn.pro; the file name matches the list suffix exactly.
/// </summary>
public void SerializePromotionsTurn()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/PromotionsTurn.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listPromotionsTurn);
            
			file.Close();
        }
/// <summary>
/// Saves listPushMessages to PushMessages.pro in the temp directory.
/// </summary>
public void SerializePushMessages()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/PushMessages.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listPushMessages);
            
			file.Close();
        }
/// <summary>
/// Saves listQuenchProp to QuenchProp.pro, truncating an existing file first.
/// </summary>
public void SerializeQuenchProp()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/QuenchProp.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listQuenchProp);
            
			file.Close();
        }
/// <summary>
/// Saves listQuenchRand to QuenchRand.pro; it is independent of the QuenchProp write above.
/// </summary>
public void SerializeQuenchRand()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/QuenchRand.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listQuenchRand);
            
			file.Close();
        }
/// <summary>
/// Saves listQuestionPoints to QuestionPoints.pro.
/// </summary>
public void SerializeQuestionPoints()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/QuestionPoints.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listQuestionPoints);
            
			file.Close();
        }
/// <summary>
/// Saves listQuestionRank to QuestionRank.pro, opening and closing its own stream.
/// </summary>
public void SerializeQuestionRank()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/QuestionRank.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listQuestionRank);
            
			file.Close();
        }
/// <summary>
/// Saves listRanking to Ranking.pro in the directory from CheckDBTempDir.
/// </summary>
public void SerializeRanking()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Ranking.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRanking);
            
			file.Close();
        }
/// <summary>
/// Saves listRecruitBase to RecruitBase.pro, replacing any earlier copy.
/// </summary>
public void SerializeRecruitBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RecruitBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRecruitBase);
            
			file.Close();
        }
/// <summary>
/// Saves listRelicsStrength to RelicsStrength.pro.
/// </summary>
public void SerializeRelicsStrength()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RelicsStrength.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRelicsStrength);
            
			file.Close();
        }
/// <summary>
/// Saves listRelicsTask to RelicsTask.pro; each Relics table gets its own file.
/// </summary>
public void SerializeRelicsTask()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RelicsTask.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRelicsTask);
            
			file.Close();
        }
/// <summary>
/// Saves listRelicsUpgrade to RelicsUpgrade.pro.
/// </summary>
public void SerializeRelicsUpgrade()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RelicsUpgrade.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRelicsUpgrade);
            
			file.Close();
        }
/// <summary>
/// Saves listRewardPreview to RewardPreview.pro with a new serializer.
/// </summary>
public void SerializeRewardPreview()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RewardPreview.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRewardPreview);
            
			file.Close();
        }
/// <summary>
/// Saves listRideProperty to RideProperty.pro.
/// </summary>
public void SerializeRideProperty()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RideProperty.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRideProperty);
            
			file.Close();
        }
/// <summary>
/// Saves listRising to Rising.pro, truncating any existing file of that name.
/// </summary>
public void SerializeRising()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Rising.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRising);
            
			file.Close();
        }
/// <summary>
/// Saves listRoleBase to RoleBase.pro.
/// </summary>
public void SerializeRoleBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RoleBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRoleBase);
            
			file.Close();
        }
/// <summary>
/// Saves listRoleExp to RoleExp.pro; calling it twice leaves only the second write on disk.
/// </summary>
public void SerializeRoleExp()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RoleExp.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRoleExp);
            
			file.Close();
        }
/// <summary>
/// Saves listRoleModel to RoleModel.pro.
/// </summary>
public void SerializeRoleModel()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RoleModel.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRoleModel);
            
			file.Close();
        }
/// <summary>
/// Saves listRoleNameBase to RoleNameBase.pro.
/// </summary>
public void SerializeRoleNameBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/RoleNameBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listRoleNameBase);
            
			file.Close();
        }
/// <summary>
/// Saves listScene to Scene.pro in the temp directory.
/// </summary>
public void SerializeScene()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Scene.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listScene);
            
			file.Close();
        }
/// <summary>
/// Saves listSevenDayShop to SevenDayShop.pro.
/// </summary>
public void SerializeSevenDayShop()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SevenDayShop.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSevenDayShop);
            
			file.Close();
        }
/// <summary>
/// Saves listSevenDayTask to SevenDayTask.pro, separate from the SevenDayShop file.
/// </summary>
public void SerializeSevenDayTask()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SevenDayTask.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSevenDayTask);
            
			file.Close();
        }
/// <summary>
/// Saves listShareBase to ShareBase.pro.
/// </summary>
public void SerializeShareBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/ShareBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listShareBase);
            
			file.Close();
        }
/// <summary>
/// Saves listShieldWord to ShieldWord.pro, replacing any earlier copy.
/// </summary>
public void SerializeShieldWord()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/ShieldWord.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listShieldWord);
            
			file.Close();
        }
/// <summary>
/// Saves listShopReset to ShopReset.pro.
/// </summary>
public void SerializeShopReset()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/ShopReset.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listShopReset);
            
			file.Close();
        }
/// <summary>
/// Saves listShopitem to Shopitem.pro; the lowercase "item" in the file name mirrors the list name
/// exactly.
/// </summary>
public void SerializeShopitem()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Shopitem.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listShopitem);
            
			file.Close();
        }
/// <summary>
/// Saves listShopturn to Shopturn.pro; the lowercase "turn" likewise matches the list name.
/// </summary>
public void SerializeShopturn()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Shopturn.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listShopturn);
            
			file.Close();
        }
/// <summary>
/// Saves listSignPay to SignPay.pro.
/// </summary>
public void SerializeSignPay()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SignPay.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSignPay);
            
			file.Close();
        }
/// <summary>
/// Saves listSignReward to SignReward.pro.
/// </summary>
public void SerializeSignReward()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SignReward.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSignReward);
            
			file.Close();
        }
/// <summary>
/// Saves listSkill to Skill.pro; the Skill-prefixed tables that follow each write their own file.
/// </summary>
public void SerializeSkill()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Skill.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkill);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillBase to SkillBase.pro.
/// </summary>
public void SerializeSkillBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillBase);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillEffecSourceList to SkillEffecSourceList.pro, with the name spelled as the list
/// is.
/// </summary>
public void SerializeSkillEffecSourceList()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillEffecSourceList.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillEffecSourceList);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillElement to SkillElement.pro.
/// </summary>
public void SerializeSkillElement()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillElement.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillElement);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillGift to SkillGift.pro.
/// </summary>
public void SerializeSkillGift()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillGift.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillGift);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillPoint to SkillPoint.pro.
/// </summary>
public void SerializeSkillPoint()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillPoint.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillPoint);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillSound to SkillSound.pro, separate from the Sound tables further down.
/// </summary>
public void SerializeSkillSound()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillSound.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillSound);
            
			file.Close();
        }
/// <summary>
/// Saves listSkillTree to SkillTree.pro.
/// </summary>
public void SerializeSkillTree()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SkillTree.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkillTree);
            
			file.Close();
        }
/// <summary>
/// Saves listSkin to Skin.pro in the temp directory.
/// </summary>
public void SerializeSkin()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Skin.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSkin);
            
			file.Close();
        }
/// <summary>
/// Saves listSnowmanBase to SnowmanBase.pro.
/// </summary>
public void SerializeSnowmanBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SnowmanBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSnowmanBase);
            
			file.Close();
        }
/// <summary>
/// Saves listSnowmanQuestion to SnowmanQuestion.pro.
/// </summary>
public void SerializeSnowmanQuestion()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SnowmanQuestion.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSnowmanQuestion);
            
			file.Close();
        }
/// <summary>
/// Saves listSoulCost to SoulCost.pro.
/// </summary>
public void SerializeSoulCost()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SoulCost.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSoulCost);
            
			file.Close();
        }
/// <summary>
/// Saves listSoulSkill to SoulSkill.pro.
/// </summary>
public void SerializeSoulSkill()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SoulSkill.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSoulSkill);
            
			file.Close();
        }
/// <summary>
/// Saves listSound to Sound.pro, truncating an existing file first.
/// </summary>
public void SerializeSound()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Sound.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSound);
            
			file.Close();
        }
/// <summary>
/// Saves listSoundGroup to SoundGroup.pro.
/// </summary>
public void SerializeSoundGroup()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SoundGroup.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSoundGroup);
            
			file.Close();
        }
/// <summary>
/// Saves listSoundList to SoundList.pro; Sound, SoundGroup and SoundList are three distinct files.
/// </summary>
public void SerializeSoundList()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SoundList.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSoundList);
            
			file.Close();
        }
/// <summary>
/// Saves listSpeBase to SpeBase.pro.
/// </summary>
public void SerializeSpeBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SpeBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSpeBase);
            
			file.Close();
        }
/// <summary>
/// Saves listSpeRefCost to SpeRefCost.pro.
/// </summary>
public void SerializeSpeRefCost()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SpeRefCost.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSpeRefCost);
            
			file.Close();
        }
/// <summary>
/// Saves listSpiritPurchase to SpiritPurchase.pro.
/// </summary>
public void SerializeSpiritPurchase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SpiritPurchase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSpiritPurchase);
            
			file.Close();
        }
/// <summary>
/// Saves listStaminaPurchase to StaminaPurchase.pro.
/// </summary>
public void SerializeStaminaPurchase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/StaminaPurchase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listStaminaPurchase);
            
			file.Close();
        }
/// <summary>
/// Saves listStaminaReward to StaminaReward.pro.
/// </summary>
public void SerializeStaminaReward()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/StaminaReward.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listStaminaReward);
            
			file.Close();
        }
/// <summary>
/// Saves listStaminaRewardBase to StaminaRewardBase.pro, a file distinct from StaminaReward.pro.
/// </summary>
public void SerializeStaminaRewardBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/StaminaRewardBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listStaminaRewardBase);
            
			file.Close();
        }
/// <summary>
/// Saves listStarCondition to StarCondition.pro.
/// </summary>
public void SerializeStarCondition()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/StarCondition.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listStarCondition);
            
			file.Close();
        }
/// <summary>
/// Saves listSysSwitch to SysSwitch.pro, replacing any earlier copy.
/// </summary>
public void SerializeSysSwitch()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/SysSwitch.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listSysSwitch);
            
			file.Close();
        }
/// <summary>
/// Saves listTalent to Talent.pro; the Talent tables that follow each get their own file.
/// </summary>
public void SerializeTalent()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Talent.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listTalent);
            
			file.Close();
        }
/// <summary>
/// Saves listTalentBase to TalentBase.pro.
/// </summary>
public void SerializeTalentBase()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/TalentBase.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listTalentBase);
            
			file.Close();
        }
/// <summary>
/// Saves listTalentDraw to TalentDraw.pro.
/// </summary>
public void SerializeTalentDraw()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/TalentDraw.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listTalentDraw);
            
			file.Close();
        }
/// <summary>
/// Saves listTalentSkill to TalentSkill.pro.
/// </summary>
public void SerializeTalentSkill()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/TalentSkill.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listTalentSkill);
            
			file.Close();
        }
/// <summary>
/// Saves listTask to Task.pro with the same create, serialize and close sequence as every method
/// above.
/// </summary>
public void SerializeTask()
        {

            string strRunTimeDir = CheckDBTempDir() ;

			FileStream file = File.Open(strRunTimeDir + @"/Task.pro",FileMode.Create);
			file.Position = 0;

			DBSerializer dbSerializer = new DBSerializer();
			dbSerializer.Serialize(file,instance.dbStoreList.listTask);
            
			file.Close();
        }
	}

	
}
