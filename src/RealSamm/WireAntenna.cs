/*
 * Builds a thin-wire antenna model, solves it by the moment method over a frequency sweep, and
 * evaluates far-field gain patterns. Callers set the sweep with setFreq and add wires through the
 * AddWireUnit, AddFeedUnit or AddLoadUnit overloads, which all end in one method that appends a
 * Unit. Solve needs NElement, Element and Freq to be set. For each frequency it fills a packed
 * lower-triangular matrix, builds the excitation from feed segments, and stores scaled segment
 * currents in one flat array ordered by frequency, then segment. Pattern reads those currents
 * through FarField and elfaxis to fill GdB for three cut planes, with angles in degrees
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RealSamm
{
    public partial class MOM
    {
        const double CVEL = 2.997925e+08; // Speed of light
        const double ETA = 376.7303; // Free-space impedance

        // Unit Type
        const int WIRE = 1;
        /// <summary>
        /// Unit type codes stored in Unit.type; AddWireUnit always writes WIRE.
        /// </summary>
        const int PLANE = 2;

        // Unit Coordinate
        const int XYZ = 1;
        /// <summary>
        /// Coordinate codes accepted by convxyz only in the range 1 to 3; any other code makes
        /// convxyz return without writing its output.
        /// </summary>
        const int CYLINDER = 2;
        const int POLAR = 3;

        /// <summary>
        /// Default segment count copied into each wire added through the short AddWireUnit
        /// overload; the Division setter keeps it positive.
        /// </summary>
        private int division;        // Number of segments per wire
        private double radius;       // Wire radius
        /// <summary>
        /// When true, Solve runs a second Matrix pass and FarField adds a mirrored image term for
        /// every segment.
        /// </summary>
        private bool ground;		 // Ground flag
        public int NFeed = 0;  // Number of sources
        public int NFreq = 0;	 // Number of frequency points

        public int NUnit;       // Number of wires
        /// <summary>
        /// Grows by exactly one slot per added wire; the constructor starts it with a single
        /// placeholder.
        /// </summary>
        public Unit[] Unit;     // Wire data

        public int NElement;    // Number of segments
        public Element[] Element; // Segment data

        public double[] Freq;   // Frequency (Hz) [NFREQ]

        /// <summary>
        /// Filled by Solve as 2*pi*f/CVEL; for example, 300 MHz gives about 6.29 rad/m.
        /// </summary>
        private double[] Wavn;  // Wavenumber (2*PI/lambda) [NFREQ]
        /// <summary>
        /// FarField divides by the square root of the entry for the chosen frequency, so that entry
        /// has to be positive before Pattern runs.
        /// </summary>
        private double[] Pin;   // Input power (W) [NFREQ]
        public double[,] Rin;   // Input resistance (ohm) [NFEED][NFREQ]
        public double[,] Xin;   // Input reactance (ohm) [NFEED][NFREQ]

        /// <summary>
        /// First index is the cut plane chosen in Pattern, second is the gain kind in the order
        /// theta, phi, ellipse major, ellipse minor, third is the angle step.
        /// </summary>
        public double[,,] GdB;  // Radiation gain (dB) [3][4][div+1]

        /// <summary>
        /// Flat array in which frequency f and segment s sit at f*NElement+s; each value is the
        /// solved vector already multiplied by j*k/ETA.
        /// </summary>
        public Complex[] Current;		// Current (A) [NFREQ][NELEM]
        const double DTOR = (Math.PI / 180.0);

        // Class
        public MOM()
        {
            // Defaults used until the properties are set: 10 segments per wire, 1 mm radius, no
            // ground.
            this.division = 10;
            this.radius = 1.0e-3;
            this.ground = false;
            this.NUnit = 0;
            // While NUnit is 0 this array still has length 1, so the first added wire replaces
            // slot 0 instead of being placed after it.
            this.Unit = new Unit[1];
            this.Unit[0] = new Unit(); // Global settings
        }

        // Set Frequency
        public void setFreq(double fstart, double fend, int fdiv)
        {
            double df;
            int i;

            // A negative count returns early and leaves any earlier sweep unchanged.
            if (fdiv < 0)
            {
                return;
            }

            this.NFreq = fdiv + 1;
            this.Freq = new double[this.NFreq];

            // Step is zero for a single point; e.g. fstart=100e6, fend=200e6, fdiv=4 gives 5
            // points 25 MHz apart, from 100 to 200 MHz inclusive.
            df = (this.NFreq > 1) ? (fend - fstart) / (this.NFreq - 1) : 0.0;
            for (i = 0; i < this.NFreq; i++)
            {
                this.Freq[i] = fstart + i * df;
            }
        }

        public double Radius
        {
            get
            {
                return this.radius;
            }
            set
            {
                // Zero or negative values are ignored silently and the previous radius stays in
                // place.
                if (value > 0.0)
                {
                    this.radius = value;
                }
            }
        }

        public int Division
        {
            get
            {
                return this.division;
            }
            set
            {
                // Zero or negative counts are ignored, so a wire can never get a non-positive
                // default division.
                if (value > 0)
                {
                    this.division = value;
                }
            }
        }

        public bool Ground
        {
            get
            {
                return this.ground;
            }
            set
            {
                this.ground = value;
            }
        }

        // Set Wire Data

        // Add a Wire Unit
        public void AddWireUnit(int coord, double x1, double y1, double z1,
            double x2, double y2, double z2)
        {
            // Reads Division and Radius at call time, so later changes to those properties do not
            // alter wires already added; the offset is zero.
            this.AddWireUnit
                (coord, x1, y1, z1, x2, y2, z2, this.division, this.radius,
                0.0, 0.0, 0.0);
        }

        public void AddWireUnit(int coord, double x1, double y1, double z1, 
            double x2, double y2, double z2, int div12, double radius, 
            double offx, double offy, double offz)
        {
            int i;
            double[][] pos = new double[2][];
            for (i = 0; i < 2; i++)
            {
                pos[i] = new double[3];
            }

            double[] offset = new double[3];
            pos[0][0] = x1;
            pos[0][1] = y1;
            pos[0][2] = z1;
            pos[1][0] = x2;
            pos[1][1] = y2;
            pos[1][2] = z2;
            offset[0] = offx;
            offset[1] = offy;
            offset[2] = offz;

            // A plain wire has neither a feed nor a load, so both arrays are passed as null.
            this.AddWireUnit(coord, pos, div12, radius, offset,
                false, null, false, null);
        }
        public void AddWireUnit(int coord, double[][] pos, int div12, double radius,
            double[] offset, bool ifeed, double[] feed, bool iload, double[] load)
        {
            int id = this.NUnit;
            // Allocates a new array one longer than NUnit and copies the old references over, so
            // each add costs time linear in the wire count.
            Unit[] tmp = new Unit[id + 1]; // Temporal storage
            this.Unit.CopyTo(tmp, 0);
            this.Unit = tmp;
            // A fresh Unit receives the values one by one, so later changes to the caller's pos,
            // offset, feed or load arrays do not affect the stored wire.
            this.Unit[id] = new Unit();
            this.Unit[id].type = WIRE;
            this.Unit[id].coord = coord;
            this.Unit[id].pos[0][0] = pos[0][0];
            this.Unit[id].pos[0][1] = pos[0][1];
            this.Unit[id].pos[0][2] = pos[0][2];
            this.Unit[id].pos[1][0] = pos[1][0];
            this.Unit[id].pos[1][1] = pos[1][1];
            this.Unit[id].pos[1][2] = pos[1][2];
            this.Unit[id].div12 = div12;
            this.Unit[id].radius = radius;
            this.Unit[id].offset[0] = offset[0];
            this.Unit[id].offset[1] = offset[1];
            this.Unit[id].offset[2] = offset[2];
            this.Unit[id].ifeed = ifeed;
            // feed and load are read only when their flag is set, which is why the plain-wire
            // overload can pass null for them.
            if (ifeed)
            {
                this.Unit[id].feed[0] = feed[0];
                this.Unit[id].feed[1] = feed[1];
            }
            this.Unit[id].iload = iload;
            if (iload)
            {
                this.Unit[id].load[0] = load[0];
                this.Unit[id].load[1] = load[1];
            }
            // Incremented last, so id is the new wire's index throughout this method.
            this.NUnit++;
        }

        // Add a Feed Unit
        public void AddFeedUnit(int coord, double x1, double y1, double z1,
            double x2, double y2, double z2, int div12, double amp, double phase, double radius,
            double offx, double offy, double offz)
        {
            int i;
            double[][] pos = new double[2][];
            for (i = 0; i < 2; i++)
            {
                pos[i] = new double[3];
            }

            double[] offset = new double[3];
            // feed[0] is the amplitude and feed[1] the phase in degrees, the order RHS expects
            // when it converts to real and imaginary parts.
            double[] feed = new double[2];
            pos[0][0] = x1;
            pos[0][1] = y1;
            pos[0][2] = z1;
            pos[1][0] = x2;
            pos[1][1] = y2;
            pos[1][2] = z2;
            offset[0] = offx;
            offset[1] = offy;
            offset[2] = offz;
            feed[0] = amp;
            feed[1] = phase;

            this.AddWireUnit(coord, pos, div12, radius, offset,
                true, feed, false, null);
        }

        // Add a Load Unit
        public void AddLoadUnit(int coord, double x1, double y1, double z1,
            double x2, double y2, double z2, int div12, double r, double x, double radius,
            double offx, double offy, double offz)
        {
            int i;
            double[][] pos = new double[2][];
            for (i = 0; i < 2; i++)
            {
                pos[i] = new double[3];
            }

            double[] offset = new double[3];
            double[] load = new double[3];
            pos[0][0] = x1;
            pos[0][1] = y1;
            pos[0][2] = z1;
            pos[1][0] = x2;
            pos[1][1] = y2;
            pos[1][2] = z2;
            offset[0] = offx;
            offset[1] = offy;
            offset[2] = offz;
            // Resistance and reactance in ohms; only the first two entries are copied into the
            // Unit.
            load[0] = r;
            load[1] = x;

            this.AddWireUnit(coord, pos, div12, radius, offset,
                false, null, true, load);
        }

        // MOM Solver
        public void Solve()
        {
            // With no segments or no frequencies nothing is allocated, and Current keeps whatever
            // it held before.
            if (this.NElement <= 0 || this.NFreq <= 0)
            {
                return;
            }

            // Memory allocation
            Current = new Complex[this.NElement * this.NFreq];
            for (int elem = 0; elem < this.NElement * this.NFreq; elem++)
            {
                Current[elem] = new Complex();
            }

            double[][] bmx = new double[this.NElement][];
            for (int i = 0; i < this.NElement; i++)
            {
                // Row i stores columns 0 through i of the lower triangle, each as a real and
                // imaginary pair, so row i needs 2*(i+1) doubles; row 0 holds just the diagonal.
                bmx[i] = new double[2 * (i + 1)];
            }
            // Both vectors interleave parts: index 2*j is the real part and 2*j+1 the imaginary
            // part of segment j.
            double[] brhs = new double[2 * this.NElement];// R.H.S vector
            double[] bcrt = new double[2 * this.NElement];// Current vector

            // Wavenumber
            this.Wavn = new double[this.NFreq];
            for (int i = 0; i < this.NFreq; i++)
            {
                this.Wavn[i] = 2.0 * Math.PI * this.Freq[i] / CVEL;
            }

            for (int i = 0; i < this.NFreq; i++)
            {
                // The metal pass must run before the ground pass, because both write into the same
                // bmx and the ground term goes on top of the metal term.
                this.Matrix(0, i, bmx);// Metal (Expressed in triangle matrix)
                if (this.ground)
                {
                    this.Matrix(1, i, bmx);// Ground
                }

                // RHS writes every entry, so no clearing is needed between frequencies.
                this.RHS(brhs);// Right hand side

                // bcrt receives the interleaved solution that the copy loop below splits into
                // Current.
                Cholesky.Solve(this.NElement, bmx, bcrt, brhs);// Solution

                // Copy current
                for (int j = 0; j < this.NElement; j++)
                {
                    this.Current[i * this.NElement + j].r
                        = bcrt[2 * j];
                    this.Current[i * this.NElement + j].i
                        = bcrt[2 * j + 1];
                }
                // Multiplying by j*k/ETA turns a+jb into (-b+ja)*k/ETA; e.g. a=1, b=0 with
                // k/ETA=0.01 stores 0+0.01j.
                Complex cRef = new Complex(0, this.Wavn[i] / ETA);
                for (int j = 0; j < this.NElement; j++)
                {
                    this.Current[i * this.NElement + j]
                        = Complex.Mul(this.Current[i * this.NElement + j], cRef);
                }
            }
        }

        // Right Hand Side (Excitation)
        void RHS(double[] bm)
        {
            // Each feed segment gets amplitude*(cos+j sin) of its phase; e.g. amplitude 2 at 90
            // degrees gives about 0+2j. Every other segment gets zero.
            for (int i = 0; i < this.NElement; i++)
            {
                if (this.Element[i].ifeed)
                {
                    bm[2 * i] = this.Element[i].feed[0]
                              * Math.Cos(this.Element[i].feed[1] * DTOR);//real
                    bm[2 * i + 1] = this.Element[i].feed[0]
                                              * Math.Sin(this.Element[i].feed[1] * DTOR);//imag
                }
                else
                {
                    bm[2 * i] = 0.0;//real
                    bm[2 * i + 1] = 0.0;//imag
                }
            }
        }

        // Radiation Pattern
        public void Pattern(int div)
        {
            if (div <= 0)
            {
                return;
            }
            // Each plane holds div+1 samples so that both 0 and 360 degrees are included; e.g.
            // div=36 gives 37 samples 10 degrees apart.
            GdB = new double[3, 4, div + 1];//[3 plane][4 gain kind][angle]
            double delta = 360.0 / div, THS, PHS;
            double[] gain = new double[4];

            // Excitation carrier frequency
            int index_freq = this.NFreq / 2;

            // Patterns use the middle frequency, index NFreq/2; with NFreq=5 that is index 2, and
            // with NFreq=4 it is index 2 as well.
            for (int i = 0; i <= div; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // Plane 0 sweeps theta at phi=90 (the yz plane), plane 1 sweeps theta at phi=0
                    // (the xz plane), and plane 2 sweeps phi at theta=90 (the xy plane).
                    if (j == 0)
                    {
                        THS = i * delta;
                        PHS = 90.0;
                    }
                    else if (j == 1)
                    {
                        THS = i * delta;
                        PHS = 0.0;
                    }
                    else
                    {
                        THS = 90.0;
                        PHS = i * delta;
                    }

                    // Far-field 
                    this.FarField(index_freq, THS, PHS, gain);

                    for (int k = 0; k < 4; k++)
                    {
                        // Gains below 1e-20 are clamped first, so nulls show as -200 dB instead of
                        // negative infinity.
                        this.GdB[j, k, i] = 10.0
                            * Math.Log10(Math.Max(gain[k], 1.0e-20));
                    }
                }
            }
        }

        // Far-field
        void FarField(int ifreq, double theta, double phi, double[] gain)
        {
            int i, j;
            double arg;

            // rtp is the radial unit vector, urth the theta unit vector and ups the phi unit
            // vector for the requested direction.
            double RTH = Math.Sin(theta * DTOR);
            double RTZ = Math.Cos(theta * DTOR);
            double RPS = Math.Sin(phi * DTOR);
            double RPZ = Math.Cos(phi * DTOR);
            double[] rtp = new double[3];
            rtp[0] = RTH * RPZ;
            rtp[1] = RTH * RPS;
            rtp[2] = RTZ;
            double[] urth = new double[3];
            urth[0] = RTZ * RPZ;
            urth[1] = RTZ * RPS;
            urth[2] = -RTH;
            double[] ups = new double[3];
            ups[0] = -RPS;
            ups[1] = RPZ;
            ups[2] = 0.0;
            Complex[] ath = new Complex[3];
            Complex[] aph = new Complex[3];
            for (int k = 0; k < 3; k++)
            {
                ath[k] = new Complex();
                aph[k] = new Complex();
            }
            Complex phs = new Complex();
            Complex currf = new Complex();
            Complex athf = new Complex();
            Complex aphf = new Complex();

            Element e;
            // Accumulates theta and phi sums of length*tangent*current over all segments, each
            // weighted by a phase factor from its position.
            for (i = 0; i < this.NElement; i++)
            {
                e = this.Element[i];
                for (j = 0; j < 3; j++)
                {
                    // The component along axis j is lng[0]*tan[j] times the segment current; its
                    // dot product with the theta or phi unit vector is then summed over j.
                    currf.r = e.lng[0] * e.tan[j]
                         * this.Current[ifreq * this.NElement + i].r;
                    currf.i = e.lng[0] * e.tan[j]
                        * this.Current[ifreq * this.NElement + i].i;
                    ath[j].r = urth[j] * currf.r;
                    ath[j].i = urth[j] * currf.i;
                    aph[j].r = ups[j] * currf.r;
                    aph[j].i = ups[j] * currf.i;
                }
                // Path difference is the projection of the segment's pos[0] onto the radial
                // direction, giving phase exp(j*k*arg).
                arg = e.pos[0][0] * rtp[0] + e.pos[0][1] * rtp[1] + e.pos[0][2] * rtp[2];
                phs.r = Math.Cos(this.Wavn[ifreq] * arg);
                phs.i = Math.Sin(this.Wavn[ifreq] * arg);
                // After the loop over j, the three axis contributions are summed into one complex
                // value and multiplied by the phase factor before accumulation.
                currf.r = ath[0].r + ath[1].r + ath[2].r;
                currf.i = ath[0].i + ath[1].i + ath[2].i;
                athf.r += currf.r * phs.r - currf.i * phs.i;
                athf.i += currf.r * phs.i + currf.i * phs.r;
                currf.r = aph[0].r + aph[1].r + aph[2].r;
                currf.i = aph[0].i + aph[1].i + aph[2].i;
                aphf.r += currf.r * phs.r - currf.i * phs.i;
                aphf.i += currf.r * phs.i + currf.i * phs.r;

                // Additional term due to the ground
                if (this.ground)
                {
                    // Additional phase
                    arg = e.pos[0][0] * rtp[0] + e.pos[0][1] * rtp[1]
                        - e.pos[0][2] * rtp[2];
                    phs.r = Math.Cos(this.Wavn[ifreq] * arg);
                    phs.i = Math.Sin(this.Wavn[ifreq] * arg);
                    // The image flips x and y components while keeping z, and its phase uses the
                    // mirrored position with z negated.
                    currf.r = -ath[0].r - ath[1].r + ath[2].r;
                    currf.i = -ath[0].i - ath[1].i + ath[2].i;
                    athf.r += currf.r * phs.r - currf.i * phs.i;
                    athf.i += currf.r * phs.i + currf.i * phs.r;
                    currf.r = -aph[0].r - aph[1].r + aph[2].r;
                    currf.i = -aph[0].i - aph[1].i + aph[2].i;
                    aphf.r += currf.r * phs.r - currf.i * phs.i;
                    aphf.i += currf.r * phs.i + currf.i * phs.r;
                }
            }

            // Far-field E components are -j*ETA times the accumulated sums.
            Complex etra = new Complex();
            etra.r = 0.0;
            etra.i = -ETA;
            Complex ethf = Complex.Mul(etra, athf);
            Complex ephf = Complex.Mul(etra, aphf);

            // Normalises the field by k/sqrt(8*pi*ETA*Pin), so the squared magnitudes below are
            // gains relative to input power.
            double gn = this.Wavn[ifreq] / Math.Sqrt(8.0 * ETA * Math.PI * this.Pin[ifreq]);

            ethf = Complex.Rmul(gn, ethf);
            ephf = Complex.Rmul(gn, ephf);

            // Gain
            gain[0] = Complex.Abs2(ethf);
            gain[1] = Complex.Abs2(ephf);

            // The second and third gain entries use the same normalised field, split by elfaxis
            // into the axes of the polarization ellipse.
            double[] ethf2 = new double[2];
            double[] ephf2 = new double[2];
            ethf2[0] = ethf.r;
            ethf2[1] = ethf.i;
            ephf2[0] = ephf.r;
            ephf2[1] = ephf.i;

            double emax, emin, rax;
            this.elfaxis(ethf2, ephf2, out emax, out emin, out rax);
            gain[2] = emax * emax;
            gain[3] = emin * emin;
        }

        // Obtain electrical axial ratio
        void elfaxis(double[] eth, double[] eph, out double emax, out double emin, out double axr)
        {
            double a, b, c;

            // a is |Eth|^2+|Eph|^2, and bre+j*bim equals Eth^2+Eph^2, so b is its magnitude; the
            // ellipse axes are then sqrt((a±b)/2).
            a = eth[0] * eth[0] + eth[1] * eth[1] + eph[0] * eph[0] + eph[1] * eph[1];
            double bre = eth[0] * eth[0] - eth[1] * eth[1] + eph[0] * eph[0] - eph[1] * eph[1];
            double bim = 2.0 * eth[0] * eth[1] + 2.0 * eph[0] * eph[1];

            b = Math.Sqrt(bre * bre + bim * bim);

            c = (a - b) / 2.0;
            double d = (a + b) / 2.0;
            // Rounding can make a-b slightly negative when the field is close to linear, so it is
            // clamped before the square root.
            if (c < 0.0)
            {
                c = 0.0;
            }
            emin = Math.Sqrt(c);
            emax = Math.Sqrt(d);

            // Near-zero fields report ratio 0. Example: Eth=1, Eph=j gives a=2, b=0, emax=emin=1,
            // ratio 1; Eth=1, Eph=0 gives a=b=1, emin=0, ratio 0.
            axr = emax > 1.0e-10 ? emin / emax : 0.0;

            double phh;
            phh = Math.Atan2(eph[1], eph[0]) - Math.Atan2(eth[1], eth[0]);

            // The sign gives the rotation sense: Eph leading Eth by 0 to 180 degrees keeps it
            // positive, and otherwise it is negated.
            if (Math.Sin(phh) < 0.0)
            {
                axr = axr * -1.0;
            }
        }

        // Get computational domain
        void getSpan(out double xmin, out double ymin, out double zmin,
            out double xmax, out double ymax, out double zmax)
        {
            // Starts inverted, so with no units every min stays at 1e20 and every max at -1e20.
            xmin = ymin = zmin = 1.0e+20;
            xmax = ymax = zmax = -1.0e+20;

            double x1, y1, z1, x2, y2, z2;
            for (int i = 0; i < this.NUnit; i++)
            {
                // Scans every one of the four pos rows of each unit.
                for (int j = 0; j < 4; j++)
                {
                    x1 = x2 = this.Unit[i].pos[j][0];
                    if (this.Unit[i].coord == XYZ)
                    {
                        y1 = y2 = this.Unit[i].pos[j][1];
                    }
                    else
                    {
                        // For cylindrical and polar units the first coordinate is a radius, so y
                        // is bounded by ±radius instead of a converted point.
                        y1 = -1.0 * this.Unit[i].pos[j][0];
                        y2 = 1.0 * this.Unit[i].pos[j][0];
                    }
                    if (this.Unit[i].coord == XYZ || this.Unit[i].coord == CYLINDER)
                    {
                        z1 = z2 = this.Unit[i].pos[j][2];
                    }
                    else
                    {
                        // Only polar units also bound z by ±radius; cylindrical units keep their z
                        // coordinate.
                        z1 = -1.0 * this.Unit[i].pos[j][0];
                        z2 = 1.0 * this.Unit[i].pos[j][0];
                    }
                    // The unit offset shifts each bound, matching the offset that elemData adds to
                    // endpoints.
                    xmin = Math.Min(xmin, x1 + this.Unit[i].offset[0]);
                    ymin = Math.Min(ymin, y1 + this.Unit[i].offset[1]);
                    zmin = Math.Min(zmin, z1 + this.Unit[i].offset[2]);
                    xmax = Math.Max(xmax, x2 + this.Unit[i].offset[0]);
                    ymax = Math.Max(ymax, y2 + this.Unit[i].offset[1]);
                    zmax = Math.Max(zmax, z2 + this.Unit[i].offset[2]);
                }
            }
        }

        // Obtain x,y,z positions of segment end
        double elemData(int coord, double[] posp, double[] posm, double[] offset)
        {
            double[] xa = new double[3];
            double[] xb = new double[3];

            // Both endpoints are converted to Cartesian; an invalid coord leaves xa and xb at
            // zero, so both endpoints become just the offset and the length is 0.
            this.convxyz(coord, posp, XYZ, ref xa);
            this.convxyz(coord, posm, XYZ, ref xb);

            for (int i = 0; i < 3; i++)
            {
                // Overwrites the caller's arrays with the Cartesian positions after the offset is
                // applied.
                posp[i] = xa[i] + offset[i];
                posm[i] = xb[i] + offset[i];
            }

            double dis = 0.0;
            for (int i = 0; i < 3; i++)
            {
                dis += (posp[i] - posm[i]) * (posp[i] - posm[i]);
            }

            return Math.Sqrt(dis);
        }

        // Number of identical elements
        int count2(int ie, double eps)
        {
            double[,] a = new double[2, 3];
            double[,] b = new double[2, 3];

            // Element 0 has no earlier elements to compare against, so the count is 0.
            if (ie <= 0)
            {
                return 0;
            }

            for (int i = 0; i < 3; i++)
            {
                a[0, i] = this.Element[ie].pos[1][i];
                a[1, i] = this.Element[ie].pos[2][i];
            }

            int num = 0;
            // Only elements before ie are checked, so the count tells how many earlier segments
            // share ie's pos[1] to pos[2] line.
            for (int je = 0; je < ie; je++)
            {
                for (int i = 0; i < 3; i++)
                {
                    b[0, i] = this.Element[je].pos[1][i];
                    b[1, i] = this.Element[je].pos[2][i];
                }
                if (this.equalLine(a, b, eps))
                {
                    num++;
                }
            }
            return num;
        }

        // Check agreement of two lines
        bool equalLine(double[,] a, double[,] b, double eps)
        {
            double l1, l2, l3, l4;
            l4 = l3 = l2 = l1 = 0.0;

            for (int i = 0; i < 3; i++)
            {
                // Each sum is a city-block distance between one endpoint of a and one endpoint of
                // b.
                l1 += Math.Abs(a[0, i] - b[0, i]);
                l2 += Math.Abs(a[0, i] - b[1, i]);
                l3 += Math.Abs(a[1, i] - b[0, i]);
                l4 += Math.Abs(a[1, i] - b[1, i]);
            }

            // Since && binds tighter than ||, lines match when both ends agree in the same order
            // or both agree reversed; e.g. (0,0,0)-(1,0,0) matches (1,0,0)-(0,0,0).
            if (l1 < eps && l4 < eps || l2 < eps && l3 < eps)
            {
                return true;
            }
            return false;
        }

        // Appropriate coordinates
        void convxyz(int ia, double[] xa, int ib, ref double[] xb)
        {
            // Codes outside 1 to 3 return early and leave xb untouched.
            if (ia < 1 || ia > 3 || ib < 1 || ib > 3)
            {
                return;
            }

            double x1 = xa[0], y1 = xa[1], z1 = xa[2];
            double x2 = 0.0, y2 = 0.0, z2 = 0.0;

            //  XYZ -> XYZ
            if (ia == ib)
            {
                x2 = x1;
                y2 = y1;
                z2 = z1;
            }
            // CYL -> XYZ
            else if (ia == CYLINDER && ib == XYZ)
            {
                // Cylindrical input is (rho, phi, z); e.g. (1, 90, 0) gives about (0, 1, 0).
                x2 = x1 * Math.Cos(y1 * DTOR);
                y2 = x1 * Math.Sin(y1 * DTOR);
                z2 = z1;
            }
            // POL -> XYZ
            else if (ia == POLAR && ib == XYZ)
            {
                // Polar input is (r, theta, phi) with theta measured from +z; e.g. (2, 90, 0)
                // gives about (2, 0, 0).
                x2 = x1 * Math.Sin(y1 * DTOR) * Math.Cos(z1 * DTOR);
                y2 = x1 * Math.Sin(y1 * DTOR) * Math.Sin(z1 * DTOR);
                z2 = x1 * Math.Cos(y1 * DTOR);
            }
            // XYZ -> CYL
            else if (ia == XYZ && ib == CYLINDER)
            {
                x2 = Math.Sqrt(x1 * x1 + y1 * y1);
                // At the origin the angle is set to 0 instead of relying on Atan2(0,0).
                if (Math.Abs(x1) < 1.0e-12 && Math.Abs(y1) < 1.0e-12)
                {
                    y2 = 0.0;
                }
                else
                {
                    y2 = Math.Atan2(y1, x1) / DTOR;
                }
                z2 = z1;
            }
            // POL -> CYL
            else if (ia == POLAR && ib == CYLINDER)
            {
                // Output is (rho, phi, z), with phi taken directly from the polar phi in z1.
                x2 = x1 * Math.Sin(y1 * DTOR);
                y2 = z1;
                z2 = x1 * Math.Cos(y1 * DTOR);
            }
            // XYZ -> POL
            else if (ia == XYZ && ib == POLAR)
            {
                x2 = Math.Sqrt(x1 * x1 + y1 * y1 + z1 * z1);
                double tem = Math.Sqrt(x1 * x1 + y1 * y1);
                if (Math.Abs(tem) < 1.0e-12 && Math.Abs(z1) < 1.0e-12)
                {
                    y2 = 0.0;
                }
                else
                {
                    // Theta comes from Atan2(rho, z), so it stays within 0 to 180 degrees.
                    y2 = Math.Atan2(tem, z1) / DTOR;
                }

                if (Math.Abs(x1) < 1.0e-12 && Math.Abs(y1) < 1.0e-12)
                {
                    z2 = 0.0;
                }
                else
                {
                    z2 = Math.Atan2(y1, x1) / DTOR;
                }
            }
            // CYL -> POL
            else if (ia == CYLINDER && ib == POLAR)
            {
                // The cylindrical angle passes straight through as polar phi, and theta is taken
                // from rho and z.
                x2 = Math.Sqrt(x1 * x1 + z1 * z1);
                if (Math.Abs(x1) < 1.0e-12 && Math.Abs(z1) < 1.0e-12)
                {
                    y2 = 0.0;
                }
                else
                {
                    y2 = Math.Atan2(x1, z1) / DTOR;
                }
                z2 = y1;
            }
            // Others
            else
            {
                x2 = x1;
                y2 = y1;
                z2 = z1;
            }

            xb[0] = x2;
            xb[1] = y2;
            xb[2] = z2;
        }

        // Diagonal term of Green function
        void diaGreen(double s1, double s2, double wn, double rad,
            ref double re, ref double im)
        {
            // Uses the mean of the two lengths s1 and s2 as h; t=h/(2*rad), and
            // ln=log(t+sqrt(t*t+1)) is the inverse hyperbolic sine of t.
            double h = (s1 + s2) / 2.0;
            double t = h / 2.0 / rad;
            double sqr = Math.Sqrt(t * t + 1.0);
            double ln = Math.Log(t + sqr);
            // Example: h=0.01 and rad=0.001 give t=5, sqr about 5.099, ln about 2.312; the
            // imaginary part depends only on the wavenumber.
            re = ln / 2.0 / Math.PI / h - wn * wn * rad / 16.0 / Math.PI * (sqr + ln / t);
            im = -wn / 4.0 / Math.PI;
        }
    }

    /// <summary>
    /// One user-defined wire: endpoints in its own coordinate system plus a Cartesian offset, a
    /// division count, a radius and optional feed or load values.
    /// </summary>
    public class Unit
    {
        public int type;        // Unit type (WIRE or PLANE)
        public int coord;       // Coordinate (XYZ, CYLINDER, POLAR)
        public double[][] pos;  // Start and end positions [N][X,Y,Z] (N=4 fixed)
        public int div12;       // Number of divisions (from start to end)
        /// <summary>
        /// Not read or written by the code in this class.
        /// </summary>
        public int div14;       // Number of divisions (from start to +90 deg., Only for POLAR)
        public double radius;   // Radius of wires
        public bool ifeed;      // Feeding Unit flag
        public double[] feed;   // Feeding source (Amplitude (A), Phase (deg.))
        public bool iload;      // Loading Unit flag
        public double[] load;   // Loading impedance (Resistance (ohm), Reactance (ohm))
        public double[] offset; // Offset

        // Class
        public Unit()
        {
            this.pos = new double[4][];
            for (int i = 0; i < 4; i++)
            {
                this.pos[i] = new double[3];
            }

            this.feed = new double[2];
            this.load = new double[2];
            this.offset = new double[3];
        }
    }

    /// <summary>
    /// One solver segment: FarField uses pos[0] as its phase point and lng[0] with tan as its
    /// current weighting, while count2 compares pos[1] and pos[2].
    /// </summary>
    public class Element
    {
        public double[][] pos;  // Position of segment end [3][3]
        public double[] lng;    // Segment length (zero: edge)
        public double[] tan;    // Tangential vector
        public double radius;   // Wire radius
        public bool ifeed;      // Feeding Element flag
        public double[] feed;   // Feeding source (Amplitude (A), Phase (deg.))
        public bool iload;      // Loading Element flag
        public double[] load;   // Loading impedance (Resistance (ohm), Reactance (ohm))
        public int open;        // For Reverse of surface integral
        public bool boundary;   // Boundary flag

        // Class
        public Element()
        {
            this.pos = new double[3][];
            for (int i = 0; i < 3; i++)
            {
                this.pos[i] = new double[3];
            }

            this.lng = new double[3];
            this.tan = new double[3];
            this.feed = new double[2];
            this.load = new double[2];
        }
    }
}
