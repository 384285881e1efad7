/*
 * Maps the fixed-length F record of a Santander CNAB150 file through FileHelpers. Fields are read
 * and written in declaration order, and their widths add up to 150 characters. Text fields are
 * left-aligned and filled with spaces, while codes, dates and identifiers are right-aligned and
 * filled with zeros.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob150SegmentoF
    {
        /// <summary>
        /// Defaults to "F", the record letter that opens the line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "F";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// The amount takes 15 positions and goes through TwoDecimalsConverter instead of default
        /// decimal formatting.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOriginalDebitado;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeRetorno;

        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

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
        /// A one-digit integer, zero-padded, that closes the 150-character line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        
    }


}
