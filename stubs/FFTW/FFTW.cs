// Stands in for the FFTW wrapper library (namespaces FFTW and FFTWSharp) that RTA.cs and MeasDelay.cs call:
// only the members they use, with the transforms handed to Debian's libfftw3 (libfftw3.so.3) through P/Invoke.
// Standard FFTW conventions, no normalisation. Plan creation and array allocation/free share one lock,
// since FFTW's planner is not thread-safe; Execute is.
using System;
using System.Runtime.InteropServices;

namespace FFTWSharp
{
}

namespace FFTW
{
    public enum fftw_direction
    {
        Forward = -1,
        Backward = 1
    }

    public enum fftw_flags : uint
    {
        /// <summary>
        /// Only FFTW_ESTIMATE (1 &lt;&lt; 6) is declared here, while FFTW itself also has other
        /// planner flags, such as FFTW_MEASURE (0), with which the planner times candidate
        /// transforms and may overwrite the arrays.
        /// </summary>
        Estimate = 64
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Complex
    {
        public double Real;
        public double Imaginary;

        public double Magnitude
        {
            get { return Math.Sqrt(Real * Real + Imaginary * Imaginary); }
        }

        public double Phase
        {
            get { return Math.Atan2(Imaginary, Real); }
        }

        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.Real * b.Real + b.Imaginary * b.Imaginary;
            Complex c;
            c.Real = (a.Real * b.Real + a.Imaginary * b.Imaginary) / d;
            c.Imaginary = (a.Imaginary * b.Real - a.Real * b.Imaginary) / d;
            return c;
        }
    }

    internal static class Native
    {
        private const string Lib = "libfftw3.so.3";

        // Guards the planner and fftw_malloc/fftw_free.
        public static readonly object PlannerLock = new object();

        [DllImport(Lib)]
        public static extern IntPtr fftw_malloc(UIntPtr size);

        [DllImport(Lib)]
        public static extern void fftw_free(IntPtr p);

        [DllImport(Lib)]
        public static extern IntPtr fftw_plan_dft_r2c_1d(int n, IntPtr input, IntPtr output, uint flags);

        [DllImport(Lib)]
        public static extern IntPtr fftw_plan_dft_1d(int n, IntPtr input, IntPtr output, int sign, uint flags);

        [DllImport(Lib)]
        public static extern void fftw_execute(IntPtr plan);

        [DllImport(Lib)]
        public static extern void fftw_destroy_plan(IntPtr plan);

        public static IntPtr Malloc(long bytes)
        {
            lock (PlannerLock)
            {
                return fftw_malloc(new UIntPtr((ulong)bytes));
            }
        }

        public static void Free(IntPtr p)
        {
            lock (PlannerLock)
            {
                fftw_free(p);
            }
        }
    }

    // n doubles in memory from fftw_malloc.
    public class fftw_array
    {
        internal readonly IntPtr Handle;
        private readonly int length;

        public fftw_array(int n)
        {
            length = n;
            Handle = Native.Malloc((long)n * sizeof(double));
        }

        ~fftw_array()
        {
            Native.Free(Handle);
        }

        public void SetData(double[] data)
        {
            Marshal.Copy(data, 0, Handle, length);
        }
    }

    // n complex numbers (re, im pairs) in memory from fftw_malloc.
    public class fftw_complexarray
    {
        internal readonly IntPtr Handle;
        private readonly int length;

        public fftw_complexarray(int n)
        {
            length = n;
            Handle = Native.Malloc((long)n * 2 * sizeof(double));
        }

        ~fftw_complexarray()
        {
            Native.Free(Handle);
        }

        public unsafe void SetData_Real(float[] data)
        {
            double* p = (double*)Handle;
            for (int i = 0; i < length; i++)
            {
                p[2 * i] = data[i];
                p[2 * i + 1] = 0;
            }
        }

        public unsafe void SetData(Complex[] data)
        {
            fixed (Complex* src = data)
            {
                long bytes = (long)length * sizeof(Complex);
                Buffer.MemoryCopy(src, (void*)Handle, bytes, bytes);
            }
        }

        public unsafe Complex[] GetData_Complex()
        {
            Complex[] data = new Complex[length];
            fixed (Complex* dst = data)
            {
                long bytes = (long)length * sizeof(Complex);
                Buffer.MemoryCopy((void*)Handle, dst, bytes, bytes);
            }
            return data;
        }

        // The real parts only, one per element.
        public unsafe double[] GetData_Real()
        {
            double[] data = new double[length];
            double* p = (double*)Handle;
            for (int i = 0; i < length; i++)
            {
                data[i] = p[2 * i];
            }
            return data;
        }
    }

    public class fftw_plan
    {
        private readonly IntPtr handle;

        // A plan keeps its arrays alive.
        private readonly object input;
        private readonly object output;

        private fftw_plan(IntPtr handle, object input, object output)
        {
            this.handle = handle;
            this.input = input;
            this.output = output;
        }

        ~fftw_plan()
        {
            lock (Native.PlannerLock)
            {
                Native.fftw_destroy_plan(handle);
            }
        }

        public static fftw_plan dft_r2c_1d(int n, fftw_array input, fftw_complexarray output, fftw_flags flags)
        {
            lock (Native.PlannerLock)
            {
                IntPtr p = Native.fftw_plan_dft_r2c_1d(n, input.Handle, output.Handle, (uint)flags);
                return new fftw_plan(p, input, output);
            }
        }

        public static fftw_plan dft_1d(int n, fftw_complexarray input, fftw_complexarray output, fftw_direction direction, fftw_flags flags)
        {
            lock (Native.PlannerLock)
            {
                IntPtr p = Native.fftw_plan_dft_1d(n, input.Handle, output.Handle, (int)direction, (uint)flags);
                return new fftw_plan(p, input, output);
            }
        }

        public void Execute()
        {
            Native.fftw_execute(handle);
            GC.KeepAlive(this);
        }
    }
}
