// 替身：.NET Framework 图表控件 (System.Windows.Forms.DataVisualization) 里 Chart 用到的类型，用于缺少它的 Mono。
using System;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartElementType { Nothing, DataPoint }
    public enum Docking { Left }
    public enum ChartColorPalette { Bright }
    public enum SeriesChartType { Candlestick }
    public enum ChartValueType { Double, DateTime }
    public enum AxisType { Primary, Secondary }
    public enum TextAntiAliasingQuality { SystemDefault }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
    }

    public class Axis
    {
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public Grid MajorGrid { get; } = new Grid();
        public bool IsStartedFromZero { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
        public bool Enabled { get; set; }
    }

    public class AxisScaleView
    {
        internal int Points; //点数，整个视图从 0 到 Points+1
        private double min = double.NaN, max;

        public bool Zoomable { get; set; }
        public double SmallScrollSize { get; set; }
        public double SmallScrollMinSize { get; set; }

        public double ViewMinimum
        {
            get { return double.IsNaN(min) ? 0 : min; }
        }

        public double ViewMaximum
        {
            get { return double.IsNaN(min) ? Points + 1 : max; }
        }

        public void ZoomReset()
        {
            min = double.NaN;
        }

        /// <summary>
        /// Internal here, while the real AxisScaleView.Zoom is public.
        /// </summary>
        internal void Zoom(double viewMin, double viewMax)
        {
            min = viewMin;
            max = viewMax;
        }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public int BorderWidth { get; set; }
        public Docking Docking { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public bool IsTextAutoFit { get; set; }
        public int ItemColumnSpacing { get; set; }
        public float MaximumAutoSize { get; set; }
        public int TextWrapThreshold { get; set; }
    }

    public class SmartLabelStyle
    {
        public bool Enabled { get; set; }
        public double MaxMovingDistance { get; set; }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color ShadowColor { get; set; }
        public Font Font { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public bool IsXValueIndexed { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public string CustomProperties { get; set; }
        public DataPointCollection Points { get; }
        internal Chart Chart; //加点后重画
    }

    public class SeriesCollection : List<Series>
    {
        public Series this[string name]
        {
            // An unknown name gives null in this stub, unlike the real collection, which throws an
            // ArgumentException.
            get { return Find(s => s.Name == name); }
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public Color Color { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        private Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Returns nothing, unlike the real AddXY, which returns the new point's index; only
        /// YValues[0] is set here.
        /// </summary>
        public void AddXY(DateTime x, double y)
        {
            DataPoint p = new DataPoint();
            p.XValue = x.ToOADate();
            p.YValues = new double[series.YValuesPerPoint];
            p.YValues[0] = y;
            Add(p);
            if (series.Chart != null)
            {
                series.Chart.Invalidate();
            }
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public int PointIndex { get; set; }
        public Series Series { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(HitTestResult hitTestResult)
        {
            HitTestResult = hitTestResult;
        }

        public HitTestResult HitTestResult { get; }
        public string Text { get; set; }
    }

    public class ViewEventArgs : EventArgs
    {
    }

    public class ScrollBarEventArgs : EventArgs
    {
    }
}
