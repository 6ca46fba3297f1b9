namespace Infrastructure.GIS
{
    /// <summary>地图类型</summary>
    public enum MapType
    {
        /// <summary>ArcGIS地图</summary>
        ArcGis,

        /// <summary>Web地图</summary>
        EsirM
    }
}
