/*
 * Holds one semicolon-delimited advance-payment batch line as fifteen string fields, which
 * FileHelpers assigns in declaration order. Nothing is converted here: dates, amounts and bank
 * data stay as raw text, so field order and count must line up with the file's columns.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.SiTef.V43
{
    
    [DelimitedRecord(";")]
    public class SoftwareExpressSiTefLoteAntecipacaoV43
    {
        public string TipoDeRegistro;
        public string CodigoEstabelecimento;
        public string CodLojaSiTef;
        public string NumeroDoResumo;
        public string DataCreditoAntecipado;
        public string ValorPago;
        public string CodigoIdentRede;
        public string Parcela;
        public string DataCreditoOriginal;
        public string ValorBruto;
        public string Banco;
        public string Agencia;
        public string ContaCorrente;
        public string NumeroResumoUnico;
        public string SequencialRegistroArquivo;
    }
}
