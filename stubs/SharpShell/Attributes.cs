// Stand-in for SharpShell's attributes: the association that tells Explorer which items a server serves.
using System;

namespace SharpShell.Attributes
{
    /// <summary>
    /// SharpShell's own enum has more members, such as Class and DirectoryBackground, so values
    /// cast to int need not agree.
    /// </summary>
    public enum AssociationType
    {
        None,
        ClassOfExtension,
        FileExtension,
        AllFiles,
        Directory,
        Drive
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
            AssociationType = associationType;
            Associations = associations;
        }

        public AssociationType AssociationType { get; private set; }

        public string[] Associations { get; private set; }
    }
}
