using System;
using System.Drawing;

namespace RealSamm
{
	public partial class RealSamm
	{
		/// <summary>
		/// 放射パターンの描画
		/// </summary>
		private void PlotPattern(Graphics g, int id){
			string[] plane = {"X面", "Y面", "Z面"};
			string[] comp = ((Axis==false)?new string[]{"Eθ", "Eφ"}:new string[]{"主軸", "副軸"});
			Brush[] brushes = {Brushes.Red, Brushes.Blue};
			string unit = ((dBd==false)?"[dBi]":"[dBd]");
			// dBd readings are the dBi values lowered by 2.15 dB; the same offset comes off both
			// the peak and every plotted point, so the scale and the curves agree.
			double offset = ((dBd==false)?0.0:2.15);
			int w = picPlot1.ClientSize.Width;
			int h = picPlot1.ClientSize.Height;
			float cx = w/2.0f;
			float cy = h/2.0f+6;
			// Kept at 10 px or more so a very small picture box still gets a drawable circle.
			float rr = Math.Max(Math.Min(w, h)/2.0f-18, 10);

			// 枠とタイトル
			g.DrawString("放射パターン "+plane[id]+" "+unit, this.Font, Brushes.Black, 28, 4);
			g.DrawEllipse(Pens.Black, cx-rr, cy-rr, 2*rr, 2*rr);
			g.DrawLine(Pens.LightGray, cx-rr, cy, cx+rr, cy);
			g.DrawLine(Pens.LightGray, cx, cy-rr, cx, cy+rr);
			g.DrawString((id==0)?"Y":"X", this.Font, Brushes.Black, cx+rr+2, cy-6);
			g.DrawString((id==2)?"Y":"Z", this.Font, Brushes.Black, cx-4, cy-rr-14);
			// With no result the empty frame and axis labels stay on screen.
			if(mom.NElement<=0 || mom.NFreq<=0 || mom.NFeed<=0 || mom.GdB==null) return;
			// The pens are created after the early return, so every path that creates them reaches
			// the Dispose at the end.
			Pen[] pens = {new Pen(Color.Red, 2), new Pen(Color.Blue, 2)};

			// Sample i sits at angle i*360/ndiv, so the last sample repeats angle 0 and closes the
			// curve.
			int ndiv = mom.GdB.GetLength(2)-1;
			int nr = Math.Max(NRdiv, 1);
			double span = ((Rmax>Rmin)?Rmax-Rmin:1.0);
			double peak = -1.0E20;
			// Axis picks components 0 and 1 or components 2 and 3; the peak covers both curves.
			for(int k=0; k<2; k++){
				for(int i=0; i<=ndiv; i++)
					peak = Math.Max(peak, mom.GdB[id, (Axis?2:0)+k, i]-offset);
			}

			// 自動スケールでは最大値を目盛の整数倍に切り上げる
			double max = Rmax;
			if(Rauto==true){
				double step = span/nr;
				// Only the top moves and span stays fixed. With span 40, nr 4 and peak 7.3, step
				// is 10, max 10 and min -30.
				max = Math.Ceiling(peak/step)*step;
			}
			double min = max-span;

			for(int j=1; j<=nr; j++){
				float r = (float)(rr*j/nr);
				g.DrawEllipse(Pens.LightGray, cx-r, cy-r, 2*r, 2*r);
				g.DrawString(String.Format("{0:0.#}", min+span*j/nr), this.Font, Brushes.Gray, cx+2, cy-r);
			}

			for(int k=0; k<2; k++){
				PointF[] pt = new PointF[ndiv+1];
				for(int i=0; i<=ndiv; i++){
					double ang = i*2.0*Math.PI/ndiv;
					// Values below min sit at the centre instead of folding through it.
					double r = rr*Math.Max((mom.GdB[id, (Axis?2:0)+k, i]-offset-min)/span, 0.0);
					// X面・Y面はθを(sinθ, cosθ)、Z面はφを(cosφ, sinφ)に置く
					if(id==2)
						pt[i] = new PointF((float)(cx+r*Math.Cos(ang)), (float)(cy-r*Math.Sin(ang)));
					else
						pt[i] = new PointF((float)(cx+r*Math.Sin(ang)), (float)(cy-r*Math.Cos(ang)));
				}
				g.DrawLines(pens[k], pt);
				g.DrawString(comp[k], this.Font, brushes[k], 4, h-30+k*14);
			}
			g.DrawString("最大利得="+String.Format("{0:F2}", peak)+unit, this.Font, Brushes.Black, w-130, h-16);
			foreach(Pen p in pens) p.Dispose();
		}

		/// <summary>
		/// 周波数特性の描画
		/// </summary>
		private void PlotFreq(Graphics g, int id){
			string[] title = {"入力インピーダンス[Ω]", "入力アドミッタンス[mS]", "反射損失[dB]", "VSWR"};
			string[,] comp = {{"Rin", "Xin"}, {"Gin", "Bin"}, {"反射損失", ""}, {"VSWR", ""}};
			Brush[] brushes = {Brushes.Red, Brushes.Blue};
			int w = picPlot2.ClientSize.Width;
			int h = picPlot2.ClientSize.Height;
			float left = 44, top = 28, right = w-10, bottom = h-32;

			// 枠とタイトル
			g.DrawString("周波数特性 "+title[id], this.Font, Brushes.Black, 28, 4);
			g.DrawRectangle(Pens.Black, left, top, right-left, bottom-top);
			if(mom.NElement<=0 || mom.NFreq<=0 || mom.NFeed<=0 || mom.Rin==null) return;
			Pen[] pens = {new Pen(Color.Red, 2), new Pen(Color.Blue, 2)};

			int nf = mom.NFreq;
			int nc = ((id<2)?2:1);
			double[,] y = new double[2, nf];
			for(int j=0; j<nf; j++){
				// Only the first feed's impedance is plotted.
				double Rf = mom.Rin[0,j];
				double Xf = mom.Xin[0,j];
				// Gamma = |(Z-Z0)/(Z+Z0)|. With Z0 = 50 and Z = 100 Ω, Gamma = 1/3 and the VSWR is
				// 2.
				double Gamma = Math.Sqrt(((Rf-Z0)*(Rf-Z0)+Xf*Xf)/((Rf+Z0)*(Rf+Z0)+Xf*Xf));
				if(id==0){
					y[0,j] = Rf;
					y[1,j] = Xf;
				}
				else if(id==1){
					// 1/Z in mS, so 50 Ω gives 20 mS.
					y[0,j] = Rf/(Rf*Rf+Xf*Xf)*1.0E3;
					y[1,j] = -Xf/(Rf*Rf+Xf*Xf)*1.0E3;
				}
				else if(id==2){
					// The floor puts a perfect match at -120 dB instead of minus infinity.
					y[0,j] = 20.0*Math.Log10(Math.Max(Gamma, 1.0E-6));
				}
				else{
					y[0,j] = (1.0+Gamma)/(1.0-Gamma);
				}
			}

			// 縦軸の範囲
			double ymin = Ymin[id], ymax = Ymax[id];
			int ndiv = Math.Max(NYdiv[id], 1);
			if(Fauto[id]==true){
				double vmin = 1.0E20, vmax = -1.0E20;
				for(int k=0; k<nc; k++){
					for(int j=0; j<nf; j++){
						vmin = Math.Min(vmin, y[k,j]);
						vmax = Math.Max(vmax, y[k,j]);
					}
				}
				// 目盛幅は 1, 2, 5 x 10^n とし、範囲を目盛の整数倍に広げる
				double raw = ((vmax>vmin)?(vmax-vmin):Math.Max(Math.Abs(vmax), 1.0))/ndiv;
				double p10 = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
				// With values from 12 to 87 over 5 divisions, raw is 15, step 20 and the range 0
				// to 100.
				double step = ((raw<=p10)?p10:((raw<=2*p10)?2*p10:((raw<=5*p10)?5*p10:10*p10)));
				ymin = Math.Floor(vmin/step)*step;
				ymax = Math.Ceiling(vmax/step)*step;
				if(ymax<=ymin) ymax = ymin+step;
				// The count follows the rounded range, so in auto mode NYdiv is only a target.
				ndiv = (int)Math.Round((ymax-ymin)/step);
			}
			if(ymax<=ymin) ymax = ymin+1.0;

			for(int j=0; j<=ndiv; j++){
				float py = (float)(bottom-(bottom-top)*j/ndiv);
				if(j>0 && j<ndiv) g.DrawLine(Pens.LightGray, left+1, py, right-1, py);
				g.DrawString(String.Format("{0:G4}", ymin+(ymax-ymin)*j/ndiv), this.Font, Brushes.Gray, 2, py-6);
			}

			// 横軸は周波数
			double df = ((FreqUnit==0)?1.0E-6:1.0E-9);
			string sf = ((FreqUnit==0)?"[MHz]":"[GHz]");
			double fmin = mom.Freq[0]*df, fmax = mom.Freq[nf-1]*df;
			g.DrawString(String.Format("{0:G6}", fmin), this.Font, Brushes.Gray, left, bottom+2);
			g.DrawString(String.Format("{0:G6}", fmax)+sf, this.Font, Brushes.Gray, right-70, bottom+2);

			for(int k=0; k<nc; k++){
				PointF[] pt = new PointF[nf];
				for(int j=0; j<nf; j++){
					double v = Math.Max(Math.Min((y[k,j]-ymin)/(ymax-ymin), 1.0), 0.0);
					// A single frequency is centred, so fmax-fmin is never divided by.
					float px = (float)((nf>1)?left+(right-left)*(mom.Freq[j]*df-fmin)/(fmax-fmin):(left+right)/2);
					pt[j] = new PointF(px, (float)(bottom-(bottom-top)*v));
				}
				// 周波数が１点のときは印のみ
				if(nf>1)
					g.DrawLines(pens[k], pt);
				else
					g.FillRectangle(brushes[k], pt[0].X-3, pt[0].Y-3, 6, 6);
			}

			// 中心周波数の値
			int jc = nf/2;
			string str = String.Format("{0:G6}", mom.Freq[jc]*df)+sf;
			for(int k=0; k<nc; k++){
				// Return loss and VSWR have nc = 1, so their empty second names never print.
				g.DrawString(comp[id,k]+"="+String.Format("{0:F2}", y[k,jc]), this.Font, brushes[k], 4+k*100, h-16);
			}
			g.DrawString(str, this.Font, Brushes.Black, w-100, h-16);
			foreach(Pen p in pens) p.Dispose();
		}
	}
}
