/*
 * Maps a payment-method row of the OPYM table and exposes its code columns as enums. The enum
 * properties hold no state of their own: each one reads and writes the string column beside it.
 * Type and BankTransf convert through switches here, while the yes/no columns convert through
 * SimNaoClasse.
 */
using MeldeVel.Dominio.Comum;
using System;
using Linq = LinqToDB.Mapping;

namespace MeldeVel.Dominio.FormasDePagamento
{
    [Linq.Table("OPYM")]
    public class FormaDePagamento
    {
        [Linq.Column("PayMethCod", IsPrimaryKey = true)]
        public string Codigo { get; set; }

        [Linq.Column("Descript")]
        public string Descricao { get; set; }

        [Linq.NotColumn]
        public TiposDaFormaDePagamento TipoDePagamento {
            get {
                // Only "I" and "O" are recognized; null, empty or any other code reads as Nenhum.
                // Reading such a code and writing Nenhum back turns it into an empty string.
                switch (CodigoDoTipoDePagamento)
                {
                    case "I":
                        return TiposDaFormaDePagamento.Recebimento;
                    case "O":
                        return TiposDaFormaDePagamento.Pagamento;
                    default:
                        return TiposDaFormaDePagamento.Nenhum;
                }
            }
            set
            {
                // Nenhum and any value outside the enum both store an empty string, not null.
                switch (value)
                {
                    case TiposDaFormaDePagamento.Recebimento:
                        CodigoDoTipoDePagamento = "I";
                        break;
                    case TiposDaFormaDePagamento.Pagamento:
                        CodigoDoTipoDePagamento = "O";
                        break;
                    case TiposDaFormaDePagamento.Nenhum:
                        CodigoDoTipoDePagamento = string.Empty;
                        break;
                    default:
                        CodigoDoTipoDePagamento = string.Empty;
                        break;
                }
            }
        }

        /// <summary>
        /// Raw code behind TipoDePagamento; setting it directly has the same effect as setting the
        /// enum.
        /// </summary>
        [Linq.Column("Type")]
        public string CodigoDoTipoDePagamento { get; set; }

        [Linq.NotColumn]
        public MeiosDaFormaDePagamento MeioDePagamento
        {
            get
            {
                // Matching is case-sensitive and covers "B", "C" and "T" only; anything else, null
                // included, reads as Nenhum.
                switch (CodigoDoMeioDeDePagamento)
                {
                    case "B":
                        return MeiosDaFormaDePagamento.Boleto;
                    case "C":
                        return MeiosDaFormaDePagamento.Cheque;
                    case "T":
                        return MeiosDaFormaDePagamento.Transferencia;
                    default:
                        return MeiosDaFormaDePagamento.Nenhum;
                }
            }
            set
            {
                switch (value)
                {
                    case MeiosDaFormaDePagamento.Boleto:
                        CodigoDoMeioDeDePagamento = "B";
                        break;
                    case MeiosDaFormaDePagamento.Cheque:
                        CodigoDoMeioDeDePagamento = "C";
                        break;
                    case MeiosDaFormaDePagamento.Transferencia:
                        CodigoDoMeioDeDePagamento = "T";
                        break;
                    // Nenhum also lands here, so it is stored as an empty string.
                    default:
                        CodigoDoMeioDeDePagamento = string.Empty;
                        break;
                }
            }
        }

        [Linq.Column("BankTransf")]
        public string CodigoDoMeioDeDePagamento { get; set; }

        [Linq.Column("CllctAutor")]
        public string VerificarAutorizacaoDeCobranca { get; set; }

        [Linq.NotColumn]
        public SimNaoEnum VerificarAutorizacaoDeCobrancaEnum {
            // The string column is the stored state; this view converts both ways through
            // SimNaoClasse.
            get => SimNaoClasse.ParaSimNaoEnum(VerificarAutorizacaoDeCobranca);
            set => VerificarAutorizacaoDeCobranca = SimNaoClasse.ParaSimNaoString(value);
        }

        [Linq.Column("Active")]
        public string Ativo { get; set; }

        [Linq.NotColumn]
        public SimNaoEnum AtivoEnum {
            // Same pattern as VerificarAutorizacaoDeCobrancaEnum, applied to the Active column.
            get => SimNaoClasse.ParaSimNaoEnum(Ativo);
            set => Ativo = SimNaoClasse.ParaSimNaoString(value);
        }
    }
}
