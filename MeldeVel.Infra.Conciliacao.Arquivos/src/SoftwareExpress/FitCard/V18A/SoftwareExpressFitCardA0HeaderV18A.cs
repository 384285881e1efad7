namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.FitCard.V18A
{
    using System;
    using FileHelpers;

    /// <summary>
    /// Layout of the A0 file header. ExactLength means every line read with this type must be
    /// exactly 75 characters: 2 + 6 + 8 + 6 + 6 + 30 + 4 + 6 + 1 + 6. A shorter or longer line is
    /// rejected, not padded. FileHelpers maps the fields in declaration order, so reordering,
    /// adding or resizing a field moves every later column. Only DataArquivo is parsed as a date
    /// with "yyyyMMdd", so a malformed date there fails the line. HoraDoArquivo and the codes stay
    /// text, so leading zeros are kept for matching.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SoftwareExpressFitCardA0HeaderV18A
    {
        //------------------------

        /// <summary>
        /// Campo fixo Setar sempre "A0"
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        //------------------------

        /// <summary>
        /// Campo fixo setar sempre "001118"
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        //------------------------

        /// <summary>
        /// Data de Geração do Arquivo (aaaammdd)
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataArquivo;

        //------------------------

        /// <summary>
        /// Hora de geração do Arquivo (hhmmss)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        //------------------------

        /// <summary>
        /// Identificador do Movimento(Sequencial por Administrativo)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        //------------------------

        /// <summary>
        /// Deve conter o nome por extenso da administradora cfme cadastrado no contrato entre o Administrativo e a Software Express
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaAdministradora;

        //------------------------

        /// <summary>
        /// Deve conter o código da Administradora no Administrativo. Este número é obtido dos arquivos de contrato existentes
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAdministradora;

        //------------------------

        /// <summary>
        /// Deve conter o Código do Cliente na Administradora do arquivo. Este número é obtido dos arquivos de contratos
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCliente;

        //------------------------

        /// <summary>
        /// Tipo de Processamento ('P' = Produção; 'T' = Teste)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeProcessamento;

        //------------------------

        /// <summary>
        /// Campo sequencial do registro no arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
