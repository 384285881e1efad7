/*
 * Maps one detail row of IV_IB_AdministracaoDeCreditoRemessaLinha through LinqToDB, holding a
 * boleto's amounts, dates, document and partner data. BoletoStatusEnum and OperacaoEnum are
 * NotColumn views over integer columns, so only BoletoStatus and OperacaoId are persisted.
 */
using System;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas
{
    [Table(Name = "IV_IB_AdministracaoDeCreditoRemessaLinha")]
    public class AdminCreditoRemessaLinha
    {
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column()]
        public int BoletoId { get; set; }

        [Column()]
        public int RemessaId { get; set; }

        [Column()]
        public int BoletoStatus { get; set; }
        /// <summary>
        /// The cast has no range check, so a stored integer outside the enum's defined members
        /// becomes an undefined enum value rather than an error.
        /// </summary>
        [NotColumn()]
        public StatusDeBoletoEnum BoletoStatusEnum { get => (StatusDeBoletoEnum)BoletoStatus; set => BoletoStatus = (int)value; }

        [Column()]
        public int AdminCreditoStatus { get; set; }

        [Column()]
        public decimal ValorBoleto { get; set; }

        [Column()]
        public decimal ValorParcela { get; set; }

        [Column()]
        public string NossoNumero { get; set; }

        [Column()]
        public DateTime DataDocumento { get; set; }

        [Column()]
        public DateTime BoletoVencimento { get; set; }

        [Column()]
        public int EmpresaId { get; set; }

        [Column()]
        public int TipoDeDocumentoId { get; set; }

        [Column()]
        public string DocumentoId { get; set; }

        [Column()]
        public int ParcelaId { get; set; }

        [Column()]
        public string ParceiroCodigo { get; set; }

        [Column()]
        public string ParceiroNome { get; set; }

        /// <summary>
        /// This is the only nullable date, so a row can exist with no payment recorded.
        /// </summary>
        [Column()]
        public DateTime? DataPagamento { get; set; }

        [Column()]
        public int CotasAReceberId { get; set; }

        [Column()]
        public string MeioDePagamento { get; set; }

        [Column()]
        public int OperacaoId { get; set; }

        [NotColumn()]
        public EnumTipoDeOperacao OperacaoEnum
        {
            get
            {
                // Only 2 reads as Estorno. Any other stored value, including 0 on a new row, reads
                // as Baixa. For example, OperacaoId 5 reads as Baixa, and assigning that back
                // stores 1.
                if (OperacaoId.Equals(2))
                    return EnumTipoDeOperacao.Estorno;
                return EnumTipoDeOperacao.Baixa;
            }
            set
            {
                switch (value)
                {
                    // The enum's default value must differ from Baixa, or the duplicate case label
                    // would not compile. An unset value is stored as 1, the same as Baixa.
                    case default(EnumTipoDeOperacao):
                    case EnumTipoDeOperacao.Baixa:
                        OperacaoId = 1;
                        break;
                    case EnumTipoDeOperacao.Estorno:
                        OperacaoId = 2;
                        break;
                    default:
                        // Any value other than the default, Baixa or Estorno throws, so OperacaoId
                        // is only ever set to 1 or 2 through this setter.
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
        }

        [Column()]
        public int MovimentoId { get; set; }

        [Column()]
        public bool NaoIdentificado { get; set; }

        [Column()]
        public string SerialDaNf { get; set; }

        [Column()]
        public string InscricaoSacado { get; set; }

        [Column()]
        public string ReservadoSerasa1 { get; set; }

        [Column()]
        public string ReservadoSerasa2 { get; set; }

        [Column()]
        public string ReservadoSerasa3 { get; set; }

        [Column()]
        public decimal SaldoDaParcela { get; set; }
    }
}
