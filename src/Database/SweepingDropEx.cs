/*
 * Holds three LoadComplexField delegate slots, one each for golden, purple and gold. Each slot
 * takes a SweepingDrop being built and its query. Nothing in this class assigns the backing
 * fields, so every property returns null.
 */
using System;
using UniLuax;
using LuaInt = System.Int32;
using LuaFloat = System.Single;
using LuaString = System.String;

namespace Database
{
	public class SweepingDropEx
	{
		public delegate void LoadComplexField(SweepingDrop data, LuaDatabase.Query q);

		public static LoadComplexField onLoadComplexField_golden
		{
			get
			{
				return OnLoadComplexField_golden;
			}
		}

		private static LoadComplexField OnLoadComplexField_golden = null;

		public static LoadComplexField onLoadComplexField_purple
		{
			get
			{
				return OnLoadComplexField_purple;
			}
		}

		private static LoadComplexField OnLoadComplexField_purple;

		public static LoadComplexField onLoadComplexField_gold
		{
			get
			{
				return OnLoadComplexField_gold;
			}
		}

		private static LoadComplexField OnLoadComplexField_gold;
	}
}
