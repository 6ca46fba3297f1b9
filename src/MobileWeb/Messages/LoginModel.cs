using PRIDENO.Models.GIS.MapMessages;
using Infrastructure.GIS;
using Newtonsoft.Json;
using PRIDENO.Models.GIS.MobileViedeo;

namespace PRIDENO.GIS.MobileWeb.Messages
{
    /// <summary>
    /// 登录，传递客户端相关信息
    /// </summary>
    public class LoginModel : ClientMessages
    {
        /// <summary>
        /// 会话Id/HTTP调用SessionId
        /// </summary>
        [JsonProperty(PropertyName = "sessionid")]
        public string SessionId { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        [JsonProperty(PropertyName = "nickname")]
        public string NickName { get; set; }

        /// <summary>
        /// 请求用户Id
        /// </summary>
        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        /// <summary>
        /// 服务器管理端Url
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string ManagermentUrl { get; set; }

        /// <summary>
        /// 视频服务器地址
        /// </summary>
        [JsonProperty(PropertyName = "severUrl")]
        public string SeverUrl { get; set; }

        /// <summary>
        /// 终端号
        /// </summary>
        [JsonProperty(PropertyName = "policeNo")]
        public string PoliceNo { get; set; }

        /// <summary>
        /// 权限列表
        /// </summary>
        [JsonProperty(PropertyName = "func")]
        public string Func { get; set; }
    }
}
