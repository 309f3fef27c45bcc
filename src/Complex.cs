/*
 * Mutable complex number with public real part r and imaginary part i, plus static helpers that
 * each return a new Complex. Div, Cos and Sin return zero for inputs they reject, so callers get 0
 * instead of infinity or an overflow.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class Complex
{
    public double r = 0.0;
    public double i = 0.0;

    public Complex(double r, double i)
    {
        this.r = r;
        this.i = i;
    }

    public Complex()
    {
        r = 0.0;
        i = 0.0;
    }

    public static Complex Conjg(Complex z)
    {
        return new Complex(z.r, -z.i);
    }

    public static Complex Add(Complex a, Complex b)
    {
        return new Complex(a.r + b.r, a.i + b.i);
    }

    public static Complex Sub(Complex a, Complex b)
    {
        return new Complex(a.r - b.r, a.i - b.i);
    }

    public static Complex Mul(Complex a, Complex b)
    {
        return new Complex(a.r * b.r - a.i * b.i, a.r * b.i + a.i * b.r);
    }

    public static Complex Div(Complex a, Complex b)
    {
        // A divisor with both parts under 1e-20 yields 0 instead of infinity or NaN.
        if (Math.Abs(b.r) < 1e-20 && Math.Abs(b.i) < 1e-20)
        {
            return new Complex(0.0, 0.0);
        }
        else
        {
            // Multiplies by the conjugate of b and divides by |b|²; e.g. (1+2i)/(1+1i) = (3+1i)/2
            // = 1.5+0.5i.
            return new Complex((a.r * b.r + a.i * b.i) / (b.r * b.r + b.i * b.i), (a.i * b.r - a.r * b.i) / (b.r * b.r + b.i * b.i));
        }
    }

    public static Complex Rmul(double x, Complex z)
    {
        return new Complex(x * z.r, x * z.i);
    }

    public static double Abs(Complex z)
    {
        return Math.Sqrt(z.r * z.r + z.i * z.i);
    }

    public static double Abs2(Complex z)
    {
        return z.r * z.r + z.i * z.i;
    }

    /// <summary>
    /// Angle from Atan2 converted to degrees, in the range -180 to 180.
    /// </summary>
    public static double Deg(Complex z)
    {
        return Math.Atan2(z.i, z.r) / (Math.PI / 180.0);
    }

    /// <summary>
    /// Unit complex e^(ix), with x in radians.
    /// </summary>
    public static Complex Exp(double x)
    {
        return new Complex(Math.Cos(x), Math.Sin(x));
    }

    public static Complex Sqrt(Complex z)
    {
        try
        {
            // Principal root: the square root of the magnitude at half the angle, so the real part
            // is non-negative; e.g. -4 has angle π and gives about 2i.
            return Rmul(Math.Sqrt(Abs(z)), Exp(0.5 * Math.Atan2(z.i, z.r)));
        }
        catch
        {
            return new Complex();
        }
    }

    public static Complex Log(Complex z)
    {
        try
        {
            // Principal logarithm; zero gives a real part of negative infinity.
            return new Complex(Math.Log(Abs(z)), Math.Atan2(z.i, z.r));
        }
        catch
        {
            return new Complex();
        }
    }

    public static Complex Cos(Complex z)
    {
        try
        {
            // Imaginary parts beyond ±30 are rejected, and the catch returns 0.
            if (Math.Abs(z.i) > 30.0) throw new Exception();
            // cos(x+iy) = cos x·cosh y − i·sin x·sinh y, with cosh and sinh built from Math.Exp.
            double x = 0.5 * (Math.Exp(z.i) + Math.Exp(-z.i)) * Math.Cos(z.r);
            double y = -0.5 * (Math.Exp(z.i) - Math.Exp(-z.i)) * Math.Sin(z.r);
            return new Complex(x, y);
        }
        catch
        {
            return new Complex();
        }
    }

    public static Complex Sin(Complex z)
    {
        try
        {
            // Same ±30 limit as Cos.
            if (Math.Abs(z.i) > 30.0) throw new Exception();
            // sin(x+iy) = sin x·cosh y + i·cos x·sinh y.
            double x = 0.5 * (Math.Exp(z.i) + Math.Exp(-z.i)) * Math.Sin(z.r);
            double y = 0.5 * (Math.Exp(z.i) - Math.Exp(-z.i)) * Math.Cos(z.r);
            return new Complex(x, y);
        }
        catch
        {
            return new Complex();
        }
    }
}
