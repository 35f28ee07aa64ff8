// Namespaces that files import but whose types this client does not use.
namespace KXSGCodec
{
}

namespace NewResourceSolution
{
}

namespace UniScene
{
}

namespace LogManager
{
}

namespace Common.ResMgr
{
}
