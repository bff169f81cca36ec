/// <summary>
/// Kind of a licence serial, read from its fourth character by LicenseWrapper.ParseLicenseKind.
/// </summary>
internal enum LicenseState
{
    Unknown,
    Uninitialized,
    Trial,
    SLPv2,
    SLPv3,
}
