/*
 * Describes one client instalment linked to a transfer through TransferenciaId. Two of its
 * properties are typed views over stored codes. TipoDeDocumento reads the integer document code
 * through a fixed table. Status reads the text status code, where "Aberto" and "Fechado" map both
 * ways.
 */
using MeldeVel.Dominio.Pagamentos.ParcelaClientes;
using System;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente
{
    public class TransferenciaParaClienteParcela
    {
        public Int32 Id { get; set; }

        public Int32 NumeroInterno { get; set; }

        public Int32 NumeroManual { get; set; }

        public Int32 NumeroNota { get; set; }

        public Int32 CodigoDoTipoDeDocumento { get; set; }

        /// <summary>
        /// The getter translates known document codes: 13, 203, 30, 14 and 24 each map to one
        /// member, for example 203 reads as AdiantamentoDeCliente. Any other code, including 0,
        /// reads as Nenhum. The setter does not use this table. It stores the enum's own integer
        /// value as the code.
        /// </summary>
        public TiposDeDocumentosDaParcelaClienteEnum TipoDeDocumento
        {
            get
            {
                switch (CodigoDoTipoDeDocumento)
                {
                    case 13:
                        return TiposDeDocumentosDaParcelaClienteEnum.NotaFiscalDeSaida;
                    case 203:
                        return TiposDeDocumentosDaParcelaClienteEnum.AdiantamentoDeCliente;
                    case 30:
                        return TiposDeDocumentosDaParcelaClienteEnum.LancamentoContabilManualDePagamento;
                    case 14:
                        return TiposDeDocumentosDaParcelaClienteEnum.NotaFiscalDeSaidaDev;
                    case 24:
                        return TiposDeDocumentosDaParcelaClienteEnum.RecebimentoPorConta;
                    default:
                        return TiposDeDocumentosDaParcelaClienteEnum.Nenhum;
                }
            }
            set => this.CodigoDoTipoDeDocumento = (Int32)value;
        }

        public String DescricaoTipoDeDocumento { get; set; }

        public String CodigoCliente { get; set; }

        public String NomeCliente { get; set; }

        public DateTime DataLancamento { get; set; }

        public DateTime DataVencimento { get; set; }

        public DateTime DataDocumento { get; set; }

        public Decimal TotalNota { get; set; }

        public Int32 NumeroDaParcela { get; set; }

        public Decimal ValorParcela { get; set; }

        public Decimal SaldoParcela { get; set; }

        public Decimal TotalAPagar { get; set; }

        public Int32 CodigoDaFilial { get; set; }

        public String CodigoDoStatusDaParcela { get; set; }

        public String Observacao { get; set; }

        /// <summary>
        /// The getter treats any text other than "Fechado", including null or "Aberto", as Aberto.
        /// So a status that was never set reads as open.
        /// </summary>
        public StatusDaParcelaCliente Status
        {
            get
            {
                switch (this.CodigoDoStatusDaParcela)
                {
                    case "Aberto":
                        return StatusDaParcelaCliente.Aberto;
                    case "Fechado":
                        return StatusDaParcelaCliente.Fechado;

                    default:
                        return StatusDaParcelaCliente.Aberto;
                }
            }
            // Only the two known members are accepted, and each is written back as the exact text
            // the getter checks. Any other value, such as an undefined cast integer, throws
            // ArgumentOutOfRangeException and leaves the stored code unchanged.
            set
            {
                switch (value)
                {
                    case StatusDaParcelaCliente.Aberto:
                        this.CodigoDoStatusDaParcela = "Aberto";
                        break;
                    case StatusDaParcelaCliente.Fechado:
                        this.CodigoDoStatusDaParcela = "Fechado";
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
        }

        public String Projeto { get; set; }

        public Decimal TaxaMoeda { get; set; }

        public String Moeda { get; set; }

        public String FilialDescricao { get; set; }

        public Int32 NumeroDocumento { get; set; }

        /// <summary>
        /// Id of the owning TransferenciaParaCliente, the link between an instalment and the
        /// transfer that settles it.
        /// </summary>
        public Int32 TransferenciaId { get; set; }

        public Int32 TransacaoId { get; set; }
    }
}
