/*
 * Factors a complex symmetric matrix as L·D·Lᵀ, using plain transposes and no conjugation, then
 * solves by forward and back substitution. Each complex value takes two adjacent doubles, so
 * element k sits at indices 2k and 2k+1. Only the lower triangle of a is read, and its strictly
 * lower part is overwritten with the unit-lower factor L. Array e keeps the diagonal D, and d is
 * first a scratch row, then the forward-substitution result.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class Cholesky
{
    public Cholesky()
    {
    }
    
    public static void Solve(int n, double[][] a, double[] x, double[] b)
    {
        // Solves "a*x = b". Array "a" is destroyed.
        // Cholesky algorithm for complex matrices, values stored as (re, im) pairs.

        int i, j, k, l, m;
        double t, v0, v1, a0, a1;
        double[] c = new double[2] {0.0, 0.0};
        double[] d = new double[2 * n];
        double[] e = new double[2 * n];

        // For column j, each L[j][i] is finished from the earlier rows, then the pivot e[j] is
        // formed.
        for (j = 0; j < n; j++)
        {

            for (i = 0; i < j; i++)
            {
                c[0] = 0;
                c[1] = 0;

                // Unrolled by two: each pass adds the products for elements k and k+1, so an even
                // i is fully covered; e.g. i=3 runs only k=0, which leaves element 2 for the
                // odd-case step below.
                for (k = 0; k < i - 1; k += 2)
                {
                    l = 2 * k;
                    a0 = a[i][l];
                    a1 = a[i][l + 1];
                    c[0] += d[l] * a0 - d[l + 1] * a1 + d[l + 2] * a[i][l + 2] - d[l + 3] * a[i][l + 3];
                    c[1] += d[l] * a1 + d[l + 1] * a0 + d[l + 2] * a[i][l + 3] + d[l + 3] * a[i][l + 2];
                }

                if (i % 2 == 1)
                {
                    l = 2 * (i - 1);
                    a0 = a[i][l];
                    a1 = a[i][l + 1];
                    c[0] += d[l] * a0 - d[l + 1] * a1;
                    c[1] += d[l] * a1 + d[l + 1] * a0;
                }

                m = 2 * i;
                // d[i] keeps the unscaled value, a[j][i] minus earlier terms, and is reused for
                // the pivot e[j] below.
                d[m] = a[j][m] - c[0];
                d[m + 1] = a[j][m + 1] - c[1];

                t = e[m] * e[m] + e[m + 1] * e[m + 1];
                v0 = d[m] * e[m] + d[m + 1] * e[m + 1];
                v1 = d[m + 1] * e[m] - d[m] * e[m + 1];
                // Divides by the pivot e[i] as d·conj(e)/|e|²; a zero pivot makes t zero and gives
                // infinite or NaN results.
                a[j][m] = v0 / t;
                a[j][m + 1] = v1 / t;
            }

            c[0] = 0;
            c[1] = 0;
            
            for (i = 0; i < j; i++)
            {
                m = 2 * i;
                a0 = a[j][m];
                a1 = a[j][m + 1];
                c[0] += d[m] * a0 - d[m + 1] * a1;
                c[1] += d[m] * a1 + d[m + 1] * a0;
            }

            m = 2 * j;
            // For n=1 this is just a[0][0], and the solve below then gives x = b/a[0][0].
            e[m] = a[j][m] - c[0];
            e[m + 1] = a[j][m + 1] - c[1];
        }

        // Forward substitution with unit L: d becomes y, where y_i is b_i minus the sum of
        // L[i][j]·y_j.
        for (i = 0; i < n; i++)
        {
            c[0] = 0;
            c[1] = 0;

            for (j = 0; j < i; j++)
            {
                m = 2 * j;
                c[0] += a[i][m] * d[m] - a[i][m + 1] * d[m + 1];
                c[1] += a[i][m] * d[m + 1] + a[i][m + 1] * d[m];
            }

            m = 2 * i;
            d[m] = b[m] - c[0];
            d[m + 1] = b[m + 1] - c[1];
        }

        // Back substitution with Lᵀ reads L by column as a[j][i]: x_i is y_i/e_i minus the sum of
        // L[j][i]·x_j over later j.
        for (i = n - 1; i >= 0; i--)
        {
            c[0] = 0;
            c[1] = 0;
            m = 2 * i;

            for (j = i + 1; j < n; j++)
            {
                l = 2 * j;
                c[0] += a[j][m] * x[l] - a[j][m + 1] * x[l + 1];
                c[1] += a[j][m] * x[l + 1] + a[j][m + 1] * x[l];
            }

            t = e[m] * e[m] + e[m + 1] * e[m + 1];
            x[m] = (d[m] * e[m] + d[m + 1] * e[m + 1]) / t - c[0];
            x[m + 1] = (d[m + 1] * e[m] - d[m] * e[m + 1]) / t - c[1];
        }
    }
}
