/*
 * Describes the 240-column lot header that follows the file header in a return file, read by
 * FileHelpers field by field in declaration order. Many fields repeat the file header, but
 * CodigoBeneficiario comes before agency and account here instead of after them. The two classes
 * are therefore not interchangeable, and reordering any field shifts every later column. Only
 * TipoDeRegistro and LayoutLote have defaults, and these matter only for instances created in
 * code.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderCob240RetornoHeaderLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        /// <summary>
        /// Brancos and Brancos2 are filler columns of 2 and 1 characters on either side of the
        /// layout version (columns 12-13 and 17).
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "040";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Columns 34-42, right after the 15-digit registration number at 19-33, whereas the file
        /// header puts the beneficiary code at 53-61.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBeneficiario;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoBanco;

        /// <summary>
        /// Eight digits at columns 184-191, kept as text. DataGeracao at 192-199 and the 41 filler
        /// columns after it bring the record to 199 + 41 = 240.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRetorno;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGeracao;

        [FieldFixedLength(41)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
    }
}
