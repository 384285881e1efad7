/*
 * Flat data record of one payment awaiting approval, holding origin account, payee bank and Pix
 * data, barcode fields, amounts, dates and status, with no logic of its own. Status and Situacao
 * are free strings while SituacaoEnum holds a BoletoSituacao value, and nothing here keeps them in
 * step.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using System;

namespace MeldeVel.Dominio.Pagamentos.AprovacoesPagamento
{
    public class DocumentoAprovacaoPagamento
    {
        public int CodigoChave { get; set; }
        public string Numero { get; set; }
        public string OrigemPag { get; set; }
        public string ContratoOrigem { get; set; }
        public string ContratoDestino { get; set; }
        public string BancoOrigem { get; set; }
        public string AgenciaOrigem { get; set; }
        public string ContaOrigem { get; set; }
        public string Status { get; set; }
        public string Situacao { get; set; }
        public int Assinaturas { get; set; }
        /// <summary>
        /// DataGeracao, DataLancamento and DataVencimento are non-nullable, so when unset they read
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataGeracao { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public string MeioDePagamento { get; set; }
        /// <summary>
        /// Amounts use decimal, so cents are held exactly without binary floating-point rounding.
        /// </summary>
        public decimal TotalPagamento { get; set; }
        public string BancoCodigo { get; set; }
        public string NumeroAgencia { get; set; }
        public string NumeroDaConta { get; set; }
        public string NumeroDaContaNome { get; set; }
        public string TipoChavePix { get; set; }
        public string ChavePix { get; set; }
        public string TxIdPix { get; set; }
        public string QrCodePix { get; set; }
        public string ParceiroCodigo { get; set; }
        public string ParceiroNome { get; set; }
        public string NomeTerceiro { get; set; }
        public string InscricaoTerceiro { get; set; }
        public string ValorExtenso { get; set; }
        public string CodigoBarras { get; set; }
        public string LinhaDigitavel { get; set; }
        public string TipoTransferencia { get; set; }
        public string FormaPagamentoBanco { get; set; }
        public string CodigoReceita { get; set; }
        public string IdentificadorFgts { get; set; }
        /// <summary>
        /// Nothing here ties principal, fine and interest to TotalPagamento; any sum or check must
        /// be done by the code that fills them.
        /// </summary>
        public decimal ValorPrincipal { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorJuros { get; set; }
        public string Filial { get; set; }
        public string SegmentoBoleto { get; set; }
        public int CodigoBeneficiario { get; set; }
        public int ContasPagar { get; set; }

        public BoletoSituacao SituacaoEnum { get; set; }
        /// <summary>
        /// The only nullable date in the record, so it alone can be left unset as null.
        /// </summary>
        public DateTime? DataPagamento { get; set; }
        public string Observacao { get; set; }
        public string CentrosDeCusto { get; set; }
        public string DonoTitularNome { get; set; }

        public string Usuario { get; set; }
    }
}
