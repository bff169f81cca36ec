namespace rV2ojX4rDSljRfxEPrE
{
    internal interface IHandParser
    {
    }
}
