/*
 * Describes the 240-character lot header with layout 022 for FileHelpers, fields read in
 * declaration order with widths summing to 240. It is the header the reader joins to each segment
 * G through CodigoDoLote. From it come the company name, inscription, agreement code and account
 * of every transaction in the lot. The selector picks it when positions 8–9 read "1I" and
 * positions 14–16 read "022".
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord()]
    public class DdaTribanco240HeaderDoLoteV022
    {
        #region Posições 001 a 240 
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;               //1 a 3 

        /// <summary>
        /// Join key for segments G. Each G takes the first header of this class with its own
        /// CodigoDoLote, so a second header repeating a lot code is never used.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;             //4 a 7 

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";        //8  

        [FieldFixedLength(1)]
        public string TipoOperacao = "I";    //9 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;    //10 a 11 

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;         //12 a 13 

        /// <summary>
        /// Two characters in the initializer. FieldAlign fills it with a leading zero to "022" when
        /// written, the exact text the selector expects.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "22";    //14 a 16 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;         //17 

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;       //18 

        /// <summary>
        /// The reader drops the leading pad digit and keeps the last 14 of these 15 digits,
        /// Substring(1, 14), before formatting them as a CNPJ.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;        //19 a 33 

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoConvenioNoBanco;    //34 a 53 

        /// <summary>
        /// Agencia, DigitoAgencia, ContaCorrente, DigitoContaCorrente and Dac are copied as text
        /// into the transaction's EmpresaConta. Dac goes to DigitoVerificadorDaAgenciaEConta.
        /// </summary>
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
        public string DigitoContaCorrente;    // 72 

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;      //73 

        /// <summary>
        /// Copied unchanged into EmpresaNome of every transaction in this lot.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDaEmpresa;      //74 A 103 

        [FieldFixedLength(137)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;     //104 a 240 

        #endregion
    }
}
