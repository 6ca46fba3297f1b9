// 仅被 using 引用的命名空间
namespace Infrastructure.Logging
{
}

namespace IsolationCore.GIS
{
}

namespace PRIDENO.Log
{
}

namespace PRIDENO.Models.GIS.LggdMessages
{
}

namespace PRIDENO.Models.GIS.Overlays
{
}

namespace PRIDENO.Models.GIS.Polylines
{
}

namespace PRIDENO.Models.Video
{
}
