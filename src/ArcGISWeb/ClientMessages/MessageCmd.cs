/*
 * Client message commands: None is 0, so PanTo is 1.
 */
namespace PRIDENO.GIS.ArcGISWeb.ClientMessages
{
    public enum MessageCmd
    {
        None,
        PanTo,

    }
}
