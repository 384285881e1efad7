namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240
{
    /// <summary>
    /// The GPS code "17" matches the int Tributo that Tornevio240SegmentoN1Gps fixes.
    /// </summary>
    public class TornevioTipoDeTributo
    {
        public const string TipoTributoFgts = "01";
        public const string TipoTributoDarfNormal  = "16";
        public const string TipoTributoDarfSimples = "18"; 
        public const string TipoTributoGps = "17"; 

    }
}
