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

namespace Effect
{
}

namespace Common.States
{
}

namespace Common.Utils
{
}

namespace Common.ResMgr
{
}

namespace ECS
{
}

namespace Skill.Data
{
}

namespace UILib
{
}

namespace MaskWordsDll
{
}

namespace Common.UIAvataPreview
{
}

namespace DGame
{
}
