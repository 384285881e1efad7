/*
 * Maps the file header line to fields by fixed width through FileHelpers. Fields are taken in
 * declaration order and their widths add up to 240 characters, so reordering or resizing any field
 * shifts every field after it. The reader copies Banco, NumeroInscricao, Convenio and DataGeracao
 * from this record.
 */
using FileHelpers;
#region


#endregion
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Safra.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240SafraHeaderArquivo
    {
        /// <summary>
        /// The first three fields (3 + 4 + 1 characters) make up the "42200000" prefix that the
        /// reader tests to select this class.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right,'0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string CodigoRemessaRetorno;


        /// <summary>
        /// Begins at index 143; the reader converts it with ConverteStringParaData into
        /// ExtratoArquivo.DataDoArquivo.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string HoraGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left,' ')]
        public string SeqNsa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;


        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;


        /// <summary>
        /// Closing filler: 211 characters come before it, so its 29 bring the record to 240.
        /// </summary>
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
