/*
 * Reads the semicolon-separated column-title line with every column as plain text, so no
 * conversions run on it, and the reader then discards it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletoAvulsos
{
    [DelimitedRecord(";")]
    public class CabecalhoArquivoBoletoAvulsoImportacao
    {
        public string ContratoId;
        public string Data;
        public string DataVencimento;
        public string EmpresaId;
        public string ValorDaParcela;
        public string CodigoParceiro;
        public string ParcelaId;
        public string Observacoes;
    }
}
