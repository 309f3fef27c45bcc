using System;

namespace RealSamm
{
    public partial class MOM
    {
        /// <summary>
        /// Distance under which two points are taken as one; set by WireGrid from the model size.
        /// </summary>
        private double eps;

        // Make segments
        public void WireGrid()
        {
            double xmin, ymin, zmin, xmax, ymax, zmax;
            this.getSpan(out xmin, out ymin, out zmin, out xmax, out ymax, out zmax);
            this.eps = 1.0e-6 * Math.Max(xmax - xmin, Math.Max(ymax - ymin, zmax - zmin));

            double[][] p1 = new double[this.NUnit][];
            double[][] p2 = new double[this.NUnit][];
            double[] lng = new double[this.NUnit];
            int[] div = new int[this.NUnit];
            int total = 0;
            for (int iu = 0; iu < this.NUnit; iu++)
            {
                Unit u = this.Unit[iu];
                p1[iu] = (double[])u.pos[0].Clone();
                p2[iu] = (double[])u.pos[1].Clone();
                lng[iu] = this.elemData(u.coord, p1[iu], p2[iu], u.offset);

                // The same count as the geometry view draws: the given one, or one segment per
                // 1/division of the wavelength at the centre frequency.
                div[iu] = (u.div12 > 0) ? u.div12
                    : Math.Max((int)(lng[iu] / (CVEL / this.Freq[this.NFreq / 2] / this.division)), 1);
                if (lng[iu] >= this.eps)
                {
                    total += div[iu];
                }
            }

            this.Element = new Element[total];
            int ie = 0;
            for (int iu = 0; iu < this.NUnit; iu++)
            {
                // A unit shorter than eps gives no element.
                if (lng[iu] < this.eps)
                {
                    continue;
                }
                Unit u = this.Unit[iu];
                int n = div[iu];
                for (int i = 0; i < n; i++)
                {
                    Element e = new Element();
                    for (int j = 0; j < 3; j++)
                    {
                        double d = p2[iu][j] - p1[iu][j];
                        e.pos[1][j] = p1[iu][j] + d * i / n;
                        e.pos[2][j] = p1[iu][j] + d * (i + 1) / n;
                        e.pos[0][j] = (e.pos[1][j] + e.pos[2][j]) / 2.0;
                        e.tan[j] = d / lng[iu];
                    }
                    e.lng[0] = lng[iu] / n;
                    e.radius = u.radius;

                    // The centre segment (the start side when n is even) carries the feed and load.
                    if (i == (n - 1) / 2)
                    {
                        e.ifeed = u.ifeed;
                        e.feed[0] = u.feed[0];
                        e.feed[1] = u.feed[1];
                        e.iload = u.iload;
                        e.load[0] = u.load[0];
                        e.load[1] = u.load[1];
                    }
                    this.Element[ie] = e;

                    // An element that repeats an earlier one is dropped.
                    if (this.count2(ie, this.eps) == 0)
                    {
                        ie++;
                    }
                }
            }
            this.NElement = ie;
            Array.Resize(ref this.Element, ie);

            // Length of the neighbour at each node; zero marks a free end (edge).
            this.NFeed = 0;
            for (int m = 0; m < this.NElement; m++)
            {
                for (int a = 1; a <= 2; a++)
                {
                    this.Element[m].lng[a] = 0.0;
                    for (int n = 0; n < this.NElement; n++)
                    {
                        if (n != m && (this.distance(this.Element[m].pos[a], this.Element[n].pos[1]) < this.eps
                            || this.distance(this.Element[m].pos[a], this.Element[n].pos[2]) < this.eps))
                        {
                            this.Element[m].lng[a] = this.Element[n].lng[0];
                            break;
                        }
                    }
                }
                if (this.Element[m].ifeed)
                {
                    this.NFeed++;
                }
            }
        }

        // Impedance matrix (scaled by j*k/ETA)
        void Matrix(int type, int ifreq, double[][] bmx)
        {
            double wn = this.Wavn[ifreq];
            double re = 0.0, im = 0.0;

            for (int m = 0; m < this.NElement; m++)
            {
                Element em = this.Element[m];
                for (int n = 0; n <= m; n++)
                {
                    Element en = this.Element[n];
                    double sr = 0.0, si = 0.0;

                    // Charges: -1 at the start node and +1 at the end node of each segment.
                    for (int a = 1; a <= 2; a++)
                    {
                        for (int b = 1; b <= 2; b++)
                        {
                            double sig = (a == b) ? 1.0 : -1.0;
                            this.psi(type, em.pos[a], en, b, wn, ref re, ref im);
                            sr += sig * re;
                            si += sig * im;
                        }
                    }

                    // Currents: the image of a current is mirrored in z and reversed.
                    double dot = em.tan[0] * en.tan[0] + em.tan[1] * en.tan[1]
                        + ((type == 0) ? 1.0 : -1.0) * em.tan[2] * en.tan[2];
                    double fac = wn * wn * em.lng[0] * en.lng[0] * dot;
                    this.psi(type, em.pos[0], en, 0, wn, ref re, ref im);
                    sr -= fac * re;
                    si -= fac * im;

                    if (type == 0)
                    {
                        bmx[m][2 * n] = sr;
                        bmx[m][2 * n + 1] = si;
                    }
                    else
                    {
                        // The image charges change sign, so the whole term is subtracted.
                        bmx[m][2 * n] -= sr;
                        bmx[m][2 * n + 1] -= si;
                    }
                }

                // Load: (j*k/ETA)(R + jX)
                if (type == 0 && em.iload)
                {
                    bmx[m][2 * m] += -wn * em.load[1] / ETA;
                    bmx[m][2 * m + 1] += wn * em.load[0] / ETA;
                }
            }
        }

        // Green function averaged over the cell of point ip of element en (its image for type 1)
        void psi(int type, double[] r, Element en, int ip, double wn, ref double re, ref double im)
        {
            double[] p = en.pos[ip];
            double dx = r[0] - p[0];
            double dy = r[1] - p[1];
            double dz = r[2] - ((type == 0) ? p[2] : -p[2]);
            double d2 = dx * dx + dy * dy + dz * dz;

            if (Math.Sqrt(d2) < this.eps)
            {
                this.diaGreen(en.lng[0], (ip == 0) ? en.lng[0] : en.lng[ip], wn, en.radius, ref re, ref im);
                return;
            }
            double dis = Math.Sqrt(d2 + en.radius * en.radius);
            re = Math.Cos(wn * dis) / (4.0 * Math.PI * dis);
            im = -Math.Sin(wn * dis) / (4.0 * Math.PI * dis);
        }

        // Distance of two points
        double distance(double[] a, double[] b)
        {
            return Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1])
                + (a[2] - b[2]) * (a[2] - b[2]));
        }

        // Input impedance and input power
        public void InputImpedance()
        {
            this.Pin = new double[this.NFreq];
            this.Rin = new double[this.NFeed, this.NFreq];
            this.Xin = new double[this.NFeed, this.NFreq];

            for (int i = 0; i < this.NFreq; i++)
            {
                int p = 0;
                for (int e = 0; e < this.NElement; e++)
                {
                    if (!this.Element[e].ifeed)
                    {
                        continue;
                    }
                    // Voltage as in RHS: amplitude and phase in degrees.
                    Complex v = Complex.Rmul(this.Element[e].feed[0], Complex.Exp(this.Element[e].feed[1] * DTOR));
                    Complex c = this.Current[i * this.NElement + e];
                    Complex z = Complex.Div(v, c);
                    this.Rin[p, i] = z.r;
                    this.Xin[p, i] = z.i;
                    this.Pin[i] += 0.5 * Complex.Mul(v, Complex.Conjg(c)).r;
                    p++;
                }
            }
        }
    }
}
