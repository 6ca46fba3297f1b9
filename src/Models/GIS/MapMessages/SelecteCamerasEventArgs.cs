using System.Collections.Generic;

namespace PRIDENO.Models.GIS.MapMessages
{
    /// <summary>选中多个摄像头参数</summary>
    public class SelecteCamerasEventArgs : MessageArgsBase
    {
        /// <summary>摄像头ID集合</summary>
        public List<string> CameraIds { get; set; }
    }
}
