/*
 * Maps one 150-character fixed-width line with FileHelpers, with fields taken in declaration
 * order: 1+25+4+14+8+15+2+59+1+1+15+4+1 = 150. On write, each field is padded to its width with
 * the character given in its FieldAlign. A change to any width must be balanced elsewhere to keep
 * the total at 150.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab150.Registros
{
    [FixedLengthRecord]
    public class BancoTornevioCob150SegmentoE
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "E";

        /// <summary>
        /// Unlike the matching field in the B and F records, this one is right-aligned and
        /// zero-filled, so "123" is written as 22 zeros followed by 123.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        /// <summary>
        /// The decimal is converted by TwoDecimalsConverter, and the resulting text must fit 15
        /// columns after zero-filling on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        [FieldFixedLength(59)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoIdebtificacaoCliente;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Being a one-column int, this field holds only a single digit, 0 through 9.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
