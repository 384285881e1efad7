/*
 * Holds one customer installment as plain settable properties, with two typed views over stored
 * codes: TipoDeDocumento casts to and from the integer CodigoDoTipoDeDocumento, and Status
 * translates the text CodigoDoStatusDaParcela to and from the StatusDaParcelaCliente enum. Writing
 * either view overwrites its underlying code, so reading the code afterwards gives the matching
 * value.
 */
namespace MeldeVel.Dominio.Pagamentos.ParcelaClientes
{
    using System;

    public class ParcelaCliente
    {
        public int NumeroInterno { get; set; }
        public int NumeroDocumento { get; set; }
        public int NumeroManual { get; set; }
        public int NumeroNota { get; set; }
        public int CodigoDoTipoDeDocumento { get; set; }
        /// <summary>
        /// The cast checks nothing in either direction: an integer with no matching enum member
        /// reads back as that raw numeric value, and setting the enum stores its number unchanged.
        /// </summary>
        public TiposDeDocumentosDaParcelaClienteEnum TipoDeDocumento
        {
            get { return (TiposDeDocumentosDaParcelaClienteEnum) CodigoDoTipoDeDocumento; }
            set { CodigoDoTipoDeDocumento = (int) value; }
        }
        public string DescricaoTipoDeDocumento { get; set; }
        public string CodigoCliente { get; set; }
        public string NomeCliente { get; set; }
        public DateTime DataLancamento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataDocumento { get; set; }
        public decimal TotalNota { get; set; }
        public int NumeroDaParcela { get; set; }
        public decimal ValorParcela { get; set; }
        public decimal SaldoParcela { get; set; }
        public decimal TotalAPagar { get; set; }
        public int CodigoDaFilial { get; set; }
        public string CodigoDoStatusDaParcela { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Only the exact, case-sensitive texts "Aberto" and "Fechado" are recognised. Null, empty
        /// or any other text reads as Aberto, so an unrecognised code is reported as an open
        /// installment.
        /// </summary>
        public StatusDaParcelaCliente Status
        {
            get
            {
                switch (CodigoDoStatusDaParcela)
                {
                    case "Aberto":
                        return StatusDaParcelaCliente.Aberto;
                    case "Fechado":
                        return StatusDaParcelaCliente.Fechado;
                    default:
                        return StatusDaParcelaCliente.Aberto;
                }    
            }
            set
            {
                switch (value)
                {
                    case StatusDaParcelaCliente.Aberto:
                        CodigoDoStatusDaParcela = "Aberto";
                        break;
                    case StatusDaParcelaCliente.Fechado:
                        CodigoDoStatusDaParcela = "Fechado";
                        break;
                    // An enum value outside the two members, such as a cast integer, throws
                    // instead of storing a code. This setter therefore only ever writes one of the
                    // two recognised texts.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
        }
        public string Projeto { get; set; }
        public decimal TaxaMoeda { get; set; }
        public string Moeda { get; set; }
        public string CodigoBloqueioPagamento { get; set; }
        public int TrasancaoId { get; set; }
        public string FilialCombo { get; set; }
    }
}
