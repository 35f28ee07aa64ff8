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

namespace Platform
{
}

namespace Fentarel
{
}

namespace Utils
{
}

namespace Define
{
}

namespace DGame
{
}

namespace Common.Xml
{
}

namespace UIWidgets
{
}

namespace LogManager
{
}

namespace ECS
{
}

namespace Skill.Data
{
}

namespace Engine.Utility
{
}

namespace Common.Health
{
}

namespace ProtocGen
{
}

namespace Stage.Skill
{
}

namespace Config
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
