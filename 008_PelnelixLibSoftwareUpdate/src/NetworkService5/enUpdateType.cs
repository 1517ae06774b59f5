namespace Pelnelix.Lib.SoftwareUpdate.NetworkService5
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="enUpdateType", Namespace="http://schemas.datacontract.org/2004/07/Network.Extern.Models")]
    public enum enUpdateType : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClassicSetup = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZipFile = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SolidWorksAddInZip = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SolidWorksPDMAddInZip = 4,
    }
}
