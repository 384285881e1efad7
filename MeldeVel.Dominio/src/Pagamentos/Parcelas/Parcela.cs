/*
 * Models one installment of a payable document as a flat, mutable record that is mostly plain
 * auto-properties filled by callers. A few properties derive their value from stored fields: the
 * document type and its short label come from CodigoDoTipoDeDocumento, Status comes from
 * CodigoDoStatusDaParcela, DiasAtraso comes from DataVencimento and the current date, and
 * ContaBancariaParceiro comes from the default bank fields. These getters recompute on every read,
 * and the empty setters on DiasAtraso and ContaBancariaParceiro discard anything assigned.
 */
using System;

namespace MeldeVel.Dominio.Pagamentos.Parcelas
{
    public class Parcela
    {


        public int NumeroInterno { get; set; } //Guarda o numero interno do documento de pagamento
        public int NumeroManual { get; set; }
        public int NumeroNota { get; set; }

        public string ChaveDeAcesso { get; set; }
        public int CodigoDoTipoDeDocumento { get; set; }
        /// <summary>
        /// Translates the stored numeric code through a fixed table: -2, 18, 19, 30 and 204 each
        /// map to one document type. Every other code, including 0 on a new instance, reads as
        /// Nenhum. The setter stores the enum's numeric value and the getter reads it back through
        /// the same table, so a value whose number is not one of those codes comes back as Nenhum.
        /// </summary>
        public TiposDeDocumentosDaParcelaEnum TipoDeDocumento
        {
            get
            {
                switch (CodigoDoTipoDeDocumento)
                {
                    case -2:
                        {
                            return TiposDeDocumentosDaParcelaEnum.SaldoInicial;
                        }
                    case 18:
                        {
                            return TiposDeDocumentosDaParcelaEnum.NotaFiscalDeEntrada;
                        }
                    case 19:
                        {
                            return TiposDeDocumentosDaParcelaEnum.NotaFiscalDeEntradaDev;
                        }
                    case 30:
                        {
                            return TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento;
                        }
                    case 204:
                        {
                            return TiposDeDocumentosDaParcelaEnum.AdiantamentoDeFornecedor;
                        }
                    default:
                        {
                            return TiposDeDocumentosDaParcelaEnum.Nenhum;
                        }
                }
            }
            set => CodigoDoTipoDeDocumento = (int)value;
        }

        /// <summary>
        /// Explicit label override, which stays null until DescricaoTipoDeDocumento is assigned.
        /// </summary>
        private string TipoDocumentoDescricao { get; set; }
        /// <summary>
        /// An assigned label wins if it has any non-whitespace character, and it is returned
        /// untrimmed. Otherwise a two-letter abbreviation is derived from TipoDeDocumento. For
        /// example, code 19 with no override yields "DE", while an unmapped code yields an empty
        /// string.
        /// </summary>
        public string DescricaoTipoDeDocumento
        {
            get
            {
                if (!string.IsNullOrEmpty(TipoDocumentoDescricao?.Trim())) return TipoDocumentoDescricao;
                switch (TipoDeDocumento)
                {
                    case TiposDeDocumentosDaParcelaEnum.SaldoInicial: return "SI";
                    case TiposDeDocumentosDaParcelaEnum.NotaFiscalDeEntrada: return "NE";
                    case TiposDeDocumentosDaParcelaEnum.NotaFiscalDeEntradaDev: return "DE";
                    case TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento: return "LC";
                    case TiposDeDocumentosDaParcelaEnum.AdiantamentoDeFornecedor: return "AT";
                    default: return string.Empty;
                }
            }
            set => TipoDocumentoDescricao = value;
        }

        public string CodigoFornecedor { get; set; }
        public string NomeFornecedor { get; set; }


        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataPagamento { get; set; }
        public DateTime DataDocumento { get; set; }
        public string FormaDePagamento { get; set; }

        public short CondicaoDePagamento { get; set; }
        public decimal TotalNota { get; set; } = 0;
        public short NumeroDaParcela { get; set; }
        public decimal PercentualDaParcela { get; set; }

        private int DiasAtrasoAuxiliar
        {
            // TimeSpan.Days truncates toward zero, so only whole days count: a due date of
            // yesterday at 15:00 gives a 9-hour span and therefore 0 days. The result is negative
            // when the due date is after today.
            get => (DateTime.Today - DataVencimento).Days;
        }
        public int DiasAtraso
        {
            // Clamps to zero so an installment that is not yet due reports no delay. A due date
            // ten days ago gives 10, while a due date of tomorrow gives -1 and then 0. Assigned
            // values are ignored.
            get => DiasAtrasoAuxiliar <= 0 ? 0 : DiasAtrasoAuxiliar;
            set { }
        }
        public decimal ValorParcela { get; set; }
        public decimal ValorPago { get; set; }
        public decimal SaldoParcela { get; set; }

        public decimal TotalAPagar { get; set; }
        public decimal ValorDoDesconto { get; set; }
        public decimal PorcentagemDesconto { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal PorcentagemMulta { get; set; }
        public decimal ValorDoJurosMora { get; set; }
        public decimal ValorTotalJurosMora { get; set; }
        public decimal PorcentagemJurosMora { get; set; }

        public decimal ValorDoImpostoRetido { get; set; }
        public decimal TotalDoPagamento { get; set; }
        public int CodigoDaFilial { get; set; }
        /// <summary>
        /// Read-only alias of CodigoDaFilial; write the branch through CodigoDaFilial.
        /// </summary>
        public int Filial { get => CodigoDaFilial; }
        public string FilialDescricao { get; set; }
        public int CodigoDoPagamento { get; set; }

        public int MeioDePagamento { get; set; }
        public string Dimensao1 { get; set; }
        public string Dimensao2 { get; set; }
        public string Dimensao3 { get; set; }
        public string Dimensao4 { get; set; }
        public string Dimensao5 { get; set; }
        public string CodigoDoStatusDaParcela { get; set; }


        public decimal ImpostoRetidoTempParaCalculo { get; set; }
        public string Observacao { get; set; }

        public StatusDaParcela Status
        {
            get
            {
                // Any string other than exactly "Aberto" or "Fechado" reads as Aberto, including
                // null, different casing or extra spaces.
                switch (CodigoDoStatusDaParcela)
                {
                    case "Aberto": return StatusDaParcela.Aberto;
                    case "Fechado": return StatusDaParcela.Fechado;

                    default: return StatusDaParcela.Aberto;
                }
            }
            set
            {
                switch (value)
                {
                    case StatusDaParcela.Aberto: CodigoDoStatusDaParcela = "Aberto"; break;
                    case StatusDaParcela.Fechado: CodigoDoStatusDaParcela = "Fechado"; break;
                    // Only the two known members can be stored. Any other value, such as an
                    // out-of-range integer cast to StatusDaParcela, throws and leaves the stored
                    // code unchanged.
                    default: throw new ArgumentOutOfRangeException(nameof(value), value, null);

                }
            }
        }

        public string Projeto { get; set; }
        public string Ref1Lancamento { get; set; }

        public decimal TaxaMoeda { get; set; }
        public string Moeda { get; set; }
        public decimal TaxaMoedaCorrente { get; set; }


        public decimal VariacaoCambial { get; set; }
        public decimal TotalMoedaEstrangeira { get; set; }
        public decimal TotalAPagarMoedaEstrangeira { get; set; }
        public decimal ValorParcelaMoedaEstrangeira { get; set; }
        public decimal SaldoParcelaMoedaEstrangeira { get; set; }
        public decimal ValorDescontoMoedaEstrangeira { get; set; }
        public decimal PercentualDescontoMoedaEstrangeira { get; set; }

        public string CodigoDaReceita { get; set; }
        public string CodigoDeBarras { get; set; }
        public int TipoImposto { get; set; }
        public int BeneficiarioDePagamento { get; set; }
        public string LinhaDigitavel { get; set; }
        public string NumRefFornecedor { get; set; }
        public int IdUsuarioDeOrigem { get; set; }
        public string QrCodePix { get; set; }

        public string DescontoDescricao { get; set; }
        public string DescontoCodigo { get; set; }
        public string CodigoBloqueioPagamento { get; set; }
        public string NumeroDaFatura { get; set; }

        public int GrupoParceiro { get; set; }
        public int TipoDeJurosId { get; set; }
        /// <summary>
        /// Plain casts in both directions with no range check, so any stored integer surfaces as an
        /// enum value even if no member has that number.
        /// </summary>
        public ParcelaTipoDeJurosEnum ParcelaTipoDeJurosEnum { get => (ParcelaTipoDeJurosEnum)TipoDeJurosId; set => TipoDeJurosId = (int)value; }
        public string TipoDeJurosDescricao { get; set; }
        public int ItemDeFormulario { get; set; }

        public string CodigoBancoPadrao { get; set; }
        public string NumeroContaPadrao { get; set; }
        public string AgenciaPadrao { get; set; }
        public string NomeDoBancoPadrao { get; set; }
        public string ChavePix { get; set; }
        public string TipoDeConta { get; set; }

        private string TipoDeContaDescricao
        {
            // Brackets the account type for the bank description, or contributes nothing when
            // TipoDeConta is null or empty.
            get => !string.IsNullOrEmpty(TipoDeConta) ? "[" + TipoDeConta + "]" : string.Empty;
        }

        public string ContaBancariaParceiro {
            // Empty unless NumeroContaPadrao has a non-whitespace character. Otherwise it joins
            // the bank name, the agency and account with their check digits, and the bracketed
            // type, adding the PIX key only when ChavePix is non-empty. For example, bank "B",
            // agency "1234"-"5", account "678"-"9", type "CC" and no key give "B / Agência
            // [1234-5] / Conta:678-9 [CC]". Null pieces concatenate as empty text, and an empty
            // type leaves a trailing space.
            get => !string.IsNullOrEmpty(NumeroContaPadrao?.Trim()) ? (!string.IsNullOrEmpty(ChavePix) ? NomeDoBancoPadrao + " / Agência [" + AgenciaPadrao + "-" + DigitoAgenciaPadrao + "] / Conta:" + NumeroContaPadrao + "-" + DigitoContaPadrao + " " + TipoDeContaDescricao + " / Chave PIX: " + ChavePix : NomeDoBancoPadrao + " / Agência [" + AgenciaPadrao + "-" + DigitoAgenciaPadrao + "] / Conta:" + NumeroContaPadrao + "-" + DigitoContaPadrao + " " + TipoDeContaDescricao) : string.Empty;
            // Assignments are discarded; the text is always rebuilt from the bank fields.
            set { }
        }
        public string BancoPagamento { get; set; }
        public string AgenciaPagamento { get; set; }
        public string ContaPagamento { get; set; }
        public string NomeBeneficiarioDePagamento { get; set; }
        public int DonoTitular { get; set; }
        public string DonoTitularNome { get; set; }
        public string IdentificadorFgts { get; set; }
        public int TipoTransfRealizar { get; set; }
        public string DigitoAgenciaPadrao { get; set; }
        public string DigitoContaPadrao { get; set; }
        public string SerieStr { get; set; }

        public int ContaPagarId { get; set; }
    }
}
