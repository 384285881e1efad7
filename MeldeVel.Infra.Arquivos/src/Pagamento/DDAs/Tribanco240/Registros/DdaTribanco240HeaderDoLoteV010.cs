/*
 * Describes the 240-character lot header with layout 010 for FileHelpers, fields taken in
 * declaration order with widths summing to 240. The reader selects this class by positions 8–9
 * together with positions 14–16. No transaction is ever built from it, since segments G are joined
 * only to V022 headers. Segments in a lot headed by this record are therefore skipped.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord()]
    public class DdaTribanco240HeaderDoLoteV010
    {
        #region Posições 001 a 240
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;                //1 a 3

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;                //4 a 7 

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";        //8 

        [FieldFixedLength(1)]
        public string TipoOperacao = "C";        //9 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;        //10 a 11 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;         //12 a 13 

        /// <summary>
        /// The selector compares these three characters to exactly "010", so the value must be
        /// zero-filled on the left.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "010"; //14 a 16 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;         //17 

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;       //18 

        /// <summary>
        /// Fifteen characters here, one more than the file header's field, filled with zeros on the
        /// left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;        //19 a 33 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoConvenioNoBanco;    //34 a 53 

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;      //54 a 58 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgencia;    //59 

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;    //60 A 71 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;    //72 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;      //73 

        [FieldFixedLength(30)]
        public string NomeDaEmpresa;      //74 A 103 

        /// <summary>
        /// Blank filler from column 104 to 240 that completes the fixed length.
        /// </summary>
        [FieldFixedLength(137)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;     //104 a 240 
        #endregion
    }
}
