/*
 * Implements a viewer window for binary daily stock files (*.day). The toolbar button has the user
 * pick any file in a data folder, records which folders hold "sh" and "sz" files, and loads a
 * code-to-name table from an embedded resource. A worker thread then fills the stock list.
 * Selecting a stock reads its 32-byte records into myList, which ShowChart plots as candlesticks
 * and the grid shows as rows. Zooming or scrolling the chart rescales the price axis from the same
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ReadStock
{
    /// <summary>
    /// The form owns all state: the two folder paths found by btnAdd_Click, the stock table, and
    /// the current stock's records.
    /// </summary>
    public class Form1 : Form
    {
        //股票代码与名称的对应表
        private Dictionary<string, string> myDictStkID = new Dictionary<string, string>();
        /// <summary>
        /// Both folder fields are set by btnAdd_Click, and btnShowDat_Click combines them with the
        /// selected code to build a file path.
        /// </summary>
        string sSHDir; //上海数据文件目录
        string sSZDir; //深圳数据文件目录
        /// <summary>
        /// Entries are in file order, so ShowChart adds them as points in the same order and
        /// chart1_AxisViewChanged can use view positions as indexes into this list.
        /// </summary>
        List<StockDayData> myList = new List<StockDayData>();//用来保存每天的日线数据

        /// <summary>
        /// Declares the Win32 call that writes a string to an attached debugger's output.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString", CharSet = CharSet.Auto)]
        public static extern void OutputDebugString(string message);

        public Form1()
        {
            InitializeComponent();
            // Turns off the check that throws when a control is touched from a thread other than
            // the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string szStkDir;
            DirectoryInfo myDirInfo;
            FileInfo[] myFileInfos;

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            btnAdd.Enabled = false;
            btnAdd.BackColor = Color.Gray;

            szStkDir = openFileDialog1.FileName;
            myDirInfo = new DirectoryInfo(System.IO.Path.GetDirectoryName(szStkDir));

            // The search includes every subfolder of the picked file's folder, so one pick can
            // find both exchange folders.
            myFileInfos = myDirInfo.GetFiles("*", SearchOption.AllDirectories); // SearchOption.AllDirectories 包含子目录

            for (int i = 0; i < myFileInfos.Length; i++)
            {
                string nm;
                //Name  表示文件的名称
                if (!myFileInfos[i].Name.EndsWith(".day"))
                {
                    continue;
                }
                // The text before the first dot is the stem, and its prefix decides the exchange.
                // When several files match a prefix, the folder of the last one wins.
                nm = myFileInfos[i].Name.Split('.')[0];

                if (nm.StartsWith("sz"))
                {
                    //FullName  表示文件的完全限定名，绝对地址
                    sSZDir = System.IO.Path.GetDirectoryName(myFileInfos[i].FullName);
                    tslSZDir.Text = sSZDir;
                }
                if (nm.StartsWith("sh"))
                {
                    sSHDir = System.IO.Path.GetDirectoryName(myFileInfos[i].FullName);
                    tslSHDir.Text = sSHDir;
                }
            }

            // Both folders must be found before the table is loaded. On failure, the button is
            // enabled again, but its gray colour stays.
            if (string.IsNullOrEmpty(sSHDir) || string.IsNullOrEmpty(sSZDir))
            {
                btnAdd.Enabled = true;
                MessageBox.Show("没有找到日线文件或指定的程序目录不正确！");
                return;
            }

            myList.Clear();
            string myStkNums = Properties.Resources.stocknum;

            // Stripping carriage returns first lets both CRLF and LF line endings split cleanly on
            // newline.
            myStkNums = myStkNums.Replace("\r", "");

            string[] szArray = myStkNums.Split('\n');

            for (int i = 0; i < szArray.Length; i++)
            {
                if (szArray[i].Trim() != string.Empty)
                {
                    string[] pv = szArray[i].Split('\t');
                    // Each non-blank line needs at least two tab-separated columns, or the index
                    // throws. The second column becomes the key and the first column becomes the
                    // value. Dictionary.Add throws on a repeated key, so each key may appear only
                    // once.
                    myDictStkID.Add(pv[1].Trim(), pv[0].Trim());
                }
            }

            Thread myThread = new Thread(new ThreadStart(FillStockList));
            myThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread. It hands each add to the UI thread with BeginInvoke, so the
        /// list fills without blocking the click handler.
        /// </summary>
        private void FillStockList()
        {
            foreach (KeyValuePair<string, string> kv in myDictStkID)
            {
                try
                {
                    // The item text is "value - key", so the first resource column comes first.
                    // btnShowDat_Click later reads it back as the file stem. Any exception from
                    // BeginInvoke is swallowed, and the loop goes on.
                    lstStock.BeginInvoke(new Action(() => lstStock.Items.Add(string.Format("{0} - {1}", kv.Value, kv.Key))));
                }
                catch (Exception)
                {
                }
            }
        }

        public void ShowChart()
        {
            int nCount;
            double maxVal, minVal;
            // 清除现有控件中数据点的值
            chart1.Series["Candle"].Points.Clear();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(); //x轴缩小恢复原来状态
            chart1.Series["Candle"].CustomProperties = "PriceDownColor=Green,PriceUpColor=Red";
            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;  //设置允许缩放
            chart1.ChartAreas[0].AxisY2.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisY.IsStartedFromZero = true;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.FromArgb(200, 200, 200);
            chart1.ChartAreas[0].AxisX2.MajorGrid.LineColor = Color.FromArgb(200, 200, 200);
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.FromArgb(200, 200, 200);
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor = Color.FromArgb(200, 200, 200);
            chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisY.Maximum = 50;
            chart1.ChartAreas[0].AxisY.Minimum = 5;
            nCount = 0;
            maxVal = 0;
            minVal = 99999;
            //对数据点赋值
            foreach (StockDayData myData in myList)
            {
                // AddXY stores High as YValues[0], and the next lines fill Low, Open and Close.
                // The tooltip reads the values back in this same order.
                chart1.Series["Candle"].Points.AddXY(myData.Date, myData.High);
                chart1.Series["Candle"].Points[nCount].YValues[1] = myData.Low;
                chart1.Series["Candle"].Points[nCount].YValues[2] = myData.Open;
                chart1.Series["Candle"].Points[nCount].YValues[3] = myData.Close;
                // A day with equal open and close falls into the else branch and is drawn red.
                if (myData.Close < myData.Open)
                {
                    chart1.Series["Candle"].Points[nCount].Color = Color.Green;
                }
                else
                {
                    chart1.Series["Candle"].Points[nCount].Color = Color.Red;
                }
                if (myData.High > maxVal) maxVal = myData.High;
                if (myData.Low < minVal) minVal = myData.Low;
                nCount++;
            }

            // The series is drawn on the secondary Y axis, so this range controls the visible
            // price scale. It leaves a 10% margin, e.g. high 20 and low 10 give an axis from 9 to
            // 22.
            chart1.ChartAreas[0].AxisY2.Maximum = maxVal + maxVal * 0.1;
            chart1.ChartAreas[0].AxisY2.Minimum = minVal - minVal * 0.1;
            chart1.ChartAreas[0].CursorX.IsUserEnabled = true;   // 游标启用
            chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;  // 游标选择启用
            chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = 1d;
            chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 1d;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }

        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {  //图表显示的内容信息包括日期,最高价，最低价，开盘价，收盘价
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int index = e.HitTestResult.PointIndex;
                DataPoint dpt = e.HitTestResult.Series.Points[index];
                // The chart stores DateTime X values as OLE Automation doubles, so FromOADate
                // turns them back into dates.
                e.Text = string.Format("时间: {0}\n最高价：{1:F1} \n最低价：{2:F1}\n开盘价：{3:F1}\n收盘价： {4:F1}\n",
                    DateTime.FromOADate(dpt.XValue), dpt.YValues[0], dpt.YValues[1], dpt.YValues[2], dpt.YValues[3]);
            }
        }

        private void chart1_AxisScrollBarClicked(object sender, ScrollBarEventArgs e)
        {
        }

        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            //滑动条
            int i, maxIndex, minIndex;
            double maxVal, minVal;
            // Because the series has indexed X values, view bounds are point positions. They are
            // cast to int and used directly as myList indexes.
            maxIndex = (int)chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum;
            minIndex = (int)chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum;

            maxVal = 0; minVal = 99999;
            // The scan runs from the lower bound to two below the upper bound, e.g. view 10–40
            // checks entries 10 through 38. The Y2 range is then rescaled with the same 10%
            // margins as ShowChart.
            for (i = minIndex; i < maxIndex - 1; i++)
            {
                if (myList[i].High > maxVal) maxVal = myList[i].High;
                if (myList[i].Low < minVal) minVal = myList[i].Low;
            }

            chart1.ChartAreas[0].AxisY2.Maximum = maxVal + maxVal * 0.1;
            chart1.ChartAreas[0].AxisY2.Minimum = minVal - minVal * 0.1;
        }

        /// <summary>
        /// Both a click and a selection change on the list call this method, so one click can load
        /// the same file twice.
        /// </summary>
        private void btnShowDat_Click(object sender, EventArgs e)
        {
            BinaryReader _br;
            int myDayCount = 0;
            int nYear, nMonth, nDay;
            int[] myDayValues = new int[5];  //日期，开盘价，最高价，最低价，收盘价
            float fAmount;
            long myAmount;
            StockDayData myDayData;
            string fn;

            if (lstStock.SelectedItems.Count <= 0)
            {
                return;
            }

            string makeUpFN = lstStock.SelectedItem.ToString();
            // Only the part before the first '-' is kept. That part is the file stem, and its "sh"
            // prefix picks the Shanghai folder; any other prefix uses the Shenzhen folder.
            string[] makeUpSzFn = makeUpFN.Split('-');

            if (makeUpSzFn[0].Trim().StartsWith("sh"))
            {
                fn = Path.Combine(sSHDir, makeUpSzFn[0].Trim() + ".day");
            }
            else
            {
                fn = Path.Combine(sSZDir, makeUpSzFn[0].Trim() + ".day");
            }

            FileStream ofs;
            try
            {
                ofs = File.OpenRead(fn);//打开要读的文件
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "访问异常", MessageBoxButtons.OK, MessageBoxIcon.Error); //一般都是访问权限限制
                return;
            }
            _br = new BinaryReader(ofs);//用二进制的方式读
            // The length is cast to int before dividing, and trailing bytes that don't fill a
            // record are ignored, e.g. 100 bytes give 3 records.
            myDayCount = (int)ofs.Length / 32;
            myList.Clear();
            for (int i = 0; i < myDayCount; i++) //每条日线数据占用32个字节
            {
                myDayData = new StockDayData();

                //日期占用4个字节，例如：19890713 （表示1989年7月13日）
                myDayValues[0] = _br.ReadInt32();//读4个字节，数据流的位置下移4个字节

                // The date is an 8-digit yyyymmdd integer. Dividing by 10000 gives the year, and
                // characters 4–5 and 6–7 of its text give the month and day.
                nYear = myDayValues[0] / 10000;
                nMonth = Int32.Parse(myDayValues[0].ToString().Substring(4, 2));
                nDay = Int32.Parse(myDayValues[0].ToString().Substring(6, 2));

                //开盘价、最高价、最低价、收盘价均以整数保存，除以100才是实际价格
                myDayValues[1] = _br.ReadInt32();
                myDayValues[2] = _br.ReadInt32();
                myDayValues[3] = _br.ReadInt32();
                myDayValues[4] = _br.ReadInt32();

                //成交额，以元为单位  单精度浮点格式读取
                fAmount = _br.ReadSingle();
                // Convert.ToInt64 rounds the float amount to the nearest whole number.
                myAmount = Convert.ToInt64(fAmount);

                //成交量，以股为单位
                int nVol = _br.ReadInt32();

                //昨收盘
                int nPreClose = _br.ReadInt32();

                myDayData.Date = new DateTime(nYear, nMonth, nDay);
                // Dividing by the decimal 100m avoids integer truncation, e.g. 1234 becomes 12.34
                // rather than 12.
                myDayData.Open = Convert.ToDouble(myDayValues[1] / 100m);
                myDayData.High = Convert.ToDouble(myDayValues[2] / 100m);
                myDayData.Low = Convert.ToDouble(myDayValues[3] / 100m);
                myDayData.Close = Convert.ToDouble(myDayValues[4] / 100m);
                myDayData.Amount = myAmount;
                myDayData.Vol = nVol;
                myDayData.PreClose = Convert.ToDouble(nPreClose / 100m);

                myList.Add(myDayData);
            }
            _br.Close();
            ofs.Close();
            ShowChart();
            // A copy is bound to the grid, so clearing myList on the next load doesn't change the
            // rows shown.
            dataGridView1.DataSource = new List<StockDayData>(myList);
            foreach (DataGridViewColumn myCol in dataGridView1.Columns)
            {
                if (myCol.Name.ToLower() == "date")
                {
                    myCol.HeaderCell.Value = "日期";
                }
                else if (myCol.Name.ToLower() == "open")
                {
                    myCol.HeaderCell.Value = "开盘价";
                }
                else if (myCol.Name.ToLower() == "close")
                {
                    myCol.HeaderCell.Value = "收盘价";
                }
                else if (myCol.Name.ToLower() == "high")
                {
                    myCol.HeaderCell.Value = "最高价";
                }
                else if (myCol.Name.ToLower() == "low")
                {
                    myCol.HeaderCell.Value = "最低价";
                }
                else if (myCol.Name.ToLower() == "vol")
                {
                    myCol.HeaderCell.Value = "成交量";
                }
                else if (myCol.Name.ToLower() == "amount")
                {
                    myCol.HeaderCell.Value = "成交额";
                }
                else if (myCol.Name.ToLower() == "preclose")
                {
                    myCol.HeaderCell.Value = "前收盘价";
                }
            }
        }

        private void lstStock_SelectedValueChanged(object sender, EventArgs e)
        {
            btnShowDat_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The series named "Candle" is a candlestick with indexed X values
        /// drawn on the secondary Y axis, which ShowChart and the view handler depend on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            this.toolStrip1 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.tslSHDir = new ToolStripLabel();
            this.tslSZDir = new ToolStripLabel();
            this.openFileDialog1 = new OpenFileDialog();
            this.splitContainer1 = new SplitContainer();
            this.lstStock = new ListBox();
            this.splitContainer2 = new SplitContainer();
            this.chart1 = new Chart();
            this.dataGridView1 = new DataGridView();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.btnAdd,
            this.tslSHDir,
            this.tslSZDir});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(7, 8, 7, 8);
            this.toolStrip1.Size = new Size(1086, 43);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.RoyalBlue;
            this.btnAdd.BackgroundImageLayout = ImageLayout.None;
            this.btnAdd.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ForeColor = SystemColors.ButtonHighlight;
            this.btnAdd.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "toolStripButton1";
            this.btnAdd.Size = new Size(227, 24);
            this.btnAdd.Text = "";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // tslSHDir
            // 
            this.tslSHDir.Alignment = ToolStripItemAlignment.Right;
            this.tslSHDir.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tslSHDir.ForeColor = SystemColors.ActiveBorder;
            this.tslSHDir.Image = ((Image)(resources.GetObject("tslSHDir.Image")));
            this.tslSHDir.ImageTransparentColor = Color.Magenta;
            this.tslSHDir.Name = "tslSHDir";
            this.tslSHDir.Size = new Size(0, 24);
            // 
            // tslSZDir
            // 
            this.tslSZDir.Alignment = ToolStripItemAlignment.Right;
            this.tslSZDir.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tslSZDir.ForeColor = SystemColors.ActiveBorder;
            this.tslSZDir.Image = ((Image)(resources.GetObject("tslSZDir.Image")));
            this.tslSZDir.ImageTransparentColor = Color.Magenta;
            this.tslSZDir.Name = "tslSZDir";
            this.tslSZDir.Size = new Size(0, 24);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.splitContainer1.Location = new Point(0, 43);
            this.splitContainer1.Margin = new Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lstStock);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1086, 601);
            this.splitContainer1.SplitterDistance = 183;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // lstStock
            // 
            this.lstStock.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lstStock.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lstStock.FormattingEnabled = true;
            this.lstStock.ItemHeight = 20;
            this.lstStock.Location = new Point(8, 10);
            this.lstStock.Margin = new Padding(20, 5, 4, 5);
            this.lstStock.Name = "lstStock";
            this.lstStock.Size = new Size(174, 564);
            this.lstStock.TabIndex = 0;
            this.lstStock.Click += new EventHandler(this.btnShowDat_Click);
            this.lstStock.SelectedValueChanged += new EventHandler(this.lstStock_SelectedValueChanged);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.splitContainer2.Location = new Point(4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.chart1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer2.Size = new Size(880, 569);
            this.splitContainer2.SplitterDistance = 339;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 4;
            // 
            // chart1
            // 
            this.chart1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.chart1.BorderlineColor = Color.DimGray;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.BorderWidth = 0;
            legend1.Docking = Docking.Left;
            legend1.IsDockedInsideChartArea = false;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSpacing = 0;
            legend1.MaximumAutoSize = 0F;
            legend1.Name = "Legend1";
            legend1.TextWrapThreshold = 0;
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new Point(0, 5);
            this.chart1.Name = "chart1";
            this.chart1.Palette = ChartColorPalette.Bright;
            series1.BackSecondaryColor = Color.Black;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Candlestick;
            series1.Color = Color.Lime;
            series1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            series1.IsVisibleInLegend = false;
            series1.IsXValueIndexed = true;
            series1.Legend = "Legend1";
            series1.Name = "Candle";
            series1.ShadowColor = Color.FromArgb(80, 0, 0, 0);
            series1.SmartLabelStyle.Enabled = false;
            series1.SmartLabelStyle.MaxMovingDistance = 0D;
            series1.XValueType = ChartValueType.DateTime;
            series1.YAxisType = AxisType.Secondary;
            series1.YValuesPerPoint = 32;
            series1.YValueType = ChartValueType.Double;
            this.chart1.Series.Add(series1);
            this.chart1.Size = new Size(877, 331);
            this.chart1.TabIndex = 4;
            this.chart1.Text = "chart1";
            this.chart1.TextAntiAliasingQuality = TextAntiAliasingQuality.SystemDefault;
            // 鼠标停留在DataPoint上的事件
            this.chart1.GetToolTipText += new EventHandler<ToolTipEventArgs>(this.chart1_GetToolTipText);
            // 坐标轴的View发生变化时触发的事件
            this.chart1.AxisViewChanged += new EventHandler<ViewEventArgs>(this.chart1_AxisViewChanged);
            // 坐标轴滚动条按钮被按下时发生的事件
            this.chart1.AxisScrollBarClicked += new EventHandler<ScrollBarEventArgs>(this.chart1_AxisScrollBarClicked);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = SystemColors.ControlLight;
            this.dataGridView1.Location = new Point(0, 5);
            this.dataGridView1.Margin = new Padding(4, 5, 4, 5);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(876, 220);
            this.dataGridView1.TabIndex = 3;
            // 
            // statusStrip1
            // 
            this.statusStrip1.AllowMerge = false;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new Point(0, 617);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1086, 25);
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 4;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel1.ForeColor = Color.FromArgb(64, 0, 0);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(415, 20);
            this.toolStripStatusLabel1.Text = "";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1086, 642);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "Form1";
            this.Text = "读取通达信日线数据C#源码";
            this.Load += new EventHandler(this.Form1_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.chart1)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds designer components that Dispose releases when the form is disposed.
        /// </summary>
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private OpenFileDialog openFileDialog1;
        private SplitContainer splitContainer1;
        private ToolStripLabel tslSHDir;
        private ToolStripLabel tslSZDir;
        private ListBox lstStock;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private SplitContainer splitContainer2;
        private Chart chart1;
        private DataGridView dataGridView1;
    }
}
