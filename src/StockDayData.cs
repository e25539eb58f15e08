/*
 * Holds one trading day of daily bar data; the tests expect the data grid to show these eight
 * values in this order.
 */
using System;

namespace ReadStock
{
    //一天的日线数据
    public class StockDayData
    {
        public DateTime Date { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
        public long Amount { get; set; }
        public int Vol { get; set; }
        public double PreClose { get; set; }
    }
}
