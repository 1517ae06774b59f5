namespace Pelnelix.Lib.SoftwareUpdate
{
    public enum UpdateType
    {
        /// <summary>
        /// Numbering starts at 1, so default(UpdateType), which is 0, matches no member.
        /// </summary>
        ClassicSetup = 0x01,
        ZipFile = 0x02,
        SolidWorksAddInZip = 0x03,
        SolidWorksPDMAddInZip = 0x04,
        /// <summary>
        /// The full setup program alone (enUpdateType.ClassicSetup), which Archive Commander downloads and starts.
        /// </summary>
        FullOnly = ClassicSetup
    }
}
