using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Pelnelix.Lib.SW {
    /// <summary>
    /// Provides geometric utility methods for SolidWorks.
    /// </summary>
    public static class GeometricUtility {

        /// <summary>
        /// Converts an array of double objects returned by SolidWorks API into a strongly typed double array.
        /// </summary>
        /// <param name="doubleArray">The original object returned by SolidWorks that is supposed to contain a double array.</param>
        /// <returns>New double array copie of the object.</returns>
        public static double[] ObjectToDoubleArray(object doubleArray) {
            var objs = doubleArray as Array;

            // A non-array input is reported as ArgumentNullException just like a null one.
            if (objs == null) throw new ArgumentNullException(nameof(doubleArray));

            var result = new double[objs.Length];

            for (int i = 0; i < objs.Length; i++) {
                // Unboxing to double throws InvalidCastException if an element is boxed as any
                // other type, even a numeric one.
                result[i] = (double)objs.GetValue(i);
            }

            return result;
        }

	    /// <summary>
	    /// Converts meter value to millimeter
	    /// </summary>
	    /// <param name="value">Value in meter</param>
	    /// <param name="digitNumber">Digit count after decimal point</param>
	    /// <returns>Value in millimeter</returns>
	    public static double FromMToMM(double value, int digitNumber=4)
	    {
		    // The result is rounded to digitNumber decimal places, with 4 by default; for example,
		    // 0.0123456 m gives 12.3456 mm.
		    return Math.Round((value * 1000), digitNumber);
	    }

	    /// <summary>
	    /// Square meter to square millimeter
	    /// </summary>
	    /// <param name="value">Value in square meter</param>
	    /// <param name="digitNumber">Digit count after decimal point</param>
	    /// <returns>Value in square millimeter</returns>
	    public static double FromM2ToMM2(double value, int digitNumber = 4)
	    {
			// One square meter is 1e6 square millimeters, so 0.0025 m² gives 2500 mm².
			return Math.Round((value * Math.Pow(1000, 2)), digitNumber);
	    }

	    /// <summary>
	    /// Meter cube to millimeter cube
	    /// </summary>
	    /// <param name="value">Value in cubic meter</param>
	    /// <param name="digitNumber">Digit count after decimal point</param>
	    /// <returns>Value in cubic millimeter</returns>
	    public static double FromM3ToMM3(double value, int digitNumber = 4)
	    {
			// One cubic meter is 1e9 cubic millimeters, so 1e-6 m³ gives 1000 mm³.
			return Math.Round((value * Math.Pow(1000, 3)), digitNumber);
	    }

	    /// <summary>
	    /// Converts kg to gram
	    /// </summary>
	    /// <param name="value">Value in kg</param>
	    /// <param name="digitNumber">Digit count after decimal point</param>
	    /// <returns>Value in gram</returns>
	    public static double FromKgToGr(double value, int digitNumber = 4)
	    {
		    return Math.Round(value * 1000, digitNumber);
	    }

	    /// <summary>
	    /// Converts kg·m² to g·mm² (moments of inertia)
	    /// </summary>
	    /// <param name="value">Value in kg·m²</param>
	    /// <param name="digitNumber">Digit count after decimal point</param>
	    /// <returns>Value in g·mm²</returns>
	    public static double FromKgM2ToGrMM2(double value, int digitNumber = 4)
	    {
			return Math.Round(value * 1000 * Math.Pow(1000, 2), digitNumber);
	    }
    }
}
