namespace BeidouProtocol.Protocol.Protocol0183.Parse
{
    /// <summary>
    /// 对地速度VTG
    /// </summary>
    public class GnVTG : BaseParse0183
    {
        /// <summary>
        /// 正北角度
        /// </summary>
        public double NorthAngle;
        /// <summary>
        /// 正北参考
        /// </summary>
        public string NorthReference;
        /// <summary>
        /// 磁北角度
        /// </summary>
        public double MagneticAngle;
        /// <summary>
        /// 磁北参考
        /// </summary>
        public string MagneticReference;
        /// <summary>
        /// 速度 （单位 Knots）
        /// </summary>
        public double SpeedKnots;
        /// <summary>
        /// 速度单位
        /// knots对地速度(Knots节),N=knots
        /// </summary>
        public string KnotsUnit;
        public string KnotsUnitStr;
        /// <summary>
        /// 速度（单位km/h）
        /// </summary>
        public double SpeedKmh;
        /// <summary>
        /// 速度单位
        /// Kilometers Per Hour对地速度(公里/小时),K=km per hour
        /// </summary>
        public string KmhUnit;
        public string KmhUnitStr;
        /// <summary>
        /// 模式指示(A自主定位,D差分定位,E估算,N数据无效)
        /// </summary>
        public string Mode;
        public string ModeStr;


        public GnVTG(byte[] datas)
        {
            Parse(datas);
        }

        public override void ParseBody(string[] arr)
        {
            // The true heading, the magnetic heading and the speed in knots, each with its
            // reference or unit, take six fields.
            if (arr == null || arr.Length < 6)
            {
                return;
            }

            double.TryParse(arr[0], out NorthAngle);
            NorthReference = arr[1];
            double.TryParse(arr[2], out MagneticAngle);
            MagneticReference = arr[3];
            double.TryParse(arr[4], out SpeedKnots);
            KnotsUnit = arr[5];
            // These are fixed labels set whenever the field is present. The received unit letter
            // in KnotsUnit is not checked.
            KnotsUnitStr = "Knots";
            if (arr.Length > 6)
            {
                double.TryParse(arr[6], out SpeedKmh);
            }
            if (arr.Length > 7)
            {
                KmhUnit = arr[7];
                // The km/h label is set only when the unit field exists, so ToString shows no unit
                // for a sentence that stops earlier.
                KmhUnitStr = "Km/h";
            }
            if (arr.Length > 8)
            {
                // An unrecognized mode leaves ModeStr null, and ToString prints it as empty.
                Mode = arr[8];
                if (Mode == "A")
                {
                    ModeStr = "自主模式";
                }
                else if (Mode == "D")
                {
                    ModeStr = "差分模式";
                }
                else if (Mode == "E")
                {
                    ModeStr = "估算模式";
                }
                else if (Mode == "M")
                {
                    ModeStr = "手动输入模式";
                }
                else if (Mode == "N")
                {
                    ModeStr = "数据无效";
                }
                else if (Mode == "S")
                {
                    ModeStr = "模拟器模式";
                }
            }
        }

        public override string ToString()
        {

            string northa = string.Format("正北角度：{0}", NorthAngle);
            string magna = string.Format("磁北角度：{0}", MagneticAngle);
            string speed = string.Format("地面速度：{0}{1} {2}{3}", SpeedKnots, KnotsUnitStr, SpeedKmh, KmhUnitStr);
            string mode = "模式：" + ModeStr;


            return "对地速度VTG：【" + northa + ", " + magna + ", " + speed + ", " + mode + "】";
        }
    }
}
