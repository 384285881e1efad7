/*
 * Holds one payment as a flat record that linq2db maps column by column to IV_IB_Pagamento,
 * covering boleto, Pix, transfer, tax-form, supplier account, partner and currency data. Most
 * members are plain stored values with no validation or cross-checks between them. A few members
 * are computed views over stored numbers: TipoContaFornecedor reads the private _tipoConta, while
 * Status and StatusStr both derive from StatusId. Parcelas and Ocorrencia live only in memory and
 * never travel to or from the table.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Infra.Arquivos.Bancos;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    /// <summary>
    /// Payment row in IV_IB_Pagamento, mapped by linq2db. Properties marked NotColumn are not
    /// persisted.
    /// </summary>
    [Table("IV_IB_Pagamento")]
    public class Pagamento
    {
        /// <summary>
        /// Raw number behind TipoContaFornecedor. It stays 0 until a value is set, and the getter
        /// turns that 0 into account type 1, so code reading the property cannot tell an unset
        /// account type from type 1.
        /// </summary>
        private int _tipoConta;
        /// <summary>
        /// DataCriacao takes local server time on construction. Rows materialized from the database
        /// overwrite it with the stored value.
        /// </summary>
        public Pagamento()
        {
            // DataCriacao is declared nullable, yet every newly built instance has a value here;
            // it only becomes null if something assigns null afterwards.
            DataCriacao = DateTime.Now;
            // Parcelas is not stored, so it starts empty and must be filled separately after a
            // load.
            Parcelas = new List<PagamentoParcela>();
        }

        /// <summary>
        /// Identity key: the database assigns Codigo on insert.
        /// </summary>
        [LinqToDB.Mapping.Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public long Codigo { get; set; }

        /// <summary>
        /// BoletoSituacao is a column of its own, separate from StatusId; nothing in this class
        /// keeps the two in step, so each must be set explicitly.
        /// </summary>
        [Column]
        public long BoletoId { get; set; }

        [Column]
        public BoletoSituacao BoletoSituacao { get; set; }

        [Column]
        public int CodigoDoContrato { get; set; }

        [Column]
        public int QuantidadeAssinaturas { get; set; } = 0;

        /// <summary>
        /// CodigoBarras and LinhaDigitavel are stored as given; nothing here checks that they agree
        /// with each other or with ValorDoBoleto and Vencimento.
        /// </summary>
        [Column]
        public string CodigoBarras { get; set; }
        [Column]
        public string LinhaDigitavel { get; set; }

        /// <summary>
        /// A stored 0 is read back as account type 1, so the getter never returns 0. Setting a
        /// value and reading it back only round-trips for nonzero values.
        /// </summary>
        [Column]
        public TipoContaBancariaEnum TipoContaFornecedor { get => (TipoContaBancariaEnum)(_tipoConta == 0 ? 1 : _tipoConta); set => _tipoConta = (int)value; }

        [Column]
        public TipoChavePixEnum TipoChavePix { get; set; }

        [Column]
        public string ChavePix { get; set; }

        [Column]
        public string QrCodePix { get; set; }

        [Column]
        public string TxIdPix { get; set; }

        [Column]
        public string LinkUrlPix { get; set; }

        [Column]
        public string Observacao { get; set; }

        [Column]
        public string NossoNumeroBanco { get; set; }

        [Column]
        public string AutenticacaoPagamento { get; set; }

        [Column]
        public int TipoMeioPagamento { get; set; }

        [Column]
        public int TipoTransf { get; set; }

        [Column]
        public string CodigoBanco { get; set; }

        [Column]
        public int TipoBoleto { get; set; }

        [Column]
        public string NumeroDoDocumento { get; set; }

        /// <summary>
        /// Vencimento is not nullable, so an instance that never had it set carries
        /// DateTime.MinValue rather than null, unlike nullable dates such as DtReferenciaDarf or
        /// DataPagamento.
        /// </summary>
        [Column]
        public DateTime Vencimento { get; set; }

        [Column]
        public decimal ValorDoBoleto { get; set; }

        [Column]
        public decimal VlDescAntecip1 { get; set; }

        [Column]
        public decimal PrcDescAntecip1 { get; set; }

        [Column]
        public decimal VlDescAntecip2 { get; set; }

        [Column]
        public decimal PrcDescAntecip2 { get; set; }

        [Column]
        public int CodigoContaDoForn { get; set; }

        [Column]
        public string NumeroDaConta { get; set; }

        [Column]
        public string NumeroDaAgencia { get; set; }

        [Column]
        public string Finalidade { get; set; }

        [Column]
        public decimal VlDaTransferencia { get; set; }

        [Column]
        public int FormaPagtoBanco { get; set; }

        [Column]
        public int SegmentoDoBoleto { get; set; }

        [Column]
        public string CodigoDaReceita { get; set; }

        [Column]
        public string IdentificadorFgts { get; set; }

        [Column]
        public int TipoDePagamento { get; set; }

        /// <summary>
        /// Principal, fine and interest are kept in separate columns; this class never sums them,
        /// nor does it derive TotalPagamento or ValorDoBoleto from them.
        /// </summary>
        [Column]
        public decimal VlrPrincipDarf { get; set; }

        [Column]
        public decimal VlrMultaDarf { get; set; }

        [Column]
        public decimal VlrJuroDarf { get; set; }

        [Column]
        public DateTime? DtReferenciaDarf { get; set; }

        [Column]
        public int ItemDeFormulario { get; set; }

        [Column]
        public int BeneficPag { get; set; }

        [Column]
        public string CnpjContribuinte { get; set; }

        [Column]
        public int TipoIdentificacaoContribuite { get; set; }

        [Column]
        public int DividaAtivaEtiqueta { get; set; }

        [Column]
        public string NumeroParcelaNotificacao { get; set; }

        [Column]
        public bool BoletoMultaJuros { get; set; }

        [Column]
        public DateTime? DataDaTransf { get; set; }

        [Column]
        public decimal ValorOutraEntidade { get; set; }

        [Column]
        public string ProtocoloPagamentoOnline { get; set; }

        [Column]
        public string CentrosDeCusto { get; set; }

        [Column]
        public string IdentificacaoJudicial { get; set; }

        [Column]
        public int DonoTitular { get; set; }

        [Column]
        public string DonoTitularNome { get; set; }

        [Column]
        public bool PermitirRiscoSacado { get; set; }

        /// <summary>
        /// Separate from DataCriacao: the constructor fills only DataCriacao, so this stays null
        /// until something assigns it.
        /// </summary>
        [Column]
        public DateTime? DataCriacaoPagamento { get; set; }

        [Column]
        public string NumeroDaNota { get; set; }

        [Column]
        public string SerieStr { get; set; }

        [Column]
        public DateTime? DataReferenciaNota { get; set; }

        [Column]
        public int FilialId { get; set; }

        [Column]
        public string ParceiroCodigo { get; set; }

        [Column]
        public string ParceiroNome { get; set; }

        [Column]
        public string FormaDePagamento { get; set; }

        [Column]
        public string FormaDePagamentoNome { get; set; }

        [Column]
        public string PaisDoBanco { get; set; }

        [Column]
        public string Banco { get; set; }

        [Column]
        public string Agencia { get; set; }

        [Column]
        public string ContaCorrente { get; set; }

        [Column]
        public bool RestrigirProjeto { get; set; }

        [Column]
        public bool AtribuirProjetoDocumentoPagamento { get; set; }

        [Column]
        public string Projeto { get; set; }

        /// <summary>
        /// Stored as given; it is not computed from Parcelas or any other amount here, so changing
        /// parcel values does not update it.
        /// </summary>
        [Column]
        public decimal TotalPagamento { get; set; }

        [Column]
        public DateTime? DataCriacao { get; set; }

        [Column]
        public int ContaPagarId { get; set; }

        /// <summary>
        /// Single source for Status and StatusStr: assigning either StatusId or Status changes what
        /// both views return, and only StatusId is persisted.
        /// </summary>
        [Column]
        public int StatusId { get; set; }

        /// <summary>
        /// Typed view over StatusId. It casts without checking, so an unknown stored number gives
        /// an undefined enum value.
        /// </summary>
        [NotColumn]
        public Boletos.BoletoStatus Status
        {
            get => (Boletos.BoletoStatus)StatusId;
            // Stores the enum's underlying number; after Status = BoletoStatus.Pago, StatusId
            // holds that member's number and StatusStr returns "P".
            set => StatusId = (int)value;
        }

        /// <summary>
        /// One-letter status code. Any status other than Pago or Cancelado, including undefined
        /// values, maps to "G".
        /// </summary>
        public string StatusStr
        {
            get
            {
                // The Gerado arm and the discard arm both yield "G", so the letter alone cannot
                // tell a generated boleto from a StatusId that matches no member.
                return Status switch
                {
                    BoletoStatus.Gerado => "G",
                    BoletoStatus.Pago => "P",
                    BoletoStatus.Cancelado => "C",
                    _ => "G",
                };
            }
        }

        [NotColumn]
        public List<PagamentoParcela> Parcelas { get; set; }

        [Column]
        public string Usuario { get; set; }

        [Column]
        public string Moeda { get; set; }

        /// <summary>
        /// Kept beside TotalPagamento, with Moeda naming the currency; no conversion between the
        /// two totals happens in this class.
        /// </summary>
        [Column]
        public decimal TotalMoedaEstrangeira { get; set; }

        [Column]
        public DateTime? DataPagamento { get; set; }


        /// <summary>
        /// Not nullable, so a new instance reads 0 here until assigned.
        /// </summary>
        [Column]
        public int LancamentoAgrupadoId { get; set; }


        [Column]

        public int GrupoParceiro { get; set; }


        [Column]

        public int TipoInscricaoTerceiro { get; set; }


        [Column]

        public string InscricaoTerceiro { get; set; }


        [Column]

        public string NomeDoTerceiro { get; set; }


        [Column]

        public string IdentificadorTedJudicial { get; set; }


        /// <summary>
        /// Marked NotColumn, so it is neither written on insert or update nor filled when a row is
        /// read; it only carries a value assigned in memory.
        /// </summary>
        [NotColumn]

        public string Ocorrencia { get; set; }


        [Column]

        public string Operacao { get; set; }


        [Column]

        public string NumeroDaFatura { get; set; }

        /// <summary>
        /// How the settlement was posted (a TipoLancamentoPagamentoEnum description).
        /// </summary>
        [Column]
        public string TipoLancamentoBaixa { get; set; }

    }
}
