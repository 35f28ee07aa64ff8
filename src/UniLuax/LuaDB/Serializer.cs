// Imported by SigninAward; nothing of it is called.
namespace UniLuax.LuaDB.Serializer
{
}
