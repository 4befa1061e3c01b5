/*
 * Converts lengths between millimetres, centimetres, inches and pixels at a given ppi, always
 * going through inches. GetXiangshu turns a length into inches and multiplies it by ppi to get
 * whole pixels. GetChichun divides pixels by ppi and turns the inches into the target unit. When
 * the unit is pixels, both methods give back the input unchanged.
 */
namespace DorneRo
{
    public class DanweiHuanshuan
    {
        #region 变换  ppi 为 分辨率

        #region 计算

        /// <summary>
        /// Turns a length into inches, where 25.4 mm or 2.54 cm make one inch. Pixels and any other
        /// unit give 0, so callers must handle pixels themselves.
        /// </summary>
        private static decimal GetYinchun(decimal len, DanWei danWei)
        {
            decimal outlen = 0.0M;
            switch (danWei)
            {
                case DanWei.毫米:
                    outlen = len / 25.4M;
                    break;

                case DanWei.厘米:
                    outlen = len / 2.54M;
                    break;

                case DanWei.英寸:
                    outlen = len;
                    break;

                case DanWei.像素:
                    break;

                default:
                    break;
            }
            return outlen;
        }

        /// <summary>
        /// Reverses GetYinchun, going from inches to the given unit. Pixels and unknown units give
        /// 0.
        /// </summary>
        private static decimal ToChichun(decimal yc, DanWei danWei)
        {
            decimal outlen = 0.0M;
            switch (danWei)
            {
                case DanWei.毫米:
                    outlen = yc * 25.4M;
                    break;

                case DanWei.厘米:
                    outlen = yc * 2.54M;
                    break;

                case DanWei.英寸:
                    outlen = yc;
                    break;

                case DanWei.像素:
                    break;

                default:
                    break;
            }
            return outlen;
        }

        #endregion 计算

        /// <summary>
        /// 获得像素
        /// </summary>
        /// <param name="len">长度</param>
        /// <param name="danWei">单位</param>
        /// <param name="ppi">分辨率英寸</param>
        /// <returns></returns>
        public static int GetXiangshu(decimal len, DanWei danWei, int ppi)
        {
            // Example: 10 mm at 300 ppi is 10 / 25.4 × 300 ≈ 118.11, and decimal.ToInt32 truncates
            // this to 118. For pixels the product is 0, and the next line puts len back.
            decimal newlen = GetYinchun(len, danWei) * decimal.Parse(ppi.ToString());
            newlen = danWei == DanWei.像素 ? len : newlen;
            return decimal.ToInt32(newlen);
        }

        /// <summary>
        /// 获得长度
        /// </summary>
        /// <param name="xiangshu">像素</param>
        /// <param name="danWei">单位</param>
        /// <param name="ppi">分辨率英寸</param>
        /// <returns></returns>
        public static decimal GetChichun(int xiangshu, DanWei danWei, int ppi)
        {
            // Example: 118 px at 300 ppi is about 0.3933 in, or about 9.99 mm. A ppi of 0 throws
            // DivideByZeroException here, even when the unit is pixels.
            decimal yc = xiangshu / (decimal)ppi;

            if (danWei != DanWei.像素)
                return ToChichun(yc, danWei);
            else
                return xiangshu;
        }

        #endregion 变换  ppi 为 分辨率
    }
}
