namespace PrisaRen.Pilgrimage.CommonDefine
{
    /// <summary>
    /// The camps a player chooses from; Camp_None lets the game choose. The numbers are CampType's,
    /// so a player outside every camp (CampType.BORN) is above Camp_Elf.
    /// </summary>
    public enum Camp
    {
        Camp_None = -1,
        Camp_Human = CampType.A,
        Camp_Orc = CampType.B,
        Camp_Elf = CampType.C,
    }
}
