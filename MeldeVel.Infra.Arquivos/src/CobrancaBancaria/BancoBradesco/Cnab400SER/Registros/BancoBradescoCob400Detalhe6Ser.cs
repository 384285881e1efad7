using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros
{
    /// <summary>
    /// Field widths sum to 400: 3 + 5 + 7 + 12 = 27 columns of identification, 366 blanks, then 6
    /// for the sequence and 1 for the type. Any width change must be offset in Brancos.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe6Ser
    {
        /// <summary>
        ///  ‘6’ Identificação do registro opcional
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "6";

        /// <summary>
        /// Código da carteira com 3 posições.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        /// <summary>
        /// Código da agência cedente com 5 posições.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Conta corrente com 7 posições.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Nosso número sem dígito. SEM O DÍGITO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Brancos com 366 posições.
        /// </summary>
        [FieldFixedLength(366)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// N° Sequencial do registro no arquivo 
        /// (único e seqüencial no arquivo, 
        /// números não necessariamente seguidos, 
        /// sendo o primeiro registro do arquivo com 000001).
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
