namespace PRIDENO.Models.Login
{
    /// <summary>重启参数</summary>
    public enum RestartArguments
    {
        /// <summary>重启</summary>
        Restart
    }
}
