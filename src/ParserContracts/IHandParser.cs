namespace ParserContracts
{
    internal interface IHandParser
    {
    }
}
