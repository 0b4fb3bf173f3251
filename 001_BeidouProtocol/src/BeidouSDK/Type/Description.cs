/*
 * Holds fixed display labels for location and transmission modes.
 */
namespace BeidouSDK.Type
{
    public class Description
    {
        public static readonly string[] LocationType = { "A-紧急定位", "V-普通定位" };
        public static readonly string[] TransmitType = { "汉字模式", "代码模式", "混合模式" };
    }
}
