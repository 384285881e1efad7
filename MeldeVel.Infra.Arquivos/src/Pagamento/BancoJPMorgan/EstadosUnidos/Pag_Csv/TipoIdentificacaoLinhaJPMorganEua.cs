/*
 * Row-type markers used as the TipoRegistro defaults of the header, detail and trailer records.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv
{
    public class TipoIdentificacaoLinhaJPMorganEua
    {
        public const string LinhaHeader = "HEADER";
        public const string LinhaTrailer = "TRAILER";
        public const string LinhaDetalhe = "P";
    }
}
