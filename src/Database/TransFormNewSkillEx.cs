/*
 * Supplies the loader delegates that TransformNewSkill.ReadOne calls for its nested columns. The
 * static constructor binds each one to a parser in TransformNewSkill. Only getters are exposed, so
 * the bindings cannot be replaced through this class's members.
 */
namespace Database
{
	public class TransformNewSkillEx
	{
		public delegate void LoadComplexField(TransformNewSkill data, UniLuax.LuaDatabase.Query q);

		static private LoadComplexField OnLoadComplexField_Assassin;
		static private LoadComplexField OnLoadComplexField_Paladin;
		static private LoadComplexField OnLoadComplexField_SoulReaper;
		static private LoadComplexField OnLoadComplexField_Property;
		static private LoadComplexField OnLoadComplexField_Wizard;
		static private LoadComplexField OnLoadComplexField_BaseInfo;

		
		public static LoadComplexField onLoadComplexField_Assassin
		{
			get {
				return OnLoadComplexField_Assassin;
			}
		}
public static LoadComplexField onLoadComplexField_Paladin
		{
			get {
				return OnLoadComplexField_Paladin;
			}
		}
public static LoadComplexField onLoadComplexField_SoulReaper
		{
			get {
				return OnLoadComplexField_SoulReaper;
			}
		}
public static LoadComplexField onLoadComplexField_Property
		{
			get {
				return OnLoadComplexField_Property;
			}
		}
public static LoadComplexField onLoadComplexField_Wizard
		{
			get {
				return OnLoadComplexField_Wizard;
			}
		}
public static LoadComplexField onLoadComplexField_BaseInfo
		{
			get {
				return OnLoadComplexField_BaseInfo;
			}
		}

		


		/// <summary>
		/// Runs before ReadOne's first getter call, so all six delegates are set before any row is
		/// read. The Paladin, Wizard and Assassin slots point at the knight, magician and bravo
		/// parsers, in that order.
		/// </summary>
		static TransformNewSkillEx()
		{
			
			OnLoadComplexField_Paladin = TransformNewSkill.onLoadKnight_Skill;
			OnLoadComplexField_Wizard = TransformNewSkill.onLoadMagician_Skill;
			OnLoadComplexField_Assassin = TransformNewSkill.onLoadBravot_Skill;
			OnLoadComplexField_SoulReaper = TransformNewSkill.onLoadSoulReaper_Skill;
			OnLoadComplexField_Property = TransformNewSkill.onLoadTransformr_Props;
			OnLoadComplexField_BaseInfo = TransformNewSkill.onLoadTransformr_BaseInfo;

		}
	}
}
