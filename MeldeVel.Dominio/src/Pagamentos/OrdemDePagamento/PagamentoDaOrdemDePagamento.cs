/*
 * Maps one payment line of table IV_IB_PagamentosDaOrdemDePagamento for LinqToDB, covering
 * boletos, taxes, transfers and PIX. Several properties are renamed in C# but keep older column
 * names through their Column attributes, so queries must use the property names. Enum properties
 * are unchecked casts over numeric columns, and NotColumn texts are never persisted. Two mapped
 * values are computed rather than stored as given. TipoDePagamentoBanco is derived from
 * SegmentoDoBoleto while unset, and FavorecidoTipoConta reads as 1 while unset. Because the
 * mapping reads these through their getters, the derived value is the one written on save.
 */
using System;
using LinqToDB.Mapping;
using MeldeVel.Infra.Tipos;

using MeldeVel.Infra.Conciliacao;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
    [Table("IV_IB_PagamentosDaOrdemDePagamento")]
    public class PagamentoDaOrdemDePagamento
    {
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column()]
        public int CodigoDaOrdemDePagamento { get; set; }

        [Column()]
        public int ChaveBoleto { get; set; }

        [Column()]
        public int NumeroBoleto { get; set; }

        /// <summary>
        /// The C# name and the column name differ from here through the Sacado bank fields; filters
        /// and projections refer to the property, and the attribute picks the column.
        /// </summary>
        [Column("CodigoDoFornecedor")]
        public string CodigoDoParceiro { get; set; }

        [Column("NomeDoFornecedor")]
        public string NomeDoParceiro { get; set; }

        [Column("Vencimento")]
        public DateTime DataDeVencimento { get; set; }

        [Column()]
        public DateTime DataDePagamento { get; set; }

        [Column()]
        public int NumeroPagamento { get; set; }

        [Column("TotalBoleto")]
        public decimal TotalDoPagamento { get; set; }

        [Column("TotalBoletoMoedaEstrangeira")]
        public decimal TotalPagamentoMoedaEstrangeira { get; set; }

        [Column()]
        public string ValorPorExtenso { get; set; }

        [Column()]
        public string UsuarioAssinado { get; set; }

        [Column()]
        public string Endereco { get; set; }

        [Column()]
        public string Origem { get; set; }

        [Column("CodigoDoBanco")]
        public string SacadoBancoCodigo { get; set; }
        
        [Column("NomeDoBanco")]
        public string SacadoBancoNome { get; set; }
        
        [Column("ContaBancaria")]
        public string SacadoBancoConta { get; set; }
        
        [Column("Agencia")]
        public string SacadoBancoAgencia { get; set; }
        
        [Column("PaisDoBanco")]
        public string SacadoBancoPais { get; set; }

        [Column()]
        public string Observacoes { get; set; }

        [Column()]
        public string CodigoFormaDePagamento { get; set; }

        [Column()]
        public string NomeFormaDePagamento { get; set; }

        [Column()]
        public int TipoMeioPagamento { get; set; }

        /// <summary>
        /// The cast is unchecked, so any int stored in TipoMeioPagamento comes back as that number
        /// typed as the enum, whether or not a member has it.
        /// </summary>
        [NotColumn()]
        public Administracoes.TiposDeMeioPagamento TipoMeioPagamentoEnum
        {
            get { return (Administracoes.TiposDeMeioPagamento)TipoMeioPagamento; }
            set { TipoMeioPagamento = (int)value; }
        }

        [NotColumn()]
        public string TipoMeioPagamentoDescricao { get; set; }

        [Column("TipoTransf")]
        public short TipoTransferencia { get; set; }

        /// <summary>
        /// The column is a short, so the setter narrows the enum value with an unchecked cast;
        /// values outside the short range would wrap.
        /// </summary>
        [NotColumn()]
        public TiposDeTransferenciaEnum TipoDeTransferenciaEnum
        {
            get { return (TiposDeTransferenciaEnum)TipoTransferencia; }
            set { TipoTransferencia = (short)value; }
        }

        [NotColumn()]
        public string TipoTransferenciaDescricao { get; set; }

        [Column()]
        public string CodigoDeBarras { get; set; }

        [Column()]
        public string LinhaDigitavel { get; set; }

        [Column()]
        public int NumeroDoContrato { get; set; }

        [NotColumn()]
        public string ContratoDescricao { get; set; }

        [Column()]
        public string Finalidade { get; set; }

        [Column()]
        public int FavorecidoBanco { get; set; }

        [Column()]
        public string FavorecidoAgencia { get; set; }

        [Column()]
        public string FavorecidoConta { get; set; }

        /// <summary>
        /// Builds a display label only when FavorecidoConta has text. For example, bank 341, bank
        /// name "Itau", branch "0001" and account "12345-6" give "341 - Itau - 0001 - 12345-6". A
        /// null bank name or branch leaves an empty slot between the dashes, and an empty account
        /// gives "".
        /// </summary>
        [NotColumn()]
        public string FavorecidoContaNome
        {
            get
            {
                if (!string.IsNullOrEmpty(FavorecidoConta))
                    return string.Format("{0} - {1} - {2} - {3}", FavorecidoBanco, FavorecidoNomeBanco, FavorecidoAgencia, FavorecidoConta);
                return "";
            }
        }

        [NotColumn()]
        public int QuantiadeDeParcelas { get; set; }

        [NotColumn()]
        public int CodigoDoContaAPagar { get; set; }

        [Column()]
        public short TipoDeBoleto { get; set; }

        [Column()]
        public int SegmentoDoBoleto { get; set; }

        [NotColumn()]
        public string SegmentoDoBoletoDescricao { get; set; }

        [Column()]
        public int FormaDePagamentoBanco { get; set; }

        [NotColumn()]
        public TiposDeFormaDePagamentoBancoEnum FormaDePagamentoBancoEnum
        {
            get { return (TiposDeFormaDePagamentoBancoEnum)FormaDePagamentoBanco; }
            set { FormaDePagamentoBanco = (int)value; }
        }

        [NotColumn()]
        public string FormaDePagamentoBancoDescricao { get; set; }

        /// <summary>
        /// Another view over TipoDeBoleto, casting through short the same way TipoTransferencia
        /// does.
        /// </summary>
        public TiposDeMeioDePagamentoBoleto TiposDeBoleto
        {
            get { return (TiposDeMeioDePagamentoBoleto)TipoDeBoleto; }
            set { TipoDeBoleto = (short)value; }
        }

        [Column()]
        public string CodigoDaReceita { get; set; }

        [Column()]
        public string IdentificadorFgts { get; set; }

        [Column()]
        public int FavorecidoTipoInscricao { get; set; }

        
        [Column()]
        public string FavorecidoInscricao { get; set; }

        [Column()]
        public string FavorecidoEnderecoTipoLogradouro { get; set; }

        [Column()]
        public string FavorecidoEnderecoLogradouro { get; set; }

        [Column()]
        public string FavorecidoEnderecoComplemento { get; set; }

        [Column()]
        public string FavorecidoEnderecoNumero { get; set; }

        [Column()]
        public string FavorecidoEnderecoBairro { get; set; }

        [Column()]
        public string FavorecidoEnderecoCep { get; set; }

        [Column()]
        public string FavorecidoEnderecoMunicipio { get; set; }

        [Column()]
        public string FavorecidoEnderecoUf { get; set; }

        [Column()]
        public int TipoIdentificacaoContribuite { get; set; }

        [Column()]
        public int DividaAtivaEtiqueta { get; set; }

        [Column()]
        public string NumeroParcelaNotificacao { get; set; }

        /// <summary>
        /// Backing store for TipoDePagamentoBanco; a value of 0 means no explicit type has been
        /// set.
        /// </summary>
        [NotColumn()]
        private int _tipoDePagamentoBanco;

        /// <summary>
        /// Any positive stored value wins. Otherwise segment 5 maps to Tributo and every other
        /// segment maps to Boleto. For example, a stored 0 with SegmentoDoBoleto 5 reads as
        /// Tributo, and changing the segment to 3 then reads as Boleto with no write to this
        /// property.
        /// </summary>
        [Column()]
        public int TipoDePagamentoBanco
        {
            get
            {
                if (_tipoDePagamentoBanco > 0)
                    return _tipoDePagamentoBanco;
                else if (SegmentoDoBoleto == 5)
                    return (int)TipoDePagamentoBancoEnum.Tributo;
                else
                    return (int)TipoDePagamentoBancoEnum.Boleto;
            }
            // Zero or negative input is stored as given, so the getter falls back to the segment
            // rule; setting 0 clears an explicit type.
            set { _tipoDePagamentoBanco = value; }
        }

        /// <summary>
        /// Reads through TipoDePagamentoBanco, so the segment fallback also applies here; setting
        /// the enum stores its number as the explicit type.
        /// </summary>
        [NotColumn()]
        public TipoDePagamentoBancoEnum TipoDePagamentoBancoEnum
        {
            get { return (TipoDePagamentoBancoEnum)TipoDePagamentoBanco; }
            set { TipoDePagamentoBanco = (int)value; }
        }

        [Column()]
        public int ContratoDestino { get; set; }

        [Column()]
        public string NrTransferencia { get; set; }

        [Column()]
        public int TecId { get; set; }

        [Column()]
        public string FavorecidoNome { get; set; }

        [Column()]
        public decimal ValorPrincipal { get; set; }

        [Column()]
        public decimal ValorMulta { get; set; }

        [Column()]
        public decimal ValorJuros { get; set; }

        [Column()]
        public DateTime? DataReferencia { get; set; }

        [Column()]
        public string NumeroDoDocumento { get; set; }

        [Column()]
        public int TipoInscricaoTerceiro { get; set; }

        [NotColumn()]
        public string TipoInscricaoTerceiroDescricao { get; set; }

        [Column()]
        public string InscricaoTerceiro { get; set; }

        [Column()]
        public string NomeDoTerceiro { get; set; }

        [Column()]
        public string CnpjContribuinte { get; set; }

        /// <summary>
        /// Backing store for FavorecidoTipoConta; 0 means unset.
        /// </summary>
        [NotColumn()]
        private int _tipoConta;

        /// <summary>
        /// An unset account type (0) reads as the enum value 1, so saving a line that never set it
        /// writes 1. Any other stored number, negatives included, is returned cast as is.
        /// </summary>
        [Column()]
        public TipoContaBancariaEnum FavorecidoTipoConta
        {
            get { return (TipoContaBancariaEnum)(_tipoConta == 0 ? 1 : _tipoConta); }
            set { _tipoConta = (int)value; }
        }

        /// <summary>
        /// The enum is mapped directly as the column type, unlike the int-backed wrappers above, so
        /// LinqToDB handles its conversion.
        /// </summary>
        [Column()]
        public TipoChavePixEnum TipoChavePix { get; set; }

        [NotColumn()]
        public string TipoChavePixDescricao { get; set; }

        [Column()]
        public string ChavePix { get; set; }

        [Column()]
        public string LinkUrlPix { get; set; }

        [Column()]
        public string TxIdPix { get; set; }

        [Column()]
        public decimal ValorOutraEntidade { get; set; }

        [Column()]
        public int FilialDestinoCodigo { get; set; }

        /// <summary>
        /// Not persisted, so FavorecidoContaNome shows an empty bank-name slot unless this is
        /// filled after loading.
        /// </summary>
        [NotColumn()]
        public string FavorecidoNomeBanco { get; set; }

        [Column()]
        public string IdentificacaoJudicial { get; set; }

        [Column()]
        public string NossoNumeroBanco { get; set; }

        /// <summary>
        /// Mirrors the order-level flag of the same name; the two columns are separate, and nothing
        /// here copies one to the other.
        /// </summary>
        [Column()]
        public bool PermitirRiscoSacado { get; set; }

        [Column()]
        public string NumeroDaNota { get; set; }

        [Column()]
        public string SerieStr { get; set; }

        [Column()]
        public string Usuario { get; set; }

        [Column()]
            public string Moeda { get; set; }

        /// <summary>
        /// Separate from TotalPagamentoMoedaEstrangeira, which is stored in the
        /// TotalBoletoMoedaEstrangeira column; the two are not kept in sync by this class.
        /// </summary>
        [Column()]
        public decimal TotalMoedaEstrangeira { get; set; }

        [Column()]
        public string IdentificadorTedJudicial { get; set; }

        [Column()]
        public string Operacao { get; set; }

        [Column()]
        public string NumeroDaFatura { get; set; }


    }
}
