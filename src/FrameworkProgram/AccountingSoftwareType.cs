namespace Converter.FrameworkProgram
{
    /// <summary>
    /// The accounting program the transfer files are written for. The number is what the
    /// KonyveloProgramTipusa settings column stores.
    /// </summary>
    public enum AccountingSoftwareType
    {
        UJEGYKE = 0,
        WUJEGYKE = 1,
        UJEGYSZ = 2
    }
}
