/*
 * Holds the single loader delegate that UniqTierProperty.ReadOne calls for its UniqAffix column;
 * the static constructor binds it to UniqTierProperty.LoadUniqAffixs, and it is exposed read-only.
 */
namespace Database
{
	public class UniqTierPropertyEx
	{
		public delegate void LoadComplexField(UniqTierProperty data, UniLuax.LuaDatabase.Query q);

		static private LoadComplexField OnLoadComplexField_UniqAffix;

		
		public static LoadComplexField onLoadComplexField_UniqAffix
		{
			get {
				return OnLoadComplexField_UniqAffix;
			}
		}

		


		static UniqTierPropertyEx()
		{
			
			OnLoadComplexField_UniqAffix = UniqTierProperty.LoadUniqAffixs;

		}
	}
}
