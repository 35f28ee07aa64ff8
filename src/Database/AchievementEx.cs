/*
 * Adds step, reward, title and per-type helpers to Achievement, built on the reward, goal_kill and
 * titleid DataTables filled during ReadOne. A step index selects one inner table of those arrays.
 * Reward entries are read by position: entry 0 is a target count or a marker (-1, -2) that
 * redirects to goal_kill, and entries 1 and 2 are added into TotalPoints and TotalDiamend.
 * CalculateTotalPointAndDiamend fills the static totals and the type index, so it must run before
 * TotalPoints, TotalDiamend or GetAchievementByType return results; ClearCacheEx resets them.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public partial class Achievement
    {
		/// <summary>
		/// Maps achievement type to the ids with open == 0, in sorted key order. Only
		/// CalculateTotalPointAndDiamend adds to it, and a second call without ClearCacheEx appends
		/// each id again.
		/// </summary>
		private static Dictionary<int, List<int>> dicTypeToDetails = new Dictionary<int, List<int>>();

        public Common.DataTable m_rewardTable;
        public Common.DataTable m_goalKill;
        public Common.DataTable m_titleTable;

        public int m_stepCount;

        /// <summary>
        /// Running totals written only by CalculateTotalPointAndDiamend and reset by ClearCacheEx.
        /// </summary>
        private static int totalPoints;
        private static int totalDiamend;

        /// <summary>
        /// Each loader stores one named array column of the row as a DataTable on the achievement
        /// being built.
        /// </summary>
        internal static void LoadComplexField_titleid(Achievement data, LuaDatabase.Query q)
        {
            data.m_titleTable = Dataset.LoadArray("titleid", q);   
        }

        internal static void LoadComplexField_reward(Achievement data, LuaDatabase.Query q)
        {
            data.m_rewardTable = Dataset.LoadArray("reward", q);
        }

        internal static void LoadComplexField_goal_kill(Achievement data, LuaDatabase.Query q)
        {
            data.m_goalKill = Dataset.LoadArray("goal_kill", q);
        }

        /// <summary>
        /// 获取对应步骤的goal
        /// </summary>
        /// <param name="stepIndex"></param>
        public int GetGoalKill(int stepIndex)
        { 
            // A step's goal is the last integer of that step's goal_kill table, e.g. step table
            // [3, 7, 50] gives 50. A missing step table gives -1.
            DataTable goal = m_goalKill.GetTable(stepIndex);
            if (goal != null)
            {
                int goalCount = goal.GetArrayCount();
                return goal.GetInteger(goalCount - 1);
            }
            return -1;            
        }

        /// <summary>
        /// 获取对应步骤的goal参数
        /// </summary>
        /// <param name="stepIndex">步骤索引</param>
        /// <param name="paraIndex">参数索引</param>
        /// <returns></returns>
        public int GetGoalParameter(int stepIndex, int paraIndex)
        {
            // paraIndex reads directly by position in the step's table, so [3, 7, 50] with
            // paraIndex 1 gives 7. A missing step table gives -1.
            DataTable goal = m_goalKill.GetTable(stepIndex);
            if (goal != null)
            {
                return goal.GetInteger(paraIndex);
            }
            return -1;
        }

        /// <summary>
        /// 获取成就的奖励总数  step是当前步骤
        /// </summary>
		public List<int> GetReward(int stepIndex)
        {
            // Returns a fresh copy of the step's reward array, or null when there is no reward
            // table or none at that step. Callers read positions 0 to 2 from it.
            List<int> rtn = null;
            if (m_rewardTable != null)
            {
                DataTable reward = m_rewardTable.GetTable(stepIndex);
                if (reward != null)
                {
                    rtn = new List<int>();
                    for (int i = 0; i < reward.GetArrayCount(); i++)
                    {
                        rtn.Add(reward.GetInteger(i));
                    }
                }
                return rtn;
            }
            return null;
        }

        private static void AddAchiToType(Achievement achi)
        {
            List<int> detail = null;
            // A type's list is created the first time that type is seen; after that the id is
            // appended.
            dicTypeToDetails.TryGetValue(achi.type, out detail);

            if (detail == null)
            {
                detail = new List<int>();
                detail.Add(achi.id);
                dicTypeToDetails.Add(achi.type, detail);
            }
            else
            {
                detail.Add(achi.id);
            }
        }

        /// <summary>
		/// 计算成就点数
        /// </summary>
        public static void CalculateTotalPointAndDiamend()
        {
            // Only the totals are reset here; dicTypeToDetails keeps its entries and is only added
            // to.
            totalPoints = 0;
            totalDiamend = 0;
            List<int> keys = GetKeys(true);
            int rewardCount = 0;
            for (int i = 0; i < keys.Count; i++)
            {
                Achievement achi = Get(keys[i]);
                // Only achievements with open == 0 are indexed by type and counted.
                if (achi.open == 0)
                {
                    AddAchiToType(achi);
                    // Each entry of the reward array is one step. Positions 1 and 2 of each step
                    // are added up, e.g. steps [10, 5, 0] and [20, 10, 5] give TotalPoints 15 and
                    // TotalDiamend 5.
                    rewardCount = achi.m_rewardTable.GetArrayCount();
                    for (int j = 0; j < rewardCount; j++)
                    {
                        List<int> rewards = achi.GetReward(j);
                        totalPoints += rewards[1];
                        totalDiamend += rewards[2];
                    }
                }
            }
        }

        public static void ClearCacheEx()
        {
            // Resets everything CalculateTotalPointAndDiamend builds; the row cache is left alone.
            dicTypeToDetails.Clear();
            totalPoints = 0;
            totalDiamend = 0;
        }

		public static int TotalPoints
		{
			get 
			{
				return totalPoints;
			}
		}

        public static int TotalDiamend
        {
            get
            {
                return totalDiamend;
            }
        }

        /// <summary>
        /// The setter replaces the whole index; later AddAchiToType calls append into the assigned
        /// dictionary.
        /// </summary>
        public static Dictionary<int, List<int>> DicTypeToDetails
        {
            get
            {
                return dicTypeToDetails;
            }
            set
            {
                dicTypeToDetails = value;
            }
        }

        /// <summary>
        /// 获取步骤数
        /// </summary>
        /// <returns></returns>
        public int GetStepCount()
        {
            // The step count is the number of per-step tables in the reward array.
            return m_rewardTable.GetArrayCount();
        }

        /// <summary>
        /// 通过类型获取成就
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
		public static List<Achievement> GetAchievementByType(int type)
		{
			List<int> detail = null;
			// Returns null rather than an empty list for a type with no indexed achievements. Each
			// entry comes through Get, so it may load and cache the row.
			dicTypeToDetails.TryGetValue(type, out detail);

			List<Achievement> achis = null;
			if(detail != null && detail.Count > 0)
			{
				achis = new List<Achievement>();
				for (int i = 0; i < detail.Count; i++)
				{
					achis.Add(Get(detail[i]));
				}
			}
			return achis;
		}

		/// <summary>
		/// 获取目标值,可能是杀怪数值
		/// </summary>
        /// <param name="stepIndex">当前是第几级别条目</param>
        /// <returns></returns>
        public int GetTargetNum(int stepIndex)
		{
            // Needs a reward with at least two entries, else -1. If show has no ']' there is no
            // count to show and 1 is returned. Otherwise reward[0] is the target, and -1 means it
            // comes from GetGoalKill; e.g. reward [-1, 10, 0] with goal table [3, 50] gives 50.
            List<int> reward = GetReward(stepIndex);
            if (reward != null && reward.Count > 1)
            {    
               //不需要显示数量的
				if (this.show.IndexOf(']') == -1)
				{
					return 1;
				}
				else{
			         return reward[0] == -1 ? GetGoalKill(stepIndex):reward[0];    
				}
            }
	        return -1;
		 }

		//获取目前钻石奖励总数
		public int GetTotalDiamendUntilCurrentStep(int stepIndex)
		{
			// Adds position 2 of every step before stepIndex, leaving out the current step; e.g.
			// stepIndex 2 with steps [1, 10, 5] and [1, 20, 10] gives 15.
			int rtn = 0;
			for (int i = 0; i < stepIndex; i++)
			{
				List<int> reward = GetReward(i);
			 	rtn += reward[2]; 
			}
			return rtn;
		}

		/// <summary>
		/// 获取当前步骤钻石奖励数
		/// </summary>
		/// <param name="stepIndex">当前索引</param>
		/// <returns></returns>
		public int GetDiamendCurrentStep(int stepIndex)
		{
		 List<int> reward = GetReward(stepIndex);
		 // A step with no reward table gives 0.
		 return reward == null ? 0:reward[2];
		}

        /// <summary>
        /// 获取所有开启的成就id列表
        /// </summary>
        /// <returns></returns>
        public static List<int> GetOpenedAchievements()
        {
            // Reads open directly on each call, unlike the type index, and skips ids for which Get
            // returns null; the result follows sorted key order.
            List<int> keyList = GetKeys(true);
            List<int> openAchiList = new List<int>();

            for (int i = 0; i < keyList.Count; ++i)
            {
                Achievement achi = Get(keyList[i]);
                if (achi != null && achi.m_open == 0)
                {
                    openAchiList.Add(achi.id);
                }
            }

            return openAchiList;
        }

        /// <summary>
        /// 获取对应完成的称号步骤
        /// </summary>
        /// <returns></returns>
        public int GetTitleStepIndex()
        {
            // The titleid array holds one entry per step, and 0 means no explicit title. The first
            // non-zero entry's index is returned, e.g. [0, 0, 305, 0] gives 2; all zeros or an
            // empty array give -1.
            int count = m_titleTable.GetArrayCount();
            if (count == 0)
            {
                return -1;
            }
            int Explicit = 0;
            for (int i = 0; i < count; ++i)
            {
                Explicit = m_titleTable.GetInteger(i);
                if (Explicit != 0)  //显式称号
                {
                    return i;
                }
                
            }
            return -1;
        }

        /// <summary>
        /// 获取当前成就已完成的称号id
        /// </summary>
        /// <returns>称号id</returns>
        public int GetTitleIndex()
        {
            // Gives the title id at that step, or 0 when no step has one, matching the 0 the array
            // uses for no title.
            int stepIndex = GetTitleStepIndex();
            if (stepIndex != -1)
            {
                return m_titleTable.GetInteger(stepIndex);
            }
            else
            {
                return 0;
            }
            
        }

        /// <summary>
        /// 多参数成就描述替换
        /// </summary>
        /// <param name="rewardId"></param>
        /// <returns></returns>
        public string Getdescription(int rewardId)
        { 
            List<int> reward = GetReward(rewardId);
            // show's [ and ] become { and } so string.Format can fill them; e.g. "Kill [0]"
            // becomes "Kill {0}". rewardId is used as the step index.
            string st = show.Replace('[', '{').Replace(']', '}');

            if (reward != null)
            {
                if (st.Contains("}"))
                {
                    // reward[0] decides the fill. -1 uses the step's goal from goal_kill, -2 fills
                    // one parameter per '{' from the step's goal_kill entries in order, and any
                    // other value is used as the number itself.
                    switch (reward[0])
                    {
                        case -1:
                            return string.Format(st, GetGoalKill(rewardId).ToString());
                        case -2:
                            // E.g. "{0} of {1}" has two '{', so entries 0 and 1 of the step's
                            // goal_kill table fill it.
                            int splitLength = Common.StringUtils.CountOf(st, '{');
                            string[] sta = new string[splitLength];
                            for (int i = 0; i < sta.Length; i++)
                            {
                                sta[i] = GetGoalParameter(rewardId,i).ToString();
                            }
                            return string.Format(st, sta);                           
                        default:
                            return string.Format(st, reward[0].ToString());
                    }
                }
                else
                {
                    // Text with no placeholder is returned unchanged; when the step has no reward
                    // the result is null.
                    return st;
                }
            }
            return null;
            
        }
    }

}
