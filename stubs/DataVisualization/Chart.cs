// 替身：.NET Framework 图表控件 (System.Windows.Forms.DataVisualization) 的 Chart，用于缺少它的 Mono。
// 只画蜡烛图，支持提示信息和拖动缩放。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private ToolTip tip = new ToolTip();
        private string tipText;
        private int dragX = -1;

        public Chart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Color BorderlineColor { get; set; }
        public ChartColorPalette Palette { get; set; }
        public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

        public event EventHandler<ToolTipEventArgs> GetToolTipText;
        public event EventHandler<ViewEventArgs> AxisViewChanged;
        /// <summary>
        /// Never raised in this stub, which draws no scroll bar.
        /// </summary>
        public event EventHandler<ScrollBarEventArgs> AxisScrollBarClicked;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            foreach (Series s in Series)
            {
                s.Chart = this;
            }
        }

        //绘图区，右边留出写 Y 轴上下限的位置
        private Rectangle Plot
        {
            get { return new Rectangle(10, 10, Math.Max(1, Width - 80), Math.Max(1, Height - 20)); }
        }

        private ChartArea AreaOf(Series s)
        {
            return ChartAreas.Find(a => a.Name == s.ChartArea) ?? ChartAreas[0];
        }

        //X 视图：第 k 个点在位置 k+1，整个视图从 0 到 N+1
        private AxisScaleView ViewOf(Series s)
        {
            AxisScaleView view = AreaOf(s).AxisX.ScaleView;
            view.Points = s.Points.Count;
            return view;
        }

        private float XOf(AxisScaleView view, double pos)
        {
            return (float)(Plot.Left + (pos - view.ViewMinimum) * Plot.Width / (view.ViewMaximum - view.ViewMinimum));
        }

        private float CandleWidth(AxisScaleView view)
        {
            return Plot.Width / (float)(view.ViewMaximum - view.ViewMinimum) * 0.6f;
        }

        private float YOf(Axis axis, double val)
        {
            return (float)(Plot.Bottom - (val - axis.Minimum) * Plot.Height / (axis.Maximum - axis.Minimum));
        }

        private Axis YAxisOf(Series s)
        {
            return s.YAxisType == AxisType.Secondary ? AreaOf(s).AxisY2 : AreaOf(s).AxisY;
        }

        /// <summary>
        /// Always draws candles from YValues 0 to 3, whatever ChartType says, and draws no legend,
        /// grid lines or axis labels beyond the Y maximum and minimum, unlike the real control,
        /// which honours ChartType and draws legends and grids.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen border = new Pen(BorderlineColor))
            {
                e.Graphics.DrawRectangle(border, Plot);
            }
            foreach (Series s in Series)
            {
                if (s.Points.Count == 0)
                {
                    continue;
                }
                AxisScaleView view = ViewOf(s);
                Axis axis = YAxisOf(s);
                float w = CandleWidth(view);
                e.Graphics.SetClip(Plot);
                for (int k = 0; k < s.Points.Count; k++)
                {
                    DataPoint p = s.Points[k];
                    float x = XOf(view, k + 1);
                    float open = YOf(axis, p.YValues[2]);
                    float close = YOf(axis, p.YValues[3]);
                    using (Pen pen = new Pen(p.Color))
                    using (Brush brush = new SolidBrush(p.Color))
                    {
                        e.Graphics.DrawLine(pen, x, YOf(axis, p.YValues[0]), x, YOf(axis, p.YValues[1]));
                        e.Graphics.FillRectangle(brush, x - w / 2, Math.Min(open, close), w, Math.Max(1, Math.Abs(open - close)));
                    }
                }
                e.Graphics.ResetClip();
                e.Graphics.DrawString(axis.Maximum.ToString("F2"), Font, Brushes.Black, Plot.Right + 4, Plot.Top);
                e.Graphics.DrawString(axis.Minimum.ToString("F2"), Font, Brushes.Black, Plot.Right + 4, Plot.Bottom - Font.Height);
            }
        }

        /// <summary>
        /// Private in this stub; the real Chart exposes HitTest(x, y) publicly.
        /// </summary>
        private HitTestResult HitTest(int x, int y)
        {
            HitTestResult hit = new HitTestResult();
            foreach (Series s in Series)
            {
                AxisScaleView view = ViewOf(s);
                float w = CandleWidth(view);
                for (int k = 0; k < s.Points.Count; k++)
                {
                    DataPoint p = s.Points[k];
                    float px = XOf(view, k + 1);
                    if (Plot.Contains(x, y) && Math.Abs(x - px) <= w / 2 + 1
                        && y >= YOf(YAxisOf(s), p.YValues[0]) - 1 && y <= YOf(YAxisOf(s), p.YValues[1]) + 1)
                    {
                        hit.ChartElementType = ChartElementType.DataPoint;
                        hit.PointIndex = k;
                        hit.Series = s;
                    }
                }
            }
            return hit;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ChartArea area = ChartAreas[0];
            if (area.CursorX.IsUserSelectionEnabled && area.AxisX.ScaleView.Zoomable && Series.Count > 0)
            {
                dragX = e.X;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragX < 0 || dragX == e.X)
            {
                dragX = -1;
                return;
            }
            AxisScaleView view = ViewOf(Series[0]);
            double a = Math.Max(0, Math.Floor(PosOf(view, Math.Min(dragX, e.X))));
            double b = Math.Min(view.Points + 1, Math.Ceiling(PosOf(view, Math.Max(dragX, e.X))));
            dragX = -1;
            // Zooms only when the button is released and draws no selection band while dragging,
            // unlike the real control.
            view.Zoom(a, Math.Max(b, a + view.SmallScrollMinSize));
            Invalidate();
            if (AxisViewChanged != null)
            {
                // These arguments carry no axis or view, unlike the real ViewEventArgs.
                AxisViewChanged(this, new ViewEventArgs());
            }
        }

        private double PosOf(AxisScaleView view, int x)
        {
            return view.ViewMinimum + (x - Plot.Left) * (view.ViewMaximum - view.ViewMinimum) / Plot.Width;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ToolTipEventArgs args = new ToolTipEventArgs(HitTest(e.X, e.Y));
            if (args.HitTestResult.ChartElementType == ChartElementType.DataPoint && GetToolTipText != null)
            {
                GetToolTipText(this, args);
            }
            if (string.IsNullOrEmpty(args.Text))
            {
                tip.Hide(this);
            }
            else if (args.Text != tipText)
            {
                tip.Show(args.Text, this, e.X + 12, e.Y + 12);
            }
            tipText = args.Text;
        }
    }
}
