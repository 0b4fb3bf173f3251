/*
 * Holds one satellite's PRN, elevation, azimuth and SNR, parsed from text fields, and formats them
 * as a one-line bracketed summary.
 */
namespace BeidouSDK.Protocol.Protocol0183.Parse.Bean
{
    public class Satellite
    {
        //卫星PRN号,路号
        public int PRN;
        //仰角(度)
        public double Elevation;
        //方位角(度)
        public double Azimuth;
        //信噪比/载噪比
        public double SNR;

        public Satellite() { }

        /// <summary>
        /// Each field is parsed on its own, and a malformed or empty string leaves that field 0
        /// without throwing. double.TryParse uses the current culture, so "12.5" fails under a
        /// culture whose decimal separator is a comma.
        /// </summary>
        public Satellite(string prnStr, string eleStr, string aziStr, string snrStr)
        {
            int.TryParse(prnStr,out PRN);
            double.TryParse(eleStr, out Elevation);
            double.TryParse(aziStr, out Azimuth);
            double.TryParse(snrStr, out SNR);
        }

        public override string ToString()
        {
            string line1 = string.Format("编号：{0}", PRN);
            string line2 = string.Format("仰角：{0}度", Elevation);
            string line3 = string.Format("方位角：{0}度", Azimuth);
            string line4 = string.Format("信噪比：{0}dB", SNR);
            return "[" + line1 + " " + line2 + " " + line3 + " " + line4 + "]";
        }

    }
}
