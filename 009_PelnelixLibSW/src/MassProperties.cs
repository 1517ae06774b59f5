/*
 * Holds one snapshot of mass properties built from the numeric array SolidWorks returns, together
 * with the status of that calculation. The internal constructor reads fixed array positions and
 * passes each value through a GeometricUtility conversion. All setters are protected, so outside
 * derived classes an instance does not change after construction. Equals and the == and !=
 * operators compare the combined hash of the eleven numeric properties. ToString lists the same
 * values for logging.
 */
namespace Pelnelix.Lib.SW {
  using Pelnelix.Lib;
  using Pelnelix.Lib.SW;
  using System;
  using System.Linq;
  using System.Text;
  using SolidWorks.Interop.sldworks;
  using SolidWorks.Interop.swconst;
  
  public class MassProperties {
    
    public SolidWorks.Interop.swconst.swMassPropertiesStatus_e Status {
      get;
      protected set;
    }
    
    public double Mass {
      get;
      protected set;
    }
    
    public double Volume {
      get;
      protected set;
    }
    
    public double Area {
      get;
      protected set;
    }
    
    public double CenterOfMassX {
      get;
      protected set;
    }
    
    public double CenterOfMassY {
      get;
      protected set;
    }
    
    public double CenterOfMassZ {
      get;
      protected set;
    }
    
    public double MomXX {
      get;
      protected set;
    }
    
    public double MomYY {
      get;
      protected set;
    }
    
    public double MomZZ {
      get;
      protected set;
    }
    
    public double MomXY {
      get;
      protected set;
    }
    
    public double MomZX {
      get;
      protected set;
    }
    
    public double MomYZ {
      get;
      protected set;
    }
    
    /// <summary>
    /// Array layout read by position: 0-2 centre of mass X, Y, Z; 3 volume; 4 area; 5 mass; 6-8
    /// moments XX, YY, ZZ; 9 XY; 10 ZX; 11 YZ. With fewer than 13 entries it throws before anything
    /// is assigned. Each entry is unboxed by a direct cast to double, so an element of another type
    /// throws InvalidCastException.
    /// </summary>
    internal MassProperties(System.Array massPropertiesArray, SolidWorks.Interop.swconst.swMassPropertiesStatus_e status) {
      if ((massPropertiesArray == null)) {
        throw new System.ArgumentNullException("massPropertiesArray");
      }
      if ((massPropertiesArray.Length < 13)) {
        throw new System.ArgumentOutOfRangeException("massPropertiesArray");
      }
      // Status is stored as given and not checked, so a failed calculation still yields an
      // instance. Each numeric property below holds what its GeometricUtility conversion returns
      // for the raw entry, with 4 as the second argument, rather than the raw value itself.
      this.Status = status;
      //Units are in SI units: kg, m, and kg*m^2.
      this.CenterOfMassX = GeometricUtility.FromMToMM(((double)(massPropertiesArray.GetValue(0))), 4);
      this.CenterOfMassY = GeometricUtility.FromMToMM(((double)(massPropertiesArray.GetValue(1))), 4);
      this.CenterOfMassZ = GeometricUtility.FromMToMM(((double)(massPropertiesArray.GetValue(2))), 4);
      this.Volume = GeometricUtility.FromM3ToMM3(((double)(massPropertiesArray.GetValue(3))), 4);
      this.Area = GeometricUtility.FromM2ToMM2(((double)(massPropertiesArray.GetValue(4))), 4);
      this.Mass = GeometricUtility.FromKgToGr(((double)(massPropertiesArray.GetValue(5))), 4);
      this.MomXX = GeometricUtility.FromKgM2ToGrMM2(((double)(massPropertiesArray.GetValue(6))), 4);
      this.MomYY = GeometricUtility.FromKgM2ToGrMM2(((double)(massPropertiesArray.GetValue(7))), 4);
      this.MomZZ = GeometricUtility.FromKgM2ToGrMM2(((double)(massPropertiesArray.GetValue(8))), 4);
      this.MomXY = GeometricUtility.FromKgM2ToGrMM2(((double)(massPropertiesArray.GetValue(9))), 4);
      this.MomZX = GeometricUtility.FromKgM2ToGrMM2(((double)(massPropertiesArray.GetValue(10))), 4);
      this.MomYZ = GeometricUtility.FromKgM2ToGrMM2(((double)(massPropertiesArray.GetValue(11))), 4);
    }
    
    public override int GetHashCode() {
      // XOR of the double hash codes of all eleven numeric properties. Status is left out, so two
      // instances that differ only in status hash alike.
      return (((((((((((this.Area.GetHashCode() ^ this.CenterOfMassX.GetHashCode()) ^ this.CenterOfMassY.GetHashCode()) ^ this.CenterOfMassZ.GetHashCode()) ^ this.Mass.GetHashCode()) ^ this.MomXX.GetHashCode()) ^ this.MomXY.GetHashCode()) ^ this.MomYY.GetHashCode()) ^ this.MomYZ.GetHashCode()) ^ this.MomZX.GetHashCode()) ^ this.MomZZ.GetHashCode()) ^ this.Volume.GetHashCode());
    }
    
    public override string ToString() {
      StringBuilder builder = new StringBuilder();
      // The output is a header line followed by one line per value, in the form Name : 'value'.
      builder.AppendLine("{MassProperties: ");
      builder.AppendLine(string.Format("Area           : \'{0}\'", this.Area));
      builder.AppendLine(string.Format("Volume         : \'{0}\'", this.Volume));
      builder.AppendLine(string.Format("Mass           : \'{0}\'", this.Mass));
      builder.AppendLine(string.Format("CenterOfMassX  : \'{0}\'", this.CenterOfMassX));
      builder.AppendLine(string.Format("CenterOfMassY  : \'{0}\'", this.CenterOfMassY));
      builder.AppendLine(string.Format("CenterOfMassZ  : \'{0}\'", this.CenterOfMassZ));
      builder.AppendLine(string.Format("MomXX          : \'{0}\'", this.MomXX));
      builder.AppendLine(string.Format("MomXY          : \'{0}\'", this.MomXY));
      builder.AppendLine(string.Format("MomYY          : \'{0}\'", this.MomYY));
      builder.AppendLine(string.Format("MomYZ          : \'{0}\'", this.MomYZ));
      builder.AppendLine(string.Format("MomZX          : \'{0}\'", this.MomZX));
      // The doubled brace is the string.Format escape for a literal closing brace. The last line
      // therefore ends with '} and has no trailing newline.
      builder.Append(string.Format("MomZZ          : \'{0}\'}}", this.MomZZ));
      return builder.ToString();
    }
    
    public override bool Equals(object obj) {
      if ((obj == null)) {
        return false;
      }
      MassProperties massProperties = obj as MassProperties;
      if ((massProperties == null)) {
        return false;
      }
      // Equality rests solely on the hash codes, so Status takes no part in it.
      return (this.GetHashCode() == massProperties.GetHashCode());
    }
    
    public static bool operator ==(MassProperties obj1, MassProperties obj2) {
      // The same reference, including both being null, returns true at once.
      if ((System.Object.ReferenceEquals(obj1, obj2) == true)) {
        return true;
      }
      // The casts to object make these null tests bypass this overloaded operator, which would
      // otherwise call itself.
      if ((((object)obj1 == null) 
                  && ((object)obj2 == null))) {
        return true;
      }
      if ((((object)obj1 == null) 
                  && ((object)obj2 != null))) {
        return false;
      }
      if ((((object)obj1 != null) 
                  && ((object)obj2 == null))) {
        return false;
      }
      // Both operands are non-null here, so the comparison is delegated to Equals.
      return obj1.Equals(obj2);
    }
    
    public static bool operator !=(MassProperties obj1, MassProperties obj2) {
      // Defined as the negation of == so that the two operators cannot disagree.
      return !(obj1 == obj2);
    }
  }
}
