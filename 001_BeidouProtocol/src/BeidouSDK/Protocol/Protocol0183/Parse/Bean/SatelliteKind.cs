namespace BeidouSDK.Protocol.Protocol0183.Parse.Bean
{
    /// <summary>
    /// 卫星类型
    /// </summary>
    public enum SatelliteKind
    {
        /// <summary>
        /// These values are explicit. Changing one alters what every stored or compared value
        /// means.
        /// </summary>
        GPS_2020_7 = 1,
        GPS_SBAS = 33,
        GLONASS = 65,
        QZSS = 193,
        BeiDou = 201,
        Galileo = 301,
        IRNSS = 901
    }
}
