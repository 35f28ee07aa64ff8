/*
 * Exposes the three loader hooks that Achievement.ReadOne calls for its array columns, each bound
 * to the matching Achievement.LoadComplexField_ method. ReadOne checks each one for null before
 * calling it.
 */
using Common;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public class AchievementEx
    {
        /// <summary>
        /// Signature every loader shares: the achievement being built and the query positioned on
        /// its row.
        /// </summary>
        public delegate void LoadComplexField(Achievement data, LuaDatabase.Query q);

        static LoadComplexField OnLoadComplexField_goal_kill = Achievement.LoadComplexField_goal_kill;
        public static LoadComplexField onLoadComplexField_goal_kill { get { return OnLoadComplexField_goal_kill; } }
        static LoadComplexField OnLoadComplexField_titleid = Achievement.LoadComplexField_titleid;
        public static LoadComplexField onLoadComplexField_titleid { get { return OnLoadComplexField_titleid; } }
        static LoadComplexField OnLoadComplexField_reward = Achievement.LoadComplexField_reward;
        public static LoadComplexField onLoadComplexField_reward { get { return OnLoadComplexField_reward; } }
    }
}
