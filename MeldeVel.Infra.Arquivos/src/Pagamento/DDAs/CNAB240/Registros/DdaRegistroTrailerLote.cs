using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.CNAB240.Registros
{    
    /// <summary>
    /// Batch trailer line. The written widths add up to 240 columns: 3+4+1+9+6+18+18+181, with
    /// the record type "5" in column 8. The counts and totals are plain strings padded with zeros
    /// on the left, with no decimal converter. Any implied cents in ValorDosTitulos have to be
    /// formatted by the caller before assignment.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaRegistroTrailerLote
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
        /// Valor Fixo = 5
        /// </remarks>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "5";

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
        /// Quantidade de Registros
        /// </summary>
        /// <remarks>
        /// Somatória de todos os registros do lote.
        /// </remarks>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuatidadeRegistros;
        /// <summary>
        /// Valor dos Títulos
        /// </summary>
        /// <remarks>
        /// Somatória dos valores dos títulos.
        /// </remarks>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDosTitulos;
        /// <summary>
        /// Quantidade de Moeda
        /// </summary>
        /// <remarks>
        /// Somatória da quantidade de moedas.
        /// </remarks>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        /// <summary>
        /// Brancos
        /// </summary>
        /// <remarks>
        /// Brancos
        /// </remarks>
        [FieldFixedLength(181)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;
    }
}
