/*
 * Closing row of the comma-delimited file: the record count as text, the summed transaction
 * amount, and the TRAILER marker.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv.Registros
{
    [DelimitedRecord(",")]
    public class BancoJPMorganEuaPagCsvTrailer
    {
        public string NumeroTotalDeRegistros;
        public decimal ValorTotalDasTransacoes;
        public string TipoRegistro = TipoIdentificacaoLinhaJPMorganEua.LinhaTrailer;
    }
}
