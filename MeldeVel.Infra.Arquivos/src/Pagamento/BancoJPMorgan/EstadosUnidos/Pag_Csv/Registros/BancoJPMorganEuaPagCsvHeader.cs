/*
 * Header row of the comma-delimited payment file: file date and time as yyyyMMdd HHmmss, a
 * version, and the HEADER marker.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv.Registros
{
    [DelimitedRecord(",")]
    public class BancoJPMorganEuaPagCsvHeader
    {
        [FieldConverter(ConverterKind.Date, "yyyyMMdd HHmmss")]
        public DateTime DataArquivo;
        public string Versao;
        public string TipoRegistro = TipoIdentificacaoLinhaJPMorganEua.LinhaHeader;
    }
}
