/*
 * Defines the comma-delimited header line, marked "H" in the first column, with send date, time,
 * invoice count and total.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.Pag_Csv.Registros
{
    [DelimitedRecord(",")]
    public class BancoJPMorganPagCsvHeader
    {
        public string Header = "H";
        public string DataDeEnvio;
        public string HorarioDeEnvio;
        public int TotalDeFaturas;
        public string ValorTotalDasFaturas;
    }
}
