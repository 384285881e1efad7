using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1
{
    /// <summary>
    /// FileHelpers writes fields in declaration order, so moving a field shifts every later column
    /// in the line.
    /// </summary>
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoBChavePix
    {
        #region Campos fixos
        /// <summary>
        /// The first five fields are common to every detail record in the batch; only Segmento
        /// tells segment B apart from the others.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "237";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        /// <summary>
        /// Stored as a string but right-aligned with zeros, so any one-character value is written
        /// unchanged.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "B";
        #endregion

        #region Campos variáveis
        /// <summary>
        /// Tipo Chave PIX
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChavePix;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Right-aligned with zeros, so a shorter tax ID is left-padded to 14 digits; a longer one
        /// would not fit the column.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix;

        [FieldFixedLength(65)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoComplPix;

        /// <summary>
        /// Left-aligned with spaces; a null key is written as blanks filling all 99 positions.
        /// </summary>
        [FieldFixedLength(99)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        /// <summary>
        /// Codigo da UG Centralizadora: valor obtido na operacao D4-TABELA-UO do Siafem com UO cod 101004 e campo 15 igual a 101005
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        /// Campo destinado a retorno de ocorrências na liquidação de prestação de contas e situação de pagamento. Informações complementares poderão ser obtidas no Manual de Integração - Multipagamentos Versão 20.6. Preencher com Brancos.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
        #endregion
    }
}
