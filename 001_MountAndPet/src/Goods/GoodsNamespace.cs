// The namespace of the item (goods) classes; declared here so that files importing it compile
// while none of its classes is in the build.
namespace Goods
{
}
