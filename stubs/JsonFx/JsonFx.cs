// Stand-in for the JsonFx library: the tree imports JsonFx.Json but calls none of its members.
namespace JsonFx.Json
{
}
