/*
 * Holds a wire segment between two 3D points with a division count and optional two-value feed and
 * load data, and copies itself into another instance.
 */
namespace RealSamm
{
        class Wire
        {
                //start end
                public double x1;
                public double y1;
                public double z1;

                public double x2;
                public double y2;
                public double z2;
                public int    div;

                public bool    ifeed;
                public double[] feed;

                public bool      iload;
                public double[]  load;
                public double[,] proj;

                public int select;

                public Wire() {
feed=new double[2];
load=new double[2];
proj=new double[2,2];
                }
                /// <summary>
                /// Fills w in place and leaves its proj and select untouched; w needs allocated
                /// feed and load arrays.
                /// </summary>
                public void Copy(Wire w) {
w.x1=x1;
w.y1=y1;
w.z1=z1;

w.x2=x2;
w.y2=y2;
w.z2=z2;
w.div=div;
w.ifeed=ifeed;
w.feed[0]=feed[0];
w.feed[1]=feed[1];
w.iload=iload;
w.load[0]=load[0];
w.load[1]=load[1];
                }
        }
}
