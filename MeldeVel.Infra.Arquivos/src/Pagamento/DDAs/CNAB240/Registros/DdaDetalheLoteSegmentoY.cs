using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    /// <summary>
    /// One Segment Y detail line, which carries the payer's identification and postal address. The
    /// written widths add up to 240 columns: the prefix of 17 (with the record type in column 8
    /// and the segment letter "Y" in column 14), then 1+15+40+40+15+5+3+15+2, then the 87-column
    /// filler Brancos2. The
    /// postcode is split into two fields, a 5-column CepSacado and a 3-column SufixoCepSacado, so a
    /// full 8-digit postcode has to be divided between them before writing. Unlike Segments G and
    /// H, this class has no hidden Sequencia field.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaDetalheLoteSegmentoY
    {
        /// <summary>
        /// Código do banco
        /// </summary>
        /// <remarks>
        /// Código da carteira de cobrança ou número do banco na Câmara de Compensação.
        /// </remarks>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;
        /// <summary>
        /// Código do lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial de lote do arquivo, que o identifica na mesma seqüência do arquivo.
        /// O primeiro lote é 0001, o segundo é 0002 etc. até o último lote.
        /// </remarks>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Tipo de registro
        /// </summary>
        /// <remarks>
        /// Valor Fixo = 3
        /// </remarks>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Número do registro no lote
        /// </summary>
        /// <remarks>
        /// Número seqüencial do registro dentro do lote, na mesma seqüência do arquivo.
        /// O primeiro registro de header de lote dentro do lote é 0001, o segundo 0002 etc. até o último registro do lote.        
        /// </remarks>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoRegistroNoLote;
        /// <summary>
        /// Código do segmento
        /// </summary>
        [FieldFixedLength(1)]
        public string CodigoDoSegmento = "Y";

        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;
        /// <summary>
        /// Código de movimento
        /// </summary>
        /// <remarks>
        /// Valor Fixo = 00
        /// </remarks>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeMovimento;
        /// <summary>
        /// Tipo de inscrição
        /// </summary>
        /// <remarks>
        /// Tipo de inscrição do sacado (1 – CPF / 2 – CGC)
        /// </remarks>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacado;
        /// <summary>
        /// Número da inscrição
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;
        /// <summary>
        /// Nome do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NomeSacado;
        /// <summary>
        /// Endereço do sacado
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string EnderecoSacado;
        /// <summary>
        /// Bairro do sacado
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string BairroSacado;
        /// <summary>
        /// CEP do sacado
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CepSacado;
        /// <summary>
        /// Sufixo CEP do sacado
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string SufixoCepSacado;
        /// <summary>
        /// Cidade do sacado
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CidadeSacado;
        /// <summary>
        /// UF do sacado
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UfSacado;
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(87)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

    }
}
