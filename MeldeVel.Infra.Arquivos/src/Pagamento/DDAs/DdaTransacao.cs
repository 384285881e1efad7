/*
 * Carries the fields of one DDA title as a plain data record, with no behaviour of its own, plus
 * fields for a file's name, date and hash.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs
{
    public class DdaTransacao  : IDocumento
    {
        public string EmpresaInscricao { get; set; }
        public string EmpresaNome { get; set; }
        public string EmpresaCodigoConverio { get; set; }
        /// <summary>
        /// Company and cedente accounts share the IdentificacaoDaContaCorrente type. Cedente and
        /// sacador avalista each keep an int inscription type beside a string inscription number.
        /// </summary>
        public IdentificacaoDaContaCorrente EmpresaConta { get; set; }
        public int CedenteTipoInscricao { get; set; }
        public string CedenteNumeroInscricao { get; set; }
        public string CedenteNome { get; set; }
        public IdentificacaoDaContaCorrente CedenteConta { get; set; }
        public string CodigoBarras { get; set; }
        public string NumeroDocumento { get; set; }
        /// <summary>
        /// Dates are nullable, so a missing date stays null rather than becoming DateTime.MinValue;
        /// the amounts are plain decimals and read as zero when unset.
        /// </summary>
        public DateTime? EmissaoTitulo { get; set; }
        public DateTime? DataVencimento { get; set; }
        public decimal ValorNominalTitulo { get; set; }
        public decimal QuantidadeMoeda { get; set; }
        public int CodigoMoeda { get; set; }
        public int CarteiraCobranca { get; set; }
        public string PracaCobranca { get; set; }
        public int EspecieTitulo { get; set; }
        /// <summary>
        /// The first, second and third discounts each have a nullable code, a nullable date and a
        /// decimal value, so null can tell an absent code apart from code zero.
        /// </summary>
        public int? Codigo1Desconto { get; set; }
        public DateTime? Data1Desconto { get; set; }
        public decimal Valor1Desconto { get; set; }
        public int CodigoProtesto { get; set; }
        public int NumeroDiaProtesto { get; set; }
        public DateTime? DataLimiteProtesto { get; set; }
        public int CodigoJurosMora { get; set; }
        public decimal JurosDeMora { get; set; }
        public int SacadorAvalistaTipoInscricao { get; set; }
        public string SacadorAvalistaNumeroInscricao { get; set; }
        public string SacadorAvalistaNome { get; set; }
        public int? Codigo2Desconto { get; set; }
        public DateTime? Data2Desconto { get; set; }
        public decimal Valor2Desconto { get; set; }
        public int? Codigo3Desconto { get; set; }
        public DateTime? Data3Desconto { get; set; }
        public decimal Valor3Desconto { get; set; }
        public int CodigoMulta { get; set; }
        public DateTime? DataMulta { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorAbatimento { get; set; }
        public string Instrucao1 { get; set; }
        public string Instrucao2 { get; set; }
        /// <summary>
        /// NomeDoArquivo, DataDoArquivo and HashDoArquivo sit on every transaction, so each record
        /// carries its file details without a parent object.
        /// </summary>
        public string NomeDoArquivo { get; set; }
        public DateTime DataDoArquivo { get; set; }
        public string HashDoArquivo { get; set; }
    }
}
