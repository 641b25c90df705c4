/*
 * Converts coordinate pairs between three groups of text boxes: decimal degrees,
 * degrees/minutes/seconds, and degrees with decimal minutes. The two reverse handlers write
 * decimal degrees into GN/GE and then call BtnCalcGMS_Click. Decimal degrees is therefore the hub
 * that refreshes both other groups. Every input accepts a comma or a dot as decimal separator and
 * is parsed with a fixed en-US format. The double fields are shared scratch values that each
 * handler overwrites.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GoogleMaps_WGS84;

public class Form1 : Form
{
	private System.Windows.Forms.Label label1;

	private System.Windows.Forms.Label label2;

	private System.Windows.Forms.TextBox GN;

	private System.Windows.Forms.TextBox GE;

	private System.Windows.Forms.TextBox GNMin;

	private System.Windows.Forms.TextBox GNGrad;

	private System.Windows.Forms.TextBox GNSec;

	private System.Windows.Forms.Button BtnCalcGMS;

	private System.Windows.Forms.Button CalcGoogle;

	private System.Windows.Forms.TextBox GESec;

	private System.Windows.Forms.TextBox GEMin;

	private System.Windows.Forms.TextBox GEGrad;

	private System.Windows.Forms.Label label3;

	private System.Windows.Forms.Label label4;

	private System.Windows.Forms.Label label5;

	private System.Windows.Forms.Label label6;

	private System.Windows.Forms.Label label7;

	private System.Windows.Forms.Label label8;

	private System.Windows.Forms.TextBox GEMin2;

	private System.Windows.Forms.TextBox GEGrad2;

	private System.Windows.Forms.Button BtnCalcGradMin;

	private System.Windows.Forms.TextBox GNMin2;

	private System.Windows.Forms.TextBox GNGrad2;

	private System.Windows.Forms.Label label9;

	private System.ComponentModel.Container components;

	private CultureInfo CI;

	private NumberFormatInfo nfi;

	private double GoogleN;

	private double GoogleE;

	private double GradN;

	private double MinN;

	private double SecN;

	private double GradE;

	private double MinE;

	private double SecE;

	public Form1()
	{
		InitializeComponent();
		// Turning off useUserOverride keeps the dot as decimal separator even if the user changed
		// their en-US settings. The handlers turn commas into dots before parsing with it.
		CI = new CultureInfo("en-US", useUserOverride: false);
		nfi = CI.NumberFormat;
	}

	/// <summary>
	/// Disposes the designer container before the base form, and the finally block keeps base
	/// disposal running if that throws.
	/// </summary>
	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				DisposeComponents();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}

	private void DisposeComponents()
	{
		if (components != null)
		{
			components.Dispose();
		}
	}

	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.GN = new System.Windows.Forms.TextBox();
		this.GE = new System.Windows.Forms.TextBox();
		this.GNMin = new System.Windows.Forms.TextBox();
		this.GNGrad = new System.Windows.Forms.TextBox();
		this.GNSec = new System.Windows.Forms.TextBox();
		this.BtnCalcGMS = new System.Windows.Forms.Button();
		this.CalcGoogle = new System.Windows.Forms.Button();
		this.GESec = new System.Windows.Forms.TextBox();
		this.GEMin = new System.Windows.Forms.TextBox();
		this.GEGrad = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.GEMin2 = new System.Windows.Forms.TextBox();
		this.GEGrad2 = new System.Windows.Forms.TextBox();
		this.BtnCalcGradMin = new System.Windows.Forms.Button();
		this.GNMin2 = new System.Windows.Forms.TextBox();
		this.GNGrad2 = new System.Windows.Forms.TextBox();
		this.label9 = new System.Windows.Forms.Label();
		this.SuspendLayout();
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(12, 18);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(162, 13);
		this.label1.TabIndex = 0;
		this.label1.Text = "Grad (Google Maps Koordinaten)";
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(12, 108);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(205, 13);
		this.label2.TabIndex = 1;
		this.label2.Text = "Grad : Minuten : Sekunden  (Garmin GPS)";
		this.GN.Location = new System.Drawing.Point(31, 44);
		this.GN.Name = "GN";
		this.GN.Size = new System.Drawing.Size(67, 20);
		this.GN.TabIndex = 1;
		this.GN.Text = "50.768361";
		this.GE.Location = new System.Drawing.Point(31, 70);
		this.GE.Name = "GE";
		this.GE.Size = new System.Drawing.Size(67, 20);
		this.GE.TabIndex = 2;
		this.GE.Text = "6.473944";
		this.GNMin.Location = new System.Drawing.Point(104, 135);
		this.GNMin.Name = "GNMin";
		this.GNMin.Size = new System.Drawing.Size(67, 20);
		this.GNMin.TabIndex = 11;
		this.GNMin.Text = "46";
		this.GNGrad.Location = new System.Drawing.Point(31, 135);
		this.GNGrad.Name = "GNGrad";
		this.GNGrad.Size = new System.Drawing.Size(67, 20);
		this.GNGrad.TabIndex = 10;
		this.GNGrad.Text = "50";
		this.GNSec.Location = new System.Drawing.Point(177, 135);
		this.GNSec.Name = "GNSec";
		this.GNSec.Size = new System.Drawing.Size(67, 20);
		this.GNSec.TabIndex = 12;
		this.GNSec.Text = "06.1";
		this.BtnCalcGMS.Location = new System.Drawing.Point(255, 68);
		this.BtnCalcGMS.Name = "BtnCalcGMS";
		this.BtnCalcGMS.Size = new System.Drawing.Size(85, 23);
		this.BtnCalcGMS.TabIndex = 5;
		this.BtnCalcGMS.Text = "Grad => GMS";
		this.BtnCalcGMS.UseVisualStyleBackColor = true;
		this.BtnCalcGMS.Click += new System.EventHandler(BtnCalcGMS_Click);
		this.CalcGoogle.Location = new System.Drawing.Point(255, 159);
		this.CalcGoogle.Name = "CalcGoogle";
		this.CalcGoogle.Size = new System.Drawing.Size(85, 23);
		this.CalcGoogle.TabIndex = 20;
		this.CalcGoogle.Text = "GMS => Grad";
		this.CalcGoogle.UseVisualStyleBackColor = true;
		this.CalcGoogle.Click += new System.EventHandler(CalcGoogle_Click);
		this.GESec.Location = new System.Drawing.Point(177, 161);
		this.GESec.Name = "GESec";
		this.GESec.Size = new System.Drawing.Size(67, 20);
		this.GESec.TabIndex = 17;
		this.GESec.Text = "26.2";
		this.GEMin.Location = new System.Drawing.Point(104, 161);
		this.GEMin.Name = "GEMin";
		this.GEMin.Size = new System.Drawing.Size(67, 20);
		this.GEMin.TabIndex = 16;
		this.GEMin.Text = "28";
		this.GEGrad.Location = new System.Drawing.Point(31, 161);
		this.GEGrad.Name = "GEGrad";
		this.GEGrad.Size = new System.Drawing.Size(67, 20);
		this.GEGrad.TabIndex = 15;
		this.GEGrad.Text = "6";
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(10, 138);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(15, 13);
		this.label3.TabIndex = 12;
		this.label3.Text = "N";
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(10, 164);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(14, 13);
		this.label4.TabIndex = 13;
		this.label4.Text = "E";
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(10, 47);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(15, 13);
		this.label5.TabIndex = 14;
		this.label5.Text = "N";
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(10, 73);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(14, 13);
		this.label6.TabIndex = 15;
		this.label6.Text = "E";
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(10, 255);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(14, 13);
		this.label7.TabIndex = 26;
		this.label7.Text = "E";
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(10, 229);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(15, 13);
		this.label8.TabIndex = 25;
		this.label8.Text = "N";
		this.GEMin2.Location = new System.Drawing.Point(104, 252);
		this.GEMin2.Name = "GEMin2";
		this.GEMin2.Size = new System.Drawing.Size(67, 20);
		this.GEMin2.TabIndex = 28;
		this.GEMin2.Text = "28.5";
		this.GEGrad2.Location = new System.Drawing.Point(31, 252);
		this.GEGrad2.Name = "GEGrad2";
		this.GEGrad2.Size = new System.Drawing.Size(67, 20);
		this.GEGrad2.TabIndex = 27;
		this.GEGrad2.Text = "6";
		this.BtnCalcGradMin.Location = new System.Drawing.Point(255, 250);
		this.BtnCalcGradMin.Name = "BtnCalcGradMin";
		this.BtnCalcGradMin.Size = new System.Drawing.Size(85, 23);
		this.BtnCalcGradMin.TabIndex = 30;
		this.BtnCalcGradMin.Text = "GM => Grad";
		this.BtnCalcGradMin.UseVisualStyleBackColor = true;
		this.BtnCalcGradMin.Click += new System.EventHandler(BtnCalcGradMin_Click);
		this.GNMin2.Location = new System.Drawing.Point(104, 226);
		this.GNMin2.Name = "GNMin2";
		this.GNMin2.Size = new System.Drawing.Size(67, 20);
		this.GNMin2.TabIndex = 23;
		this.GNMin2.Text = "46.5";
		this.GNGrad2.Location = new System.Drawing.Point(31, 226);
		this.GNGrad2.Name = "GNGrad2";
		this.GNGrad2.Size = new System.Drawing.Size(67, 20);
		this.GNGrad2.TabIndex = 22;
		this.GNGrad2.Text = "50";
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(12, 199);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(147, 13);
		this.label9.TabIndex = 21;
		this.label9.Text = "Grad : Minuten  (Garmin GPS)";
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(366, 292);
		this.Controls.Add(this.label7);
		this.Controls.Add(this.label8);
		this.Controls.Add(this.GEMin2);
		this.Controls.Add(this.GEGrad2);
		this.Controls.Add(this.BtnCalcGradMin);
		this.Controls.Add(this.GNMin2);
		this.Controls.Add(this.GNGrad2);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.label5);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.GESec);
		this.Controls.Add(this.GEMin);
		this.Controls.Add(this.GEGrad);
		this.Controls.Add(this.CalcGoogle);
		this.Controls.Add(this.BtnCalcGMS);
		this.Controls.Add(this.GNSec);
		this.Controls.Add(this.GNMin);
		this.Controls.Add(this.GNGrad);
		this.Controls.Add(this.GE);
		this.Controls.Add(this.GN);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		this.MaximizeBox = false;
		this.Name = "Form1";
		this.Text = "Koordinatenumrechner";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void BtnCalcGMS_Click(object sender, EventArgs e)
	{
		try
		{
			string text = GN.Text;
			text = text.Replace(",", ".");
			GoogleN = Convert.ToDouble(text, nfi);
			text = GE.Text;
			text = text.Replace(",", ".");
			GoogleE = Convert.ToDouble(text, nfi);
			GradN = (int)GoogleN;
			double minutes = (GoogleN - GradN) * 60.0;
			// Works in whole tenths of a second so the seconds box shows one rounded decimal. For
			// 50.768361, minutes is 46.10166, giving 27661 tenths: 46 minutes and 61 tenths, shown
			// as 6.1 seconds.
			double tenthsOfSeconds = Math.Round(minutes * 60.0 * 10.0);
			MinN = (int)(tenthsOfSeconds / 600.0) % 60;
			SecN = tenthsOfSeconds % 600.0;
			// Adds a carry when rounding reaches a full 60 minutes. For 50.99999999 this gives
			// 36000 tenths, so degrees become 51, minutes 60 % 60 = 0, and seconds 0.
			GNGrad.Text = (GradN + (int)(tenthsOfSeconds / 36000.0)).ToString("F00");
			GNMin.Text = MinN.ToString("F00");
			GNSec.Text = (SecN / 10.0).ToString("F01");
			// The degree/minute group rounds minutes to four places and carries the same way, so
			// 46.10166 shows as 46.1017.
			GNGrad2.Text = (GradN + (int)(Math.Round(minutes, 4) / 60.0)).ToString("F00");
			MinN = minutes;
			GNMin2.Text = (Math.Round(minutes, 4) % 60.0).ToString("F04");
			GradE = (int)GoogleE;
			minutes = (GoogleE - GradE) * 60.0;
			tenthsOfSeconds = Math.Round(minutes * 60.0 * 10.0);
			MinE = (int)(tenthsOfSeconds / 600.0) % 60;
			SecE = tenthsOfSeconds % 600.0;
			GEGrad.Text = (GradE + (int)(tenthsOfSeconds / 36000.0)).ToString("F00");
			GEMin.Text = MinE.ToString("F00");
			GESec.Text = (SecE / 10.0).ToString("F01");
			GEGrad2.Text = (GradE + (int)(Math.Round(minutes, 4) / 60.0)).ToString("F00");
			MinE = minutes;
			GEMin2.Text = (Math.Round(minutes, 4) % 60.0).ToString("F04");
		}
		catch (Exception)
		{
			GNGrad.Text = "";
			GNMin.Text = "";
			GNSec.Text = "";
			GEGrad.Text = "";
			GEMin.Text = "";
			GESec.Text = "";
		}
	}

	private void CalcGoogle_Click(object sender, EventArgs e)
	{
		try
		{
			string text = GNGrad.Text;
			text = text.Replace(",", ".");
			GradN = Convert.ToDouble(text, nfi);
			text = GNMin.Text;
			text = text.Replace(",", ".");
			MinN = Convert.ToDouble(text, nfi);
			text = GNSec.Text;
			text = text.Replace(",", ".");
			SecN = Convert.ToDouble(text, nfi);
			// For example, 50 + (46*60 + 6.1)/3600 gives 50.768361. ToString uses the current
			// culture, so a comma may appear, which the Replace before parsing accepts.
			GN.Text = (GradN + (MinN * 60.0 + SecN) / 3600.0).ToString("F06");
			text = GEGrad.Text;
			text = text.Replace(",", ".");
			GradE = Convert.ToDouble(text, nfi);
			text = GEMin.Text;
			text = text.Replace(",", ".");
			MinE = Convert.ToDouble(text, nfi);
			text = GESec.Text;
			text = text.Replace(",", ".");
			SecE = Convert.ToDouble(text, nfi);
			GE.Text = (GradE + (MinE * 60.0 + SecE) / 3600.0).ToString("F06");
			// Re-derives DMS from the new decimal value, so 46 minutes 75 seconds becomes 47
			// minutes 15.0 seconds. It also refreshes the degree/minute boxes, and it catches its
			// own exceptions.
			BtnCalcGMS_Click(this, null);
		}
		catch (Exception)
		{
			GE.Text = "";
			GN.Text = "";
		}
	}

	private void BtnCalcGradMin_Click(object sender, EventArgs e)
	{
		try
		{
			string text = GNGrad2.Text;
			text = text.Replace(",", ".");
			GradN = Convert.ToDouble(text, nfi);
			text = GNMin2.Text;
			text = text.Replace(",", ".");
			MinN = Convert.ToDouble(text, nfi);
			// For example, 50 + 46.5/60 gives 50.775000.
			GN.Text = (GradN + MinN / 60.0).ToString("F06");
			text = GEGrad2.Text;
			text = text.Replace(",", ".");
			GradE = Convert.ToDouble(text, nfi);
			text = GEMin2.Text;
			text = text.Replace(",", ".");
			MinE = Convert.ToDouble(text, nfi);
			GE.Text = (GradE + MinE / 60.0).ToString("F06");
			// Rebuilds the DMS boxes and the rounded degree/minute boxes from the new decimal
			// degrees.
			BtnCalcGMS_Click(this, null);
		}
		catch (Exception)
		{
			GE.Text = "";
			GN.Text = "";
		}
	}
}
