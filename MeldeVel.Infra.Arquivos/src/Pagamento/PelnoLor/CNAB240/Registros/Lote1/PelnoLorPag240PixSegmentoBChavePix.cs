namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote1
{
    /// <summary>
    ///     Segmento B Chave Pix
    /// </summary>
    [FileHelpers.FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoBChavePix
    {
        /// <summary>
        ///     Código do Banco na Compensação 
        ///     Default: 001
        /// </summary>
        [FileHelpers.FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        ///     Lote de Serviço 
        ///     Nro. seqüencial do lote no arquivo 
        ///     Range: 0001 - 9999 
        /// </summary>
        [FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        ///     Tipo de Registro 
        ///     Default = 3 
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string TipoDoRegistro = "3";

        /// <summary>
        ///     Nro. Sequencial do Registro no Lote 
        ///     "para o primeiro registro, começar com o numero 00001 
        ///      numerando -se os proximos registros, em incrementando 
        ///      em 1." 
        /// </summary>
        [FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        /// <summary>
        ///     Código de Segmento do Registro Detalhe 
        ///     Default = B 
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public string CodigoDeSegmento = "B";

        /// <summary>
        ///     Tipo chave pix
        /// </summary>
        [FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoChavePix;

        /// <summary>
        ///     Tipo de Inscrição do Favorecido
        /// </summary>
        [FileHelpers.FieldFixedLength(1), CampoObrigatorio]
        public int TipoDeInscricaoDoFavorecido;

        /// <summary>
        ///     Numero de Inscrição do Favorecido
        /// </summary>
        [FileHelpers.FieldFixedLength(14), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoFavorecido;

        /// <summary>
        ///     Txid Pix
        /// </summary>
        [FileHelpers.FieldFixedLength(30), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string TxIdPix;

        /// <summary>
        ///     Informacao Complementar Pix
        /// </summary>
        [FileHelpers.FieldFixedLength(65), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string InformacaoComplPix;

        /// <summary>
        ///     Chave Pix
        /// </summary>
        [FileHelpers.FieldFixedLength(99), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string ChavePix;

        /// <summary>
        ///     Código UG Centralizadora
        /// </summary>
        [FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        ///     Código ISPB
        /// </summary>
        [FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string CodigoIspb;
    }
}
