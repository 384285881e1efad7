using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    /// <summary>
    /// File trailer line, the last line of the file. The written widths add up to 240 columns:
    /// 3+4+1+9+6+6+211, with the record type "9" in column 8. TotalLotes and TotalRegistros are strings
    /// padded with zeros on the left, so the caller must format the counts. A total of 1,000,000 or
    /// more does not fit the 6 columns.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaRegistroTrailerArquivo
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
        public string CodigoDeLote;
        /// <summary>
        /// Tipo de registro
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;
        /// <summary>
        /// Total de Lotes
        /// </summary>
        /// <remarks>
        /// Quantidade de Lotes do arquivo CNAB correspondente as operações de cobrança registrada (REMESSA).
        /// </remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalLotes;
        /// <summary>
        /// Total de registros
        /// </summary>
        /// <remarks>
        /// Quantidade de registros tipo 2 do arquivo.
        /// </remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;

    }
}
