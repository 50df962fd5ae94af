namespace Tool.Common
{
    static class Gmi
    {
        /// <summary> The middle value of Mes.Dv; blank uses F.A5(). </summary>
        internal static string D { get; set; }
    }
}
