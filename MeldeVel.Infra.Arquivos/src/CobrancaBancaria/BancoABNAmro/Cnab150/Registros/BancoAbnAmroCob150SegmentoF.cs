/*
 * Maps one fixed-width F line of a 150-character file to fields through FileHelpers, which reads
 * and writes them in declaration order, so the widths sum to 150 and moving any field shifts every
 * later column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros
{
    [FixedLengthRecord()]
    public class BancoAbnAmroCob150SegmentoF
    {
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// The amount goes through TwoDecimalsConverter instead of default decimal parsing, so its
        /// 15-character text is whatever that converter produces.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOriginalDebitado;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeRetorno;

        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoIdebtificacaoCliente;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        /// <summary>
        /// The initializer only fills new instances being written; when a line is read, its last
        /// character replaces it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "F";

    }
}
