namespace SQLiteForensicExplorer.View
{
    partial class SysProgressView 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.MicroChart PieChart;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PieChart = new DevComponents.DotNetBar.MicroChart();
            this.SuspendLayout();
            // 
            // PieChart
            // 
            this.PieChart.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Radial;
            this.PieChart.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.PieChart.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.PieChart.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.PieChart.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Etched;
            this.PieChart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.PieChart.ChartType = DevComponents.DotNetBar.eMicroChartType.Pie;
            this.PieChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PieChart.Location = new System.Drawing.Point(0, 0);
            this.PieChart.Margin = new System.Windows.Forms.Padding(0);
            this.PieChart.Name = "PieChart";
            this.PieChart.Size = new System.Drawing.Size(358, 342);
            this.PieChart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.PieChart.TabIndex = 1;
            this.PieChart.Text = "microChart1";
            this.PieChart.Visible = false;
            // 
            // SysProgressView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PieChart);
            this.Name = "Progress";
            this.Size = new System.Drawing.Size(358, 342);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
