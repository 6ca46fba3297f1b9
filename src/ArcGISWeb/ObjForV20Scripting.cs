/*
 * Script-facing methods that the web map page calls by name. The methods with bodies turn their
 * arguments into a JSON message with a numeric "cmd" and pass it to OnScriptCall, the same entry
 * point page script uses for raw JSON. Map reads these messages by cmd, so the payload keys must
 * match the JsonProperty names on the MapMessages types.
 */
using Infrastructure;
using System;
using System.Collections.Generic;
using PRIDENO.GIS.ArcGISWeb.MapMessages;
using PRIDENO.Util;
using Newtonsoft.Json;
using System.Windows;
using WebBrowsersLib;

namespace PRIDENO.GIS.ArcGISWeb
{
    public class ObjForV20Scripting : ObjForScripting
    {
        /// <summary>
        /// Browser kind given at construction; used only to prefix the selectReal debug log.
        /// </summary>
        private readonly BrowserType _browserType;

        public string StringProp { get; set; }

        #region 脚本可调用方法
        /// <summary>控制地图放大缩小</summary>
        /// <param name="isMaxShow">最大化显示</param>
        public void controlMapSize(bool isMaxShow)
        {
        }
        /// <summary>实时警情列表</summary>
        /// <param name="isSubsribe">订阅或取消</param>
        public void showPoliceLocation(bool isSubsribe)
        {
            
        }
        /// <summary>
        /// 打印截图
        /// </summary>
        public void printScreen()
        {
            // The enum is cast to int, which gives {"cmd":1008}; Map turns this into a
            // CaptureScreen message with no payload.
            var msg = JsonConvert.SerializeObject(new { cmd = (int)MessageCmd.CaptureScreen });
            OnScriptCall(msg);
        }
        /// <summary>
        /// 显示立体化防控详情
        /// </summary>
        /// <param name="id">设备ID</param>      
        public void showStereoscopicCloudDefense(string id)
        {
            
        }
        /// <summary>查看临时组队</summary>
        public void openTempTeam(string id, string x, string y, string name)
        {
        }

        /// <summary>4G定位监控</summary>
        public void show4GLocation(bool @bool, string itype)
        {
        }

        /// <summary>显示设备详细信息</summary>
        /// <param name="id">设备ID</param>
        public void showEquipmentInformation(string id)
        {
            // Produces {"cmd":1009,"cameraId":id}; the "cameraId" key must match CameraMsg so Map
            // can read the id back.
            var msg = JsonConvert.SerializeObject(new { cmd = (int)MessageCmd.CameraDetails, cameraId = id });
            OnScriptCall(msg);
        }

        /// <summary>清除地图专题显示</summary>
        public void clearThemeShowMap()
        {
        }

        /// <summary>4GPTT对讲窗口：id</summary>
        public void show4GpttSpeakWin(string id)
        {
        }

        public void inUserRegion(bool b)
        {
        }

        /// <summary>过车任务对象查询跳转</summary>
        /// <param name="id">任务编号</param>
        /// <param name="direction">0不反向，1隔离带左，2隔离带右</param>
        /// <param name="name">任务名称</param>
        public void openKK(string id, string direction, string name)
        {
        }

        //以搜索框的方式打开实时视频
        public void selectRealVideo(string s, string lons, string lats, string sdkIds, string names)
        {

        }

        /// <summary>打开实时视频监控视窗</summary>
        public void selectReal(string s, string loNs, string laTs, string sdkIDs, string names)
        {
            // Logs every argument, prefixed with the browser kind, before the message is built.
            this.LogDebug(_browserType.ToString() + "模块：调用 CallCef.selectReal 方法，参数==>SdkIDs:" + sdkIDs +
                "LONs:" + loNs + "LATs:" + laTs + "s:" + s + "Names:" + names);
            // Only s supplies the ids; the coordinates, SDK ids and names go only to the log.
            // RemoveEmptyEntries drops blanks, so "a,,b," gives ["a","b"] and an empty s gives an
            // empty array. A null s throws before any message is sent.
            var arrIds = s.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Serialized as {"cmd":1002,"cameraIds":[...]}, matching SelecteCamerasMsg, which
                // Map raises as a SelecteCameras message.
                var msg = JsonConvert.SerializeObject(new { cmd = (int)MessageCmd.CamerasSelectionChanged, cameraIds = arrIds });
                OnScriptCall(msg);
        }

        /// <summary>打开回放视频监控视窗</summary>
        public void selectReplay(string g, string loNs, string laTs, string s, string names)
        {
            // Only one trailing comma is removed: "7," becomes "7", but "7,8" is kept whole and
            // sent as a single camera id.
            if (g.EndsWith(","))
            {
                g = g.Remove(g.Length - 1, 1);
            }
            // Requests the 24 hours ending now. Both bounds are local-time "yyyy-MM-dd HH:mm:ss"
            // strings, which PlaybackRequestMsg reads back into DateTime.
            var msg = JsonConvert.SerializeObject(new { cmd = (int)MessageCmd.PlaybackCameraRequest, cameraId = g, begin = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss"), end = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
            OnScriptCall(msg);
        }
        //以搜索面板的方式打开实时视频
        public void selectJQRealVideo(string s, string loNs, string laTs, string sdkIDs, string names)
        {
            
        }

        //打开高清的实时视频
        public void selectHighFullCamera(string s, string loNs, string laTs,
                                                    string sdkIDs, string names)
        {   
        }

        /// <summary>跳转回GIS</summary>
        public void jumpBack(string id, string name, string x, string y)
        {
           
        }

        /// <summary>取消点击地图选择实时摄像头
        /// </summary>
        public void cancelAddCamera()
        {
        }

        /// <summary>实时GPS列表</summary>
        /// <param name="isAllShow">全部显示，不管它是否在导航或是查询状态</param>
        public void showGpsList(bool isAllShow)
        {
        }

        /// <summary>添加案发点信息</summary>
        /// <param name="lon">经度</param>
        /// <param name="lat">纬度</param>
        public void addCasePosition(double lon, double lat)
        {
           
        }

        /// <summary>删除新增设备的临时点位</summary>
        /// <param name="id">要删除的设备Id</param>
        public void DelCameraPos(string id)
        {

            
        }

        public void returnViewPortXY(string x, string y, string path)
        {

        }

        /// <summary>
        /// Stores only the browser kind; the scripting base is set up by its own constructor.
        /// </summary>
        public ObjForV20Scripting(BrowserType browserType)
        {
            _browserType = browserType;
        }
        public void refresh()
        {
        }
        public void savePic()
        {

        }
        public void events(string e)
        {
            // Only the "loadend" event string is acted on; any other value, including null, is
            // ignored without error.
            if (e == "loadend")
            {
                // The enum is not cast here, but Json.NET writes enums as numbers by default. With
                // None 0, MapClick 1 and MapLoaed 2, this gives {"cmd":2}, which completes Map's
                // load task.
                var msg = JsonConvert.SerializeObject(new { cmd = MessageCmd.MapLoaed });
                OnScriptCall(msg);
            }
        }
        public void alert(string s)
        {
        }

        /// <summary>
        /// 打开网格员详情
        /// </summary>
        /// <param name="id">网格员id</param>
        public void openWebDetail(string id)
        {
        }

        /// <summary>
        /// 编辑网格员租借信息
        /// </summary>
        /// <param name="id">网格员id</param>
        public void editRentInfo(string id)
        {
        }

        /// <summary>
        /// 切换地图图层
        /// </summary>
        /// <param name="mapType">需选中图层id</param>
        public void switchMapType(string mapType)
        {

          
        }

        /// <summary>
        /// 保存类用户常用位置
        /// </summary>
        public void saveUserConfig(string userId, string x, string y, string zoom, string name)
        {
         
        }

        /// <summary>
        /// web地图跳转到Arcgis
        /// </summary>
        /// <param name="x">经度</param>
        /// <param name="y">纬度</param>
        /// <param name="scale">比例尺</param>
        public void webToLocalArcgis(string x, string y, string scale)
        {
            
        }

        /// <summary>
        /// 打开重点区域编辑
        /// </summary>
        public void openKeyarea(string attrUrl)
        {
           
        }

        /// <summary>
        /// 切换为3D视图
        /// </summary>
        /// <param name="name">名称</param>
        public void open3DView(string name)
        {   
        }

        public void loggerInfo(string logInfo)
        {
        }

        /// <summary>
        /// 显示相应摄像头
        /// </summary>
        /// <param name="str">string id的集合</param>
        public void showVehicle(string str)
        {

        }




        /// <summary>
        /// Returns the same fixed string to the calling script on every call.
        /// </summary>
        public string GetUserInfo()
        {
            return "kexxxxxxx";
        }

        #endregion

    }
}
